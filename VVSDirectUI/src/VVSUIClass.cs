/*
 * Static entry points that the CAD host calls to open the add-in's windows, plus the license check
 * that gates the main window. Nearly every entry point first reloads the same four settings from
 * the assembly's own .config into both GblVal classes, so AppPath and ParentModuleName are set
 * before any file or host call. RunUI calls ValidateLicense, which cross-checks the install and
 * use dates held in the serialized .sys registration object, the LT.config XML and the HKCU and
 * HKLM registry keys, confirms that every name in files2check is present, and returns 0 only when
 * all of these agree and secure.Algorithm accepts the stored password. For registered copies,
 * CopySysFileToReg copies config values into the registration object and the registry, and it may
 * refresh the license length online by rewriting the generated LTCls.dll that GetTotalDaysFromDll
 * reads back. All shared state lives in static GblVal members, so each call changes global values
 * that later calls read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using System.Configuration;
using System.Runtime.InteropServices;
using System.IO;
using System.Security.Principal;
using System.Threading;
using System.Management;
using System.Reflection;
using iutility;
using System.Xml;
using Microsoft.Win32;
using VVSdirektUI;
using EvdeVik;

namespace VVSDirectUI
{
    public class VVSUIClass
    {
        /// <summary>
        /// Delegate type for a parameterless void method, the same shape as delegateShowicondlg.
        /// </summary>
        private delegate void asyncdelegateShowicondlg();
        /// <summary>
        /// Registry subkey path, relative to HKEY_CURRENT_USER (and to a user SID under
        /// HKEY_USERS), where every license value in this class is read and written. It is copied
        /// once when the type initializes, so later changes to GblVal.HKEY_CURRENT_USER_SETTINGS
        /// are not seen here. Several methods declare a local or parameter with the same name that
        /// hides this field.
        /// </summary>
        private static string abc = GblVal.HKEY_CURRENT_USER_SETTINGS;
        /// <summary>
        /// Every file name ValidateLicense requires in the AppPath folder. Names are compared
        /// case-insensitively against the folder listing, so the mixed extensions (.dwg and .DWG)
        /// need no care. The first name that is not found ends validation with a repair dialog and
        /// a return value of 1, so adding a name here makes that file mandatory for every start.
        /// </summary>
        private static List<string> files2check = new List<string>() { "IXDERO_LICENSAVTAL_AVSEENDE_PROGRAMVARA.pdf"
,"IxdeRo_VVS_manual.pdf"
,"IxdeRoVVSLT.exe"
,"IxdeRoVVSLT.dll"
,"TabControlEX.dll"
,"viutility.dll"
,"IxdeRoVVSLT.cuix"
,"CD_VVS_LT-system.scr"
,"KNX-Set.scr"
,"VVS_LT-system-151130.scr"
,"VVSLTToolbar.scr"
,"BH90-VVS.config"
,"BSAB96-VVS LT.config"
,"IxdeRoVVSLTLine.config"
,"iso13567-1.config"
,"iso13567-2.config"
,"POINT40-VVS.config"
,"VVSLTCustomSettings.config"
,"3DAG-01.dwg"
,"3DAG-02.dwg"
,"3DAG-03.dwg"
,"3DAG-04.dwg"
,"3DAG-05.dwg"
,"3DAG-06.dwg"
,"3DAG-07.dwg"
,"3DAG-08.dwg"
,"3DAG-09.dwg"
,"3DAG-10.dwg"
,"3DAG-11.dwg"
,"3DAG-12.dwg"
,"3DAG-13.dwg"
,"3DAG-14.dwg"
,"3DAG-15.dwg"
,"3DAG-16.dwg"
,"3DAG-17.dwg"
,"3DAG-18.dwg"
,"3DAG-19.dwg"
,"3DAG-20.dwg"
,"3DU001.dwg"
,"3DU002.DWG"
,"3DU003.DWG"
,"3DU004.DWG"
,"3DU005.dwg"
,"3DU006.DWG"
,"3DU007.dwg"
,"3DU008.DWG"
,"3DU009.dwg"
,"3DU010.DWG"
,"A0.dwg"
,"A1L.dwg"
,"A1LL.dwg"
,"A2L.dwg"
,"A2LL.dwg"
,"A3L.dwg"
,"A3LL.dwg"
,"A3S.dwg"
,"A3XL.dwg"
,"A4L.dwg"
,"A4S.dwg"
,"AIREXH.dwg"
,"AIREXHC.dwg"
,"AIREXHCR.dwg"
,"AIREXHCS.dwg"
,"AIRSUPL.dwg"
,"AIRSUPLC.dwg"
,"AIRSUPLCR.dwg"
,"AIRSUPLCS.dwg"
,"ANDRTXT.dwg"
,"BIDETT.dwg"
,"BKSID.DWG"
,"BT1050T.dwg"
,"BT1200T.dwg"
,"BT1300T.dwg"
,"BT1400T.dwg"
,"BT1500T.dwg"
,"BT1600T.dwg"
,"BT1700T.dwg"
,"BT1800T.dwg"
,"C-KEND.DWG"
,"CBN45C.dwg"
,"CBN45E.dwg"
,"CBN90C.dwg"
,"CBN90E.dwg"
,"CBS.dwg"
,"CBU45C.dwg"
,"CBU45E.dwg"
,"CBU90C.dwg"
,"CBU90E.dwg"
,"CCB15H.dwg"
,"CCB15V.dwg"
,"CCB15X.dwg"
,"CCB30H.dwg"
,"CCB30V.dwg"
,"CCB30X.dwg"
,"CCB45H.dwg"
,"CCB45HL.dwg"
,"CCB45V.dwg"
,"CCB45VL.dwg"
,"CCB45X.dwg"
,"CCB45XL.dwg"
,"CCB60H.dwg"
,"CCB60V.dwg"
,"CCB60X.dwg"
,"CCB90H.dwg"
,"CCB90HL.dwg"
,"CCB90V.dwg"
,"CCB90VL.dwg"
,"CCB90X.dwg"
,"CCB90XL.dwg"
,"CD1100.dwg"
,"CD1200.dwg"
,"CD1400.dwg"
,"CD150.dwg"
,"CDD0608.dwg"
,"CDD0610.dwg"
,"CDD0806.dwg"
,"CDD0810.dwg"
,"CDD0812.dwg"
,"CDD0816.dwg"
,"CDD1006.dwg"
,"CDD1008.dwg"
,"CDD1012.dwg"
,"CDD1016.dwg"
,"CDD1020.dwg"
,"CDD1208.dwg"
,"CDD1210.dwg"
,"CDD1216.dwg"
,"CDD1220.dwg"
,"CDD1225.dwg"
,"CDD1608.dwg"
,"CDD1610.dwg"
,"CDD1612.dwg"
,"CDD1620.dwg"
,"CDD1625.dwg"
,"CDD1631.dwg"
,"CDD2010.dwg"
,"CDD2012.dwg"
,"CDD2016.dwg"
,"CDD2025.dwg"
,"CDD2031.dwg"
,"CDD2040.dwg"
,"CDD2512.dwg"
,"CDD2516.dwg"
,"CDD2520.dwg"
,"CDD2531.dwg"
,"CDD2540.dwg"
,"CDD2550.dwg"
,"CDD3116.dwg"
,"CDD3120.dwg"
,"CDD3125.dwg"
,"CDD3140.dwg"
,"CDD3150.dwg"
,"CDD3163.dwg"
,"CDD4020.dwg"
,"CDD4025.dwg"
,"CDD4031.dwg"
,"CDD4050.dwg"
,"CDD4063.dwg"
,"CDD5025.dwg"
,"CDD5031.dwg"
,"CDD5040.dwg"
,"CDD5063.dwg"
,"CDD6331.dwg"
,"CDD6340.dwg"
,"CDD6350.dwg"
,"CDN1.dwg"
,"CDN2.dwg"
,"CDN3.dwg"
,"CDN4.dwg"
,"CDN5.dwg"
,"CDN6.dwg"
,"CDRHA11.dwg"
,"CDRHA12.dwg"
,"CDRHA13.dwg"
,"CDRHA3.dwg"
,"CDRHA4.dwg"
,"CKSF45.dwg"
,"CKSF45F.dwg"
,"CKSF90.dwg"
,"CKSF90F.dwg"
,"CKSFD.DWG"
,"CKSFI.DWG"
,"CKSFO.DWG"
,"CKSFU.DWG"
,"CKST45.dwg"
,"CKST45F.dwg"
,"CKST90.dwg"
,"CKST90F.dwg"
,"CKSTD.DWG"
,"CKSTI.DWG"
,"CKSTO.DWG"
,"CKSTU.DWG"
,"CLEANER.dwg"
,"CRAVGREN4N.dwg"
,"CRAVGREN4U.dwg"
,"CRAVGRENN.dwg"
,"CRAVGRENU.dwg"
,"CTS.dwg"
,"DBLANDF.dwg"
,"DBLANDP.DWG"
,"DBLANDS.dwg"
,"DBSID.DWG"
,"DUBLANDF.DWG"
,"DUBLANDP.DWG"
,"DUBLANDS.DWG"
,"ED-600-001.dwg"
,"ED-600-002.dwg"
,"ED-600-003.dwg"
,"ED-600-006.dwg"
,"ED-600-007.dwg"
,"ED-KNX-0001.dwg"
,"ED-KNX-0002.dwg"
,"ED-KNX-0003.dwg"
,"ED-KNX-0004.dwg"
,"ED-KNX-0005.dwg"
,"ED-KNX-0006.dwg"
,"ED-KNX-0007.dwg"
,"ED-KNX-0008.dwg"
,"ED-KNX-0009.dwg"
,"ED-KNX-0010.dwg"
,"ED-KNX-0011.dwg"
,"ED-KNX-0012.dwg"
,"ED-KNX-0013.dwg"
,"ED-KNX-0014.dwg"
,"ED-KNX-0015.dwg"
,"ED-KNX-0016.dwg"
,"ED-KNX-0017.dwg"
,"ED-KNX-0018.dwg"
,"ED-KNX-0019.dwg"
,"ED-KNX-0020.dwg"
,"ED-KNX-0021.dwg"
,"ED-KNX-0022.dwg"
,"ED-KNX-0023.dwg"
,"ED-KNX-0024.dwg"
,"ED-KNX-0025.dwg"
,"ED-KNX-0026.dwg"
,"ED-KNX-0027.dwg"
,"ED-KNX-0028.dwg"
,"ED-KNX-0029.dwg"
,"ED-KNX-0030.dwg"
,"ED-KNX-0031.dwg"
,"ED-KNX-0032.dwg"
,"ED-KNX-0033.dwg"
,"ED-KNX-0034.dwg"
,"ED-KNX-0035.dwg"
,"ED-KNX-0036.dwg"
,"ED-KNX-0037.dwg"
,"ED-KNX-0038.dwg"
,"ED-KNX-0039.dwg"
,"ED-KNX-0040.dwg"
,"ED-KNX-0041.dwg"
,"ED-KNX-0042.dwg"
,"ED-KNX-0043.dwg"
,"ED-KNX-0044.dwg"
,"ED-KNX-0045.dwg"
,"ED-KNX-0046.dwg"
,"ED-KNX-0047.dwg"
,"ED-KNX-0048.dwg"
,"ED-KNX-0049.dwg"
,"ED-KNX-0050.dwg"
,"ED-KNX-0051.dwg"
,"ED-KNX-0052.dwg"
,"ED-KNX-0053.dwg"
,"ED-KNX-0054.dwg"
,"ED-KNX-0055.dwg"
,"ED-KNX-0056.dwg"
,"ED-KNX-0057.dwg"
,"ED-KNX-0058.dwg"
,"ED-KNX-0059.dwg"
,"ED-KNX-0060.dwg"
,"ED-KNX-0061.dwg"
,"ED-KNX-0062.dwg"
,"ED-KNX-0063.dwg"
,"ED-KNX-0064.dwg"
,"ED-KNX-0065.dwg"
,"ED-KNX-0066.dwg"
,"ED-KNX-0068.dwg"
,"ED-KNX-0069.dwg"
,"ED-KNX-00691.dwg"
,"ED-KNX-00692.dwg"
,"ED-KNX-00693.dwg"
,"ED-KNX-00694.dwg"
,"ED-KNX-0070.dwg"
,"ED-KNX-0071.dwg"
,"ED-KNX-0072.dwg"
,"ED-KNX-0073.dwg"
,"ED-KNX-0074.dwg"
,"ED-KNX-0075.dwg"
,"ED-KNX-0076.dwg"
,"ED-KNX-0077.dwg"
,"ED-KNX-M001.dwg"
,"ED-KNX-M002.dwg"
,"ED-KNX-M003.dwg"
,"ED-KNX-M004.dwg"
,"ED-KNX-M005.dwg"
,"ED-KNX-M006.dwg"
,"ED-KNX-M007.dwg"
,"EDLine.dwg"
,"F-10-25.DWG"
,"F-12-30.DWG"
,"F-16-40.dwg"
,"F-20-50.DWG"
,"F-25-60.DWG"
,"F-31-60.DWG"
,"F-FPIL1.DWG"
,"F-FPIL2.DWG"
,"F-FPIL2V.DWG"
,"F-FPIL3.DWG"
,"F-FPIL4.DWG"
,"F-TPIL1.DWG"
,"F-TPIL2.DWG"
,"F-TPIL2V.DWG"
,"F-TPIL3.DWG"
,"F-TPIL4.DWG"
,"F125-20.DWG"
,"F160-30.DWG"
,"F160-40.DWG"
,"F200-30.DWG"
,"F200-50.DWG"
,"F250-40.DWG"
,"F250-50.DWG"
,"F315-50.DWG"
,"F315-60.DWG"
,"FC10-25.DWG"
,"FC12-25.DWG"
,"FC16-40.DWG"
,"FC20-40.DWG"
,"FC25-63.DWG"
,"FC31-63.dwg"
,"FD100.DWG"
,"FD100S.DWG"
,"FD125.DWG"
,"FD125S.DWG"
,"FD160.DWG"
,"FD160S.DWG"
,"FD200.DWG"
,"FD200S.DWG"
,"FD250.DWG"
,"FD250S.DWG"
,"FDGALLER.dwg"
,"FTVS500.dwg"
,"FTVS560.dwg"
,"FTVS650.dwg"
,"HD2d_dot.dwg"
,"HD2D_DOTK.dwg"
,"HD2D_DOTKS.dwg"
,"HD2D_DOTS.dwg"
,"HD2d_ring.dwg"
,"HD2D_RINGK.dwg"
,"HD2D_RINGKS.dwg"
,"HD2D_RINGS.dwg"
,"HD5032.dwg"
,"HD5032D.dwg"
,"HD5050.dwg"
,"HD5051.dwg"
,"HD5052.dwg"
,"HD50521.dwg"
,"HD50522.dwg"
,"HD50523.dwg"
,"HD5053.dwg"
,"HD5053EX.dwg"
,"HD5053NEW.dwg"
,"HD5053S.dwg"
,"HD5054.dwg"
,"HD5055.dwg"
,"HD5056.dwg"
,"HD5057.dwg"
,"HD5058.dwg"
,"HD5059.dwg"
,"HD5060.dwg"
,"HD5061.dwg"
,"HD5063.dwg"
,"HD5064.dwg"
,"HD5065.dwg"
,"HD5066.dwg"
,"HD5070.dwg"
,"HD5071.dwg"
,"HD5072.dwg"
,"HD5073.dwg"
,"HD8010.dwg"
,"HD8010V.dwg"
,"HD8011.dwg"
,"HD8011V.dwg"
,"HD8012.dwg"
,"HD8012V.dwg"
,"HD8013.dwg"
,"HD8013V.dwg"
,"HD8014.dwg"
,"HD8014V.dwg"
,"HD8015.dwg"
,"HD8015V.dwg"
,"HD8016.dwg"
,"HD80161.DWG"
,"HD80162.DWG"
,"HD80163.DWG"
,"HD8016V.dwg"
,"HD8017.dwg"
,"HD8020.dwg"
,"HD8020V.dwg"
,"HD8021.dwg"
,"HD8021V.dwg"
,"HD8022.dwg"
,"HD8022V.dwg"
,"HD8023.dwg"
,"HD8023V.dwg"
,"HD8024.dwg"
,"HD8024V.dwg"
,"HD8025.dwg"
,"HD8025V.dwg"
,"HD8026.dwg"
,"HD8026V.dwg"
,"HD8027.dwg"
,"HD8027V.dwg"
,"HD8028.DWG"
,"HD8029.DWG"
,"HD8030.DWG"
,"HD8031.DWG"
,"HD8032.DWG"
,"HD8033.DWG"
,"HD8035.DWG"
,"HD8037.DWG"
,"HD8039.dwg"
,"HD80401.dwg"
,"HD80402.dwg"
,"HD80403.dwg"
,"HD80411.dwg"
,"HD80412.dwg"
,"HD80413.dwg"
,"HD80421.dwg"
,"HD80422.dwg"
,"HD80423.dwg"
,"HDB-CAP.dwg"
,"HDB-CAPP.dwg"
,"HDB-STAP.dwg"
,"HDB-TAP.dwg"
,"HDB-TEE.dwg"
,"HDB-XTEE.dwg"
,"HDDK01.dwg"
,"HDDK02.dwg"
,"HDDK03.dwg"
,"HDDK04.dwg"
,"hddk05.dwg"
,"HDDK23.dwg"
,"HDDK24.dwg"
,"HDDK25.dwg"
,"HDDK33.dwg"
,"HDDK34.dwg"
,"HDDK35.dwg"
,"HDDK43.dwg"
,"HDDK44.dwg"
,"HDDK45.dwg"
,"HDDK53.dwg"
,"HDDK54.dwg"
,"HDDK55.dwg"
,"HDFALLH.dwg"
,"HDFALLV.dwg"
,"HDline.dwg"
,"HDVS30.DWG"
,"HDVS31.DWG"
,"HDVS312.DWG"
,"HDVS313.DWG"
,"HDVS32.DWG"
,"HDVS33.DWG"
,"HDVS34.DWG"
,"HDVS35.dwg"
,"HDVS36.DWG"
,"HDVS37.dwg"
,"HDVS39.DWG"
,"HDVS40.dwg"
,"HDVS41.DWG"
,"HDVS42.DWG"
,"HDVS43.DWG"
,"HDVS44.DWG"
,"HDVS45.DWG"
,"HDVS46.dwg"
,"HDVS47.DWG"
,"HDVS48.DWG"
,"HDVS49.DWG"
,"HDVSFS1.DWG"
,"HDVSFS10.DWG"
,"HDVSFS2.DWG"
,"HDVSFS3.DWG"
,"HDVSFS4.DWG"
,"HDVSFS5.DWG"
,"HDVSFS6.DWG"
,"HDVSFS7.DWG"
,"HDVSFS8.DWG"
,"HDVSFS9.DWG"
,"HISO100.dwg"
,"HISO120.dwg"
,"HISO150.dwg"
,"HISO180.dwg"
,"HISO210.dwg"
,"HISO280.dwg"
,"HISO30.dwg"
,"HISO320.dwg"
,"HISO360.dwg"
,"HISO40.dwg"
,"HISO50.dwg"
,"HISO60.dwg"
,"HISO80.dwg"
,"HISOL110.dwg"
,"HISOL114.dwg"
,"HISOL130.dwg"
,"HISOL140.dwg"
,"HISOL150.dwg"
,"HISOL160.dwg"
,"HISOL170.dwg"
,"HISOL510.dwg"
,"HISOL514.dwg"
,"hisol530.dwg"
,"HISOL540.dwg"
,"HISOL550.dwg"
,"HISOL560.dwg"
,"HISOL570.dwg"
,"KFLAKTCP.DWG"
,"KFLAKTR.DWG"
,"KFLAKTRP.DWG"
,"KVBCP.DWG"
,"KVBCS.DWG"
,"KVBRP.DWG"
,"KVBRS.DWG"
,"LD308-3.DWG"
,"LD308-5.DWG"
,"LD308-6.DWG"
,"LD310-10.DWG"
,"LD310-3.DWG"
,"LD310-5.DWG"
,"LD310-6.DWG"
,"LD310-9.DWG"
,"LD312-10.DWG"
,"LD312-3.DWG"
,"LD312-5.DWG"
,"LD312-6.DWG"
,"LD312-9.DWG"
,"LD316-10.DWG"
,"LD316-3.DWG"
,"LD316-5.DWG"
,"LD316-6.DWG"
,"LD316-9.DWG"
,"LD320-10.DWG"
,"LD320-3.DWG"
,"LD320-5.DWG"
,"LD320-6.DWG"
,"LD320-9.DWG"
,"LD325-10.DWG"
,"LD325-3.DWG"
,"LD325-5.DWG"
,"LD325-6.DWG"
,"LD325-9.DWG"
,"LD331-10.DWG"
,"LD331-5.DWG"
,"LD331-6.DWG"
,"LD331-9.DWG"
,"LD610-10.DWG"
,"LD610-12.DWG"
,"LD610-5.DWG"
,"LD610-6.DWG"
,"LD610-9.DWG"
,"LD612-10.DWG"
,"LD612-12.DWG"
,"LD612-5.DWG"
,"LD612-6.DWG"
,"LD612-9.DWG"
,"LD616-10.DWG"
,"LD616-12.DWG"
,"LD616-5.DWG"
,"LD616-6.DWG"
,"LD616-9.DWG"
,"LD620-10.DWG"
,"LD620-12.DWG"
,"LD620-5.DWG"
,"LD620-6.DWG"
,"LD620-9.DWG"
,"LD625-10.DWG"
,"LD625-12.DWG"
,"LD625-5.dwg"
,"LD625-6.dwg"
,"LD625-9.DWG"
,"LD631-10.DWG"
,"LD631-12.DWG"
,"LD631-5.DWG"
,"LD631-6.DWG"
,"LD631-9.DWG"
,"LD640-10.DWG"
,"LD640-12.DWG"
,"LD640-5.DWG"
,"LD640-9.DWG"
,"LD650-10.DWG"
,"LD650-12.DWG"
,"LD650-5.DWG"
,"LD650-9.DWG"
,"LD663-10.DWG"
,"LD663-12.DWG"
,"LD663-5.DWG"
,"LD663-9.DWG"
,"LD680-10.dwg"
,"LD680-12.DWG"
,"LD680-5.dwg"
,"LD680-9.dwg"
,"LR00.dwg"
,"LR10010.DWG"
,"LR10012.DWG"
,"LR10050.DWG"
,"LR10060.DWG"
,"LR10090.DWG"
,"LR3010.DWG"
,"LR3012.DWG"
,"LR3050.DWG"
,"LR3060.DWG"
,"LR3090.DWG"
,"LR4010.DWG"
,"LR4012.DWG"
,"LR4050.DWG"
,"LR4060.DWG"
,"LR4090.DWG"
,"LR5010.DWG"
,"LR5012.DWG"
,"LR5050.DWG"
,"LR5060.DWG"
,"LR5090.DWG"
,"LR6010.DWG"
,"LR6012.DWG"
,"LR6050.DWG"
,"LR6060.DWG"
,"LR6090.DWG"
,"LR7010.DWG"
,"LR7012.DWG"
,"LR7050.DWG"
,"LR7060.DWG"
,"LR7090.DWG"
,"LR8010.DWG"
,"LR8012.DWG"
,"LR8050.DWG"
,"LR8060.DWG"
,"LR8090.DWG"
,"LR9010.DWG"
,"LR9012.DWG"
,"LR9050.DWG"
,"LR9060.DWG"
,"LR9090.DWG"
,"LTHD5010.dwg"
,"LTHD5010D.dwg"
,"LTHD5011.dwg"
,"LTHD5011D.dwg"
,"LTHD5021.dwg"
,"LTHD5021R.dwg"
,"LTHD5022.dwg"
,"LTHD5022D.dwg"
,"LTHD5022R.dwg"
,"LTHD5022RD.dwg"
,"LTHD5023.dwg"
,"LTHD5023D.dwg"
,"LTHD5024.dwg"
,"LTHD5024D.dwg"
,"LTHD5025.dwg"
,"LTHD5025D.dwg"
,"LTHD5026.dwg"
,"LTHD5026D.dwg"
,"LTHD5027.dwg"
,"LTHD5027D.dwg"
,"LTHD5028.dwg"
,"LTHD5028D.dwg"
,"LTHD5029.dwg"
,"LTHD5029D.dwg"
,"LTHD5030.dwg"
,"LTHD5030D.dwg"
,"LTHD5031.dwg"
,"LTHD5031D.dwg"
,"LTHD5032.dwg"
,"LTHD5050.dwg"
,"LTHD5062.dwg"
,"LTHD5062D.dwg"
,"LTHD5710R.dwg"
,"LTHD5710S.dwg"
,"LTHD5711R.dwg"
,"LTHD5711S.dwg"
,"LTHD5712R.dwg"
,"LTHD5712S.dwg"
,"LTHD5713R.dwg"
,"LTHD5713S.dwg"
,"LTHD5714r.dwg"
,"LTHD5714S.dwg"
,"LTHD5715R.dwg"
,"LTHD5715S.dwg"
,"LTHD5716R.dwg"
,"LTHD5716S.dwg"
,"LTHD5717R.dwg"
,"LTHD5717S.dwg"
,"LTHD5718R.dwg"
,"LTHD5718S.dwg"
,"LTHD5719R.dwg"
,"LTHD5719S.dwg"
,"LTHD5720R.dwg"
,"LTHD5720S.dwg"
,"LTHD5721R.dwg"
,"LTHD5721S.dwg"
,"LTHD5722R.dwg"
,"LTHD5722S.dwg"
,"LTHD5723R.dwg"
,"LTHD5723S.dwg"
,"LTHD5725R.dwg"
,"LTHD5725S.dwg"
,"LTHD5726R.dwg"
,"LTHD5726S.dwg"
,"LTHD5727R.dwg"
,"LTHD5727S.dwg"
,"LTHD5728R.dwg"
,"LTHD5728S.dwg"
,"LTHDSPRI01.dwg"
,"LTHDSPRI02.dwg"
,"LTHDSPRI03.dwg"
,"LTHDSPRI04.dwg"
,"LTHDSPRI05.dwg"
,"LTHDSPRI06.dwg"
,"LTHDSPRI07.dwg"
,"LTHDSPRI08.dwg"
,"LTHDSPRI09.dwg"
,"LTHDSPRI10.dwg"
,"LTHDSPRI11.dwg"
,"LTHDSPRI12.dwg"
,"LTK1-1.dwg"
,"LTK1-2.dwg"
,"LTK1-4.dwg"
,"LTK1-5.dwg"
,"LTK1-6.dwg"
,"LTK10-1.dwg"
,"LTK10-2.dwg"
,"LTK10-3.dwg"
,"LTK10-4.dwg"
,"LTK10-5.dwg"
,"LTK10-6.dwg"
,"LTK10-7.dwg"
,"LTK11-1.dwg"
,"LTK11-10.dwg"
,"LTK11-11.dwg"
,"LTK11-12.dwg"
,"LTK11-13.dwg"
,"LTK11-14.dwg"
,"LTK11-15.dwg"
,"LTK11-16.dwg"
,"LTK11-17.dwg"
,"LTK11-18.dwg"
,"LTK11-2.dwg"
,"LTK11-3.dwg"
,"LTK11-4.dwg"
,"LTK11-5.dwg"
,"LTK11-6.dwg"
,"LTK11-7.dwg"
,"LTK11-8.dwg"
,"LTK11-9.dwg"
,"LTK12-1.dwg"
,"LTK12-2.dwg"
,"LTK12-3.dwg"
,"LTK12-4.dwg"
,"LTK12-5.dwg"
,"LTK12-6.dwg"
,"LTK12-7.dwg"
,"LTK13-1.dwg"
,"LTK13-2.dwg"
,"LTK13-3.dwg"
,"LTK14-1.dwg"
,"LTK14-2.dwg"
,"LTK15-1.dwg"
,"LTK15-10.dwg"
,"LTK15-2.dwg"
,"LTK15-3.dwg"
,"LTK15-4.dwg"
,"LTK15-5.dwg"
,"LTK15-6.dwg"
,"LTK15-7.dwg"
,"LTK15-8.dwg"
,"LTK15-9.dwg"
,"LTK16-1.dwg"
,"LTK16-10.dwg"
,"LTK16-11.dwg"
,"LTK16-12.dwg"
,"LTK16-2.dwg"
,"LTK16-3.dwg"
,"LTK16-4.dwg"
,"LTK16-5.dwg"
,"LTK16-6.dwg"
,"LTK16-7.dwg"
,"LTK16-8.dwg"
,"LTK16-9.dwg"
,"LTK17-1.dwg"
,"LTK17-2.dwg"
,"LTK18-1.dwg"
,"LTK19-1.dwg"
,"LTK19-2.dwg"
,"LTK2-1.dwg"
,"LTK2-10.dwg"
,"LTK2-11.dwg"
,"LTK2-12.dwg"
,"LTK2-13.dwg"
,"LTK2-14.dwg"
,"LTK2-15.dwg"
,"LTK2-16.dwg"
,"LTK2-2.dwg"
,"LTK2-3.dwg"
,"LTK2-4.dwg"
,"LTK2-5.dwg"
,"LTK2-6.dwg"
,"LTK2-7.dwg"
,"LTK2-8.dwg"
,"LTK2-9.dwg"
,"LTK20-1.dwg"
,"LTK20-2.dwg"
,"LTK20-3.dwg"
,"LTK20-4.dwg"
,"LTK20-5.dwg"
,"LTK20-6.dwg"
,"LTK20-7.dwg"
,"LTK20-8.dwg"
,"LTK3-1.dwg"
,"LTK3-2.dwg"
,"LTK3-3.dwg"
,"LTK3-4.dwg"
,"LTK3-5.dwg"
,"LTK4-1.dwg"
,"LTK4-2.dwg"
,"LTK4-3.dwg"
,"LTK4-4.dwg"
,"LTK5-1.dwg"
,"LTK5-2.dwg"
,"LTK5-3.dwg"
,"LTK5-4.dwg"
,"LTK6-1.dwg"
,"LTK6-10.dwg"
,"LTK6-11.dwg"
,"LTK6-12.dwg"
,"LTK6-13.dwg"
,"LTK6-14.dwg"
,"LTK6-15.dwg"
,"LTK6-16.dwg"
,"LTK6-17.dwg"
,"LTK6-18.dwg"
,"LTK6-19.dwg"
,"LTK6-2.dwg"
,"LTK6-20.dwg"
,"LTK6-21.dwg"
,"LTK6-22.dwg"
,"LTK6-23.dwg"
,"LTK6-24.dwg"
,"LTK6-25.dwg"
,"LTK6-26.dwg"
,"LTK6-27.dwg"
,"LTK6-28.dwg"
,"LTK6-29.dwg"
,"LTK6-3.dwg"
,"LTK6-30.dwg"
,"LTK6-31.dwg"
,"LTK6-4.dwg"
,"LTK6-5.dwg"
,"LTK6-6.dwg"
,"LTK6-7.dwg"
,"LTK6-8.dwg"
,"LTK6-9.dwg"
,"LTK7-1.dwg"
,"LTK7-10.dwg"
,"LTK7-11.dwg"
,"LTK7-12.dwg"
,"LTK7-2.dwg"
,"LTK7-4.dwg"
,"LTK7-5.dwg"
,"LTK7-6.dwg"
,"LTK7-7.dwg"
,"LTK7-8.dwg"
,"LTK7-9.dwg"
,"LTK8-1.dwg"
,"LTK8-2.dwg"
,"LTK8-3.dwg"
,"LTK8-4.dwg"
,"LTK8-5.dwg"
,"LTK8-6.dwg"
,"LTK8-7.dwg"
,"LTK9-1.dwg"
,"LTK9-10.dwg"
,"LTK9-2.dwg"
,"LTK9-3.dwg"
,"LTK9-4.dwg"
,"LTK9-6.dwg"
,"LTK9-7.dwg"
,"LTK9-8.dwg"
,"LTK9-9.dwg"
,"MIXTAP.dwg"
,"MIXTAP120.dwg"
,"MIXTAP140.dwg"
,"MIXTAP160.dwg"
,"NAVN.dwg"
,"NAVU.dwg"
,"NIVAN.dwg"
,"NIVAU.dwg"
,"OD100.dwg"
,"OD125.dwg"
,"OD160.dwg"
,"OD200.dwg"
,"OD300.dwg"
,"OD400.dwg"
,"OD500.dwg"
,"OD600.dwg"
,"OD700.dwg"
,"OD800.dwg"
,"R-KEND.DWG"
,"RB15H.dwg"
,"RB15V.dwg"
,"RB15X.dwg"
,"RB30H.dwg"
,"RB30V.dwg"
,"RB30X.dwg"
,"RB45H.dwg"
,"RB45V.dwg"
,"RB60H.dwg"
,"RB60V.dwg"
,"RB60X.dwg"
,"RB90H.dwg"
,"RB90HA.dwg"
,"RB90HR.dwg"
,"RB90V.dwg"
,"RB90VA.dwg"
,"RB90VR.dwg"
,"RB90X.dwg"
,"RB90XA.dwg"
,"RB90XR.dwg"
,"RBN45E.dwg"
,"RBN45S.dwg"
,"RBN90E.dwg"
,"RBN90S.dwg"
,"RBS.dwg"
,"RBU45E.dwg"
,"RBU45S.dwg"
,"RBU90E.dwg"
,"RBU90S.dwg"
,"REF1.dwg"
,"REF2.dwg"
,"REF3.dwg"
,"REF4.dwg"
,"REF5.dwg"
,"REF6.dwg"
,"REF7.dwg"
,"REVPIL.dwg"
,"RKSF45.dwg"
,"RKSF45F.dwg"
,"RKSF90.dwg"
,"RKSF90F.dwg"
,"RKSFD.DWG"
,"RKSFI.DWG"
,"RKSFO.DWG"
,"RKSFU.DWG"
,"RKST45.dwg"
,"RKST45F.dwg"
,"RKST90.dwg"
,"RKST90F.dwg"
,"RKSTD.DWG"
,"RKSTI.DWG"
,"RKSTO.DWG"
,"RKSTU.DWG"
,"RRAVGRENN.dwg"
,"RRAVGRENU.dwg"
,"RTS.dwg"
,"RTSJ.dwg"
,"SBIDE.DWG"
,"SBIDEF.DWG"
,"SBK1300.DWG"
,"SBK1400.DWG"
,"SBK1500.DWG"
,"SBK1600.DWG"
,"SBK1700.DWG"
,"SDISKB12.DWG"
,"SDISKB14.DWG"
,"SDISKB16.DWG"
,"SDUSCHK8.DWG"
,"SDUSCHK9.DWG"
,"SHOWERTRAY88.dwg"
,"SHOWERTRAY97.dwg"
,"SHOWERTRAY99.dwg"
,"SINK12.dwg"
,"SINK14.dwg"
,"SINK16.dwg"
,"STVS500.DWG"
,"STVS560.DWG"
,"STVS650.DWG"
,"SUBACK.DWG"
,"SUBACKF.DWG"
,"SURINO.DWG"
,"SURINOF.DWG"
,"SWCG.dwg"
,"SWCGF.dwg"
,"SWCV.dwg"
,"SWCVF.dwg"
,"SYSPIL1S.dwg"
,"SYSPIL2.DWG"
,"SYSPIL3.DWG"
,"T-10-25.DWG"
,"T-10-25S.DWG"
,"T-12-30.DWG"
,"T-12-30S.DWG"
,"T-16-40.DWG"
,"T-16-40S.DWG"
,"T-20-50.dwg"
,"T-20-50S.DWG"
,"T-25-60.dwg"
,"T-25-60S.DWG"
,"T-31-60.DWG"
,"T-31-60S.DWG"
,"T125-20.DWG"
,"T125-20S.DWG"
,"T160-30.DWG"
,"T160-30S.DWG"
,"T160-40.DWG"
,"T160-40S.DWG"
,"T200-30.DWG"
,"T200-30S.DWG"
,"T200-50.DWG"
,"T200-50S.DWG"
,"T250-40.DWG"
,"T250-40S.DWG"
,"T250-50.DWG"
,"T250-50S.DWG"
,"T315-50.DWG"
,"T315-50S.DWG"
,"T315-60.DWG"
,"T315-60S.DWG"
,"TBLANDF.dwg"
,"TBLANDP.dwg"
,"TBLANDS.dwg"
,"TC10-25.DWG"
,"TC10-25S.DWG"
,"TC12-25.DWG"
,"TC12-25S.DWG"
,"TC16-40.DWG"
,"TC16-40S.DWG"
,"TC20-40.DWG"
,"TC20-40S.DWG"
,"TC25-63.DWG"
,"TC25-63S.DWG"
,"TC31-63.DWG"
,"TC31-63S.DWG"
,"TDGALLER.dwg"
,"TDKBAFF.DWG"
,"TDLIHOP.dwg"
,"TDLIHOS.DWG"
,"TDLIHRP.dwg"
,"TDLIREP.dwg"
,"TDLIRUP.dwg"
,"URINALBOWLT.dwg"
,"VISO100.dwg"
,"VISO120.dwg"
,"VISO150.dwg"
,"VISO180.dwg"
,"VISO210.dwg"
,"VISO280.dwg"
,"VISO30.dwg"
,"VISO320.dwg"
,"VISO360.dwg"
,"VISO40.dwg"
,"VISO50.dwg"
,"VISO60.dwg"
,"VISO80.dwg"
,"VISOL110.dwg"
,"VISOL114.dwg"
,"VISOL130.dwg"
,"VISOL140.dwg"
,"VISOL150.dwg"
,"VISOL160.dwg"
,"VISOL170.dwg"
,"VISOL510.dwg"
,"VISOL514.dwg"
,"VISOL530.dwg"
,"VISOL540.dwg"
,"VISOL550.dwg"
,"VISOL560.dwg"
,"VISOL570.dwg"
,"VSHTORK1.DWG"
,"VSHTORK2.DWG"
,"VSHTORK3.DWG"
,"VVSTM.dwg"
,"WASHBASIN400T.dwg"
,"WASHBASIN495T.dwg"
,"WASHBASIN580RT.dwg"
,"WASHBASIN580T.dwg"
,"WASHBASIN640RT.dwg"
,"WASHBASIN680T.dwg"
,"WCMINIT.dwg"
,"WCT.dwg"
,"don.slb"
,"Dons.slb"
,"ISOL.SLB"
,"KNXSLB.slb"
,"S50-DET.SLB"
,"S55-DET.slb"
,"S57-DET.slb"
,"S57-DETE.slb"
,"S80-DET.SLB"
,"V50-2d.slb"
,"V50-I2D.SLB"
,"V57KDC.SLB"
,"V57KDG.slb"
,"V57KDLD.SLB"
,"V57KDR.SLB"
,"VDON.slb"
,"VS50-DET.slb"
,"VVSDG.SLB"
,"CCBK90H.dwg"
,"CCBK90V.dwg"
,"CCBK90X.dwg"
,"FlowA1.dwg"
,"FlowA2.dwg"
,"FlowA3.dwg"
,"TM08.DWG"
,"TM10.DWG"
,"TM12.DWG"
,"TM16.DWG"
,"TM20.DWG"
,"TM25.DWG"
,"TM31.DWG"
,"TM40.DWG"
,"TM50.DWG"
,"TM63.DWG"
,"TR08.DWG"
,"TR10.DWG"
,"TR12.DWG"
,"TR16.DWG"
,"TR20.DWG"
,"TR25.DWG"
,"TR31.DWG"
,"TR40.DWG"
,"TR50.DWG"
,"TR63.DWG"
,"TS08.dwg"
,"TS10.dwg"
,"TS12.dwg"
,"TS16.dwg"
,"TS20.dwg"
,"TS25.dwg"
,"TS31.dwg"
,"TS40.dwg"
,"TS50.dwg"
,"TS63.dwg"
,"CRLP.dwg"
,"CRLS.dwg"
};

        /// <summary>
        /// Host command that opens the symbol (icon) dialog. It always returns 0, whatever the
        /// dialog does; errors are reported inside Showicondlg.
        /// </summary>
        public static int Command1()
        {          
            Showicondlg();
            return 0;
        }
        /// <summary>
        /// Host command that opens the insulation dialog. It returns 0 only if ShowiSolationdlg
        /// does not throw, because that method passes exceptions on.
        /// </summary>
        public static int Command2()
        {           
            ShowiSolationdlg();
            return 0;
        }
         
        /// <summary>
        /// Host command that starts the manual viewer and always returns 0 after the process
        /// starts.
        /// </summary>
        public static int Command3()
        {
            ShowPDFfile();
            return 0;
        }

        /// <summary>
        /// Reloads the shared settings because AppPath comes from the "configPath" key, then starts
        /// the manual executable in that folder instead of opening a PDF directly.
        /// OpenExeConfiguration with the assembly path opens that path plus ".config"; a missing
        /// key makes Settings[...] null and throws NullReferenceException. Process.Start throws if
        /// the executable is absent.
        /// </summary>
        public static void ShowPDFfile()
        {
            FileInfo finfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
            GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(finfo.FullName);
            GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
            iutility.GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
            GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;
            GblVal.acadexe = GblVal.LocalConfiguration.AppSettings.Settings["acadexe"].Value;
            iutility.GblVal.acadexe = GblVal.acadexe;
            iutility.GblVal.ParentModuleName = GblVal.ParentModuleName;
            string manualexepath = iutility.GblVal.AppPath + "\\" + "IxdeRoVVSManual.exe";
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.FileName = manualexepath;
            process.Start();
            
        }

        /// <summary>
        /// Returns true when any entry under the machine-wide Uninstall key has a DisplayName
        /// containing one of three fixed lowercase fragments. The native view is searched first,
        /// and on 64-bit Windows the Wow6432Node view is searched second, only when nothing was
        /// found yet.
        /// </summary>
        public static bool IsAdobeInstalled()
        {
            string software = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
            bool sFound = false;
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(software))
            {
                foreach (String keyName in key.GetSubKeyNames())
                {
                    using (Microsoft.Win32.RegistryKey subkey = key.OpenSubKey(keyName))
                    {
                        // Entries without a DisplayName make GetValue return null, so ToString
                        // throws; the empty catch skips such entries and the scan goes on.
                        try
                        {
                            if (subkey.GetValue("DisplayName").ToString().ToLower().Contains("adobe reader") ||
                                subkey.GetValue("DisplayName").ToString().ToLower().Contains("adobe acrobat reader") ||
                                subkey.GetValue("DisplayName").ToString().ToLower().Contains("adobe acrobat"))
                            {
                                sFound = true;
                                // Leaves only the inner foreach; sFound then skips the second
                                // registry view.
                                break;
                            }
                        }
                        catch (Exception Ex)
                        {
                        }
                    }
                }
            }

            if (!sFound)
            {
                if (GblVal.Is64BitOperatingSystem)
                {
                    software = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
                    using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(software))
                    {
                        foreach (String keyName in key.GetSubKeyNames())
                        {
                            using (Microsoft.Win32.RegistryKey subkey = key.OpenSubKey(keyName))
                            {
                                try
                                {
                                    if (subkey.GetValue("DisplayName").ToString().ToLower().Contains("adobe reader") ||
                                        subkey.GetValue("DisplayName").ToString().ToLower().Contains("adobe acrobat reader") ||
                                        subkey.GetValue("DisplayName").ToString().ToLower().Contains("adobe acrobat"))
                                    {
                                        sFound = true;
                                        break;
                                    }
                                }
                                catch (Exception Ex)
                                {
                                }
                            }
                        }
                    }
                }
            }

            return sFound;


        }

        /// <summary>
        /// Runs the action and sends any exception to the handler instead of letting it propagate.
        /// </summary>
        static void SafeExecute(Action test, Action<Exception> handler)
        {
            try
            {
                test.Invoke();
            }
            catch (Exception ex)
            {
                handler.Invoke(ex);
            }
        }

        /// <summary>
        /// Shows the message and stack trace of an exception, captioned with the product name.
        /// </summary>
        static void Handler(Exception exception)
        {            
            MessageBox.Show(exception.Message + " " + exception.StackTrace, GblVal.productname);
        }


        /// <summary>
        /// Reloads the shared settings so iutility.GblVal has AppPath and the host name, then shows
        /// the insulation form modally and disposes it. Any exception, including a missing config
        /// key, is rethrown to Command2's caller.
        /// </summary>
        public static void ShowiSolationdlg()
        {
            try
            {
                FileInfo finfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
                GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(finfo.FullName);
                GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
                iutility.GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
                GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;
                GblVal.acadexe = GblVal.LocalConfiguration.AppSettings.Settings["acadexe"].Value;
                iutility.GblVal.acadexe = GblVal.acadexe;
                iutility.GblVal.ParentModuleName = GblVal.ParentModuleName;                
                using (frmIsolation f = new frmIsolation())
                    f.ShowDialog();
            }
            catch (Exception ex)
            {                
                throw ex;
            }
        }

        /// <summary>
        /// Shows the icon dialog, then posts whatever command it left in
        /// icondlg.GblVal.icondlgcommand to the host. The command is posted with one trailing
        /// space, through a different native call for "acad" and "zwcad"; for any other
        /// ParentModuleName, or an empty or blank command, nothing is posted. Errors end in a
        /// message box, so callers never see an exception.
        /// </summary>
        public static void Showicondlg()
        {            
            try
            {
                // Despite its name this is a direct, synchronous call; it returns only after the
                // dialog closes and the command text is set.
                delegateShowicondlg();
                if (icondlg.GblVal.icondlgcommand.Trim() != string.Empty)
                {                    
                    
                    if (iutility.GblVal.ParentModuleName.ToLower() == "acad")
                    {                        
                        iutility.DLLWraper.InvokeacedPostCommand(icondlg.GblVal.icondlgcommand.Trim() + " ");
                    }
                    else if (iutility.GblVal.ParentModuleName.ToLower() == "zwcad")
                    {
                        iutility.DLLWraper.InvokesdsPostCommand2(icondlg.GblVal.icondlgcommand.Trim() + " ");                       
                    }
                    
                }                                
            }
            catch (Exception ex)
            {                
                MessageBox.Show(ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Async callback shape that posts the chosen command to the host, trimmed and without the
        /// trailing space Showicondlg appends.
        /// </summary>
        static void Callback(IAsyncResult ar)
        {            
            iutility.DLLWraper.InvokesdsPostCommand2(icondlg.GblVal.icondlgcommand.Trim());
        }

        /// <summary>
        /// Reloads the shared settings and hands the log appender to iutility before opening the
        /// icon dialog, so the dialog's code can log through GblVal.AppendLog. Exceptions are shown
        /// with this method's name as a prefix and not rethrown, so Showicondlg goes on to check
        /// the command text either way.
        /// </summary>
        public static void delegateShowicondlg()
        {
            try
            {
                FileInfo finfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
                GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(finfo.FullName);
                GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
                iutility.GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
                GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;
                GblVal.acadexe = GblVal.LocalConfiguration.AppSettings.Settings["acadexe"].Value;
                iutility.GblVal.acadexe = GblVal.acadexe;
                iutility.GblVal.ParentModuleName = GblVal.ParentModuleName;
                iutility.GblVal.AppendLog = new PointerToAppendLog(GblVal.AppendLog);
                icondlg.icondlgBL.Showicondlg();
            }
            catch (Exception ex)
            {
                MessageBox.Show("delegateShowicondlg() " + ex.Message + " " + ex.StackTrace);
            }

        }

        /// <summary>
        /// Opens the registration form without blocking. Before that, CopyRegFromHKUser makes sure
        /// the HKCU license values exist, taking them either from the .sys file or from the console
        /// user's hive. The .sys file is then deserialised again, and the form is shown only when
        /// that yields an object.
        /// </summary>
        public static void RegisterProduct()
        {
          
            FileInfo finfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
            GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(finfo.FullName);
            GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
            iutility.GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
            GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;
            GblVal.acadexe = GblVal.LocalConfiguration.AppSettings.Settings["acadexe"].Value;
            iutility.GblVal.acadexe = GblVal.acadexe;
            iutility.GblVal.ParentModuleName = GblVal.ParentModuleName;
            Secure secure = new Secure();
            string abc = GblVal.HKEY_CURRENT_USER_SETTINGS;
            string sysfilename = iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + ".sys";
            CopyRegFromHKUser(new FileInfo(sysfilename));

            IxdeRoRegistry cadreg = GblVal.DeserialiseObject<IxdeRoRegistry>(sysfilename);
            GblVal.IxdeRoReg = cadreg;

            if (GblVal.IxdeRoReg != null)
            {

                // The password comes from the Secure instance for the settings key path and is
                // passed to the form along with that same path.
                SecureApp.Form1Copy form = new SecureApp.Form1Copy(secure.GetPassword(abc), GblVal.HKEY_CURRENT_USER_SETTINGS);
                form.Show();

            }
        }

        /// <summary>
        /// Brings HKCU in line with the .sys registration file. If the file yields no object,
        /// values are copied from the console user's registry hive. Otherwise each field of the
        /// object is written to HKCU, with null fields stored as empty strings so the registry
        /// write gets no null. Only the parameter's directory is used; the file name is rebuilt
        /// from vvsfilename, so the same .sys file is read whatever file the caller passes.
        /// </summary>
        private static void CopyRegFromHKUser(System.IO.FileInfo psluninstFinfo)
        {
            //get license from system file if reg registed or expired _ start
            GblVal.IxdeRoReg = GblVal.DeserialiseObject<IxdeRoRegistry>(psluninstFinfo.Directory.FullName + "\\" + GblVal.vvsfilename + ".sys");

            if (GblVal.IxdeRoReg == null)
            {
                //copy from registry.
                CopyValueFromRegistry();
            }
            else
            {
                //write into registry. IxdeRoReg to current user
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "Address", GblVal.IxdeRoReg.Address == null ? "" : GblVal.IxdeRoReg.Address);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "CADProgram", GblVal.IxdeRoReg.CADProgram == null ? "" : GblVal.IxdeRoReg.CADProgram);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "CompanyName", GblVal.IxdeRoReg.CompanyName == null ? "" : GblVal.IxdeRoReg.CompanyName);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "DaysLeft", GblVal.IxdeRoReg.DaysLeft == null ? "" : GblVal.IxdeRoReg.DaysLeft);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "Email", GblVal.IxdeRoReg.Email == null ? "" : GblVal.IxdeRoReg.Email);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "Install", GblVal.IxdeRoReg.Install == null ? "" : GblVal.IxdeRoReg.Install);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "Password", GblVal.IxdeRoReg.Password == null ? "" : GblVal.IxdeRoReg.Password);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "Phone", GblVal.IxdeRoReg.Phone == null ? "" : GblVal.IxdeRoReg.Phone);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "Registered", GblVal.IxdeRoReg.Registered == null ? "" : GblVal.IxdeRoReg.Registered);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "SerialKey", GblVal.IxdeRoReg.SerialKey == null ? "" : GblVal.IxdeRoReg.SerialKey);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "Use", GblVal.IxdeRoReg.Use == null ? "" : GblVal.IxdeRoReg.Use);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "UserName", GblVal.IxdeRoReg.UserName == null ? "" : GblVal.IxdeRoReg.UserName);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "Expired", GblVal.IxdeRoReg.Expired == null ? "" : GblVal.IxdeRoReg.Expired);

            }
            //get license from system file if reg registed or expired _ end 
        }

        private static bool CopyValueFromRegistry()
        {
            ManagementObjectSearcher query = new ManagementObjectSearcher("SELECT UserName FROM Win32_ComputerSystem");
            ManagementObjectCollection managementObjects = query.Get();
            string userName =
                (string)managementObjects.Cast<ManagementBaseObject>().First()["UserName"];
            var ntAccount = new NTAccount(userName);
            var identifier = (SecurityIdentifier)ntAccount.Translate(typeof(SecurityIdentifier));
            string sid = identifier.ToString();

            Microsoft.Win32.RegistryKey prPakage = Microsoft.Win32.Registry.Users;
            Microsoft.Win32.RegistryKey prKey = null;
            // A failed open is swallowed, which leaves prKey null; the next GetSubKeyNames call
            // then throws NullReferenceException, so this path requires that the key exists.
            try
            {
                prKey = prPakage.OpenSubKey(sid + "\\" + abc);
            }
            catch (Exception Ex)
            {
            }


            string[] keyvalusnames = prKey.GetSubKeyNames();
            // Each subkey name is used as a value name: it is read from the other user's key and
            // written as a value of the same name under HKCU.
            foreach (string vname in keyvalusnames)
            {
                string filename = vname;
                string str = RFunct.ReadValueHKUser(sid, abc, filename);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, filename, str);
            }



            return true;
        }

        /// <summary>
        /// Start-menu form of RegisterProduct. It exits the process when any of four installed
        /// files is missing, then syncs HKCU the same way and shows the registration form modally,
        /// topmost and centered.
        /// </summary>
        public static void RegisterProductStartMenu()
        {

            FileInfo finfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
            GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(finfo.FullName);
            GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
            iutility.GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
            GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;
            GblVal.acadexe = GblVal.LocalConfiguration.AppSettings.Settings["acadexe"].Value;
            iutility.GblVal.acadexe = GblVal.acadexe;
            iutility.GblVal.ParentModuleName = GblVal.ParentModuleName;
            Secure secure = new Secure();
            string abc = GblVal.HKEY_CURRENT_USER_SETTINGS;
            string sysfilename = iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + ".sys";
            FileInfo serialNoFile = new FileInfo(iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + ".in");
            // Each missing-file check shows the file-deleted alert and calls Environment.Exit(0),
            // so the rest of the method runs only when all four files exist.
            if(!serialNoFile.Exists)           
            {
                frmAlertWPF imagealert = new frmAlertWPF();
                imagealert.frmAlert(serialNoFile.FullName + " fil är raderad.");
                imagealert.ShowDialog();
                System.Environment.Exit(0);
            }
            if (!File.Exists(sysfilename))
            {
                frmAlertWPF imagealert = new frmAlertWPF();
                imagealert.frmAlert(new FileInfo(sysfilename).FullName + " fil är raderad.");
                imagealert.ShowDialog();
                System.Environment.Exit(0);
                
            }
            serialNoFile = new FileInfo(iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + "LT.config");
            if (!serialNoFile.Exists)
            {
                frmAlertWPF imagealert = new frmAlertWPF();
                imagealert.frmAlert(serialNoFile.FullName + " fil är raderad.");
                imagealert.ShowDialog();
                System.Environment.Exit(0);
            }
            serialNoFile = new FileInfo(iutility.GblVal.AppPath + "\\TelmeLin.exe.config");
            if (!serialNoFile.Exists)
            {
                frmAlertWPF imagealert = new frmAlertWPF();
                imagealert.frmAlert(serialNoFile.FullName + " fil är raderad.");
                imagealert.ShowDialog();
                System.Environment.Exit(0);
            }
            CopyRegFromHKUser(new FileInfo(sysfilename));
            IxdeRoRegistry cadreg = GblVal.DeserialiseObject<IxdeRoRegistry>(sysfilename);
            GblVal.IxdeRoReg = cadreg;

            if (GblVal.IxdeRoReg != null)
            {
                SecureApp.Form1Copy form = new SecureApp.Form1Copy(secure.GetPassword(abc), GblVal.HKEY_CURRENT_USER_SETTINGS);
                form.StartPosition = FormStartPosition.Manual;
                // Centers by hand on the primary screen: with a 1920x1080 screen and a 400x300
                // form the top-left is (1920/2-200, 1080/2-150) = (760, 390).
                form.Location = new System.Drawing.Point(Screen.PrimaryScreen.Bounds.Width / 2 - form.Width / 2, Screen.PrimaryScreen.Bounds.Height / 2 - form.Height / 2);
                form.TopMost = true;
                form.ShowDialog();
            }
        }
       
        /// <summary>
        /// Reads every VARIABLE element in VVSLTCustomSettings.config and passes its NAME and VALUE
        /// attributes to GblVal.acadLT_setenv, one host environment variable per element. An
        /// element missing either attribute throws NullReferenceException, and so does a missing
        /// file or bad XML, which ends ValidateLicense early.
        /// </summary>
        private static void SetCustomSetings()
        {                      
            FileInfo finfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
            GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(finfo.FullName);
            GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
            iutility.GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
            XmlDocument Settingsdoc = new XmlDocument();
            Settingsdoc.Load(iutility.GblVal.AppPath + "\\VVSLTCustomSettings.config");
            XmlNodeList varlist = Settingsdoc.GetElementsByTagName("VARIABLE");
            foreach (XmlNode varnode in varlist)
            {
                string varname = varnode.Attributes["NAME"].InnerXml;
                string varvalue = varnode.Attributes["VALUE"].InnerXml;
                GblVal.acadLT_setenv(varname, varvalue); 
            }
            
        }

        /// <summary>
        /// Decides whether the main window may open: 0 means valid, 1 means blocked. It checks that
        /// required files exist, then compares the install and use dates across the .sys file,
        /// LT.config, HKCU and the HKLM uninstall key. It also handles clock rollback and exported
        /// or blacklisted states, checks every name in files2check, and finally runs
        /// secure.Algorithm on the stored password. Any mismatch sets netfound, which blacklists
        /// the license unless only the properties files were missing, shows a repair dialog and
        /// returns 1. Along the way it advances the stored last-use date and saves updated values
        /// to the .sys file and LT.config.
        /// </summary>
        public static int ValidateLicense()
        {
            int retcode;
            FileInfo finfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
            GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(finfo.FullName);
            GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
            iutility.GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
            FileInfo serialNoFile = new FileInfo(iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + ".in");
            // A missing .in or LT.config file ends the process. A missing UI.exe.config file only
            // shows the alert, and validation carries on.
            if (!serialNoFile.Exists)
            {
                frmAlertWPF imagealert = new frmAlertWPF();
                imagealert.frmAlert(serialNoFile.FullName + " fil är raderad.");
                imagealert.ShowDialog();
                System.Environment.Exit(0);
            }
            serialNoFile = new FileInfo(iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + "LT.config");
            if (!serialNoFile.Exists)
            {
                frmAlertWPF imagealert = new frmAlertWPF();
                imagealert.frmAlert(serialNoFile.FullName + " fil är raderad.");
                imagealert.ShowDialog();
                System.Environment.Exit(0);
            }
            serialNoFile = new FileInfo(iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + "UI.exe.config");
            if (!serialNoFile.Exists)
            {
                frmAlertWPF imagealert = new frmAlertWPF();
                imagealert.frmAlert(serialNoFile.FullName + " fil är raderad.");
                imagealert.ShowDialog();
            }
            GblVal.acadltregkey = GblVal.GetRegisterKey();
            SetCustomSetings();
            try
            {
                // FileMode.Create truncates Log.txt, so each validation starts a new log; a
                // failure to write it is ignored.
                using (var stream = new FileStream(iutility.GblVal.AppPath + "\\" + @"\" + "Log.txt", FileMode.Create))                              
                using (var writer = new StreamWriter(stream, Encoding.UTF8))
                                {                    
                    writer.WriteLine( DateTime.Now.ToString("dd-MMM-yyyy hh:mm:ss tt") + " Validation Starts here");                   
                }
            }
            catch (Exception Ex)
            {
            }
            GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;
            GblVal.acadexe = GblVal.LocalConfiguration.AppSettings.Settings["acadexe"].Value;
            iutility.GblVal.acadexe = GblVal.acadexe;
            iutility.GblVal.ParentModuleName = GblVal.ParentModuleName;            
            Secure secure = new Secure();
            GblVal.AppendLog("after Secure " + abc);
            secure.globalPath = abc;
            GblVal.AppendLog("after globalPath " + abc);
            string sysfilename = iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + ".sys";
            GblVal.AppendLog("after sysfilename " + sysfilename);
            bool netfound = false;
            // cadreg and GblVal.IxdeRoReg point to the same object, so changes made later
            // through GblVal.IxdeRoReg (for example by CopySysFileToReg) are also visible
            // through cadreg.
            IxdeRoRegistry cadreg = GblVal.DeserialiseObject<IxdeRoRegistry>(sysfilename);
            GblVal.IxdeRoReg = cadreg;
            GblVal.AppendLog("DeserialiseObject completed");
            bool exported = false;

            // RegConfiguration is the copy that the getEnv helpers and CopySysFileToReg read; doc
            // is a separate copy of the same file that this method edits and saves. A save from
            // one copy can be overwritten by a later save from the other.
            GblVal.RegConfiguration = new XmlDocument();
            GblVal.RegConfiguration.Load(iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + "LT.config");
            XmlDocument doc = new XmlDocument();
            doc.Load(iutility.GblVal.AppPath + "\\" + @"\" + GblVal.vvsfilename + "LT.config");
            XmlNodeList lis = doc.GetElementsByTagName("add");

            // Despite its name, exported holds the LT.config "registered" flag, so it is true for
            // a registered copy and false for a trial.
            exported = getEnvRegistered(abc);
            string install = getEnvInstall(abc);
            string use = getEnvUse(abc);
            bool bexport = false;
            string password = getEnvPassword();
            // A stored password without the registered flag marks the license as exported, but the
            // next step replaces bexport with LT.config's "exported" value; the password-based
            // value remains only when that read throws, for instance when the key is missing.
            if ((password != "") && !exported)
                bexport = true;
            try
            {
                bexport = getEnvIsExported().ToLower() == "true";
            }
            catch (Exception ex)
            {
                GblVal.AppendLog("Error in getEnvIsExported " + ex.Message + " " + ex.StackTrace);
            }

            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser;
            regKey = regKey.OpenSubKey(abc);

            GblVal.AppendLog("b4 dayDifPutPresent");
            // GetValue returns the given default "Not Exist" when the value is missing, and null
            // when the key itself is missing; Convert.ToString turns null into an empty string.
            string install1 = Convert.ToString(Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\" + abc,
                                          "Install", "Not Exist"));

            GblVal.AppendLog("b4 dayDifPutPresent2");
            string use1 = Convert.ToString(Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\" + abc,
                                          "Use", "Not Exist"));

            GblVal.AppendLog("b4 dayDifPutPresent3");

            // Clock-rollback check, for trial copies only: it needs the HKCU key, Install and Use
            // values, and a loaded .sys object.
            if ((regKey != null && install1 != null && use1 != null) && (cadreg != null) && GblVal.IxdeRoReg != null && (install1 != "Not Exist" && use1 != "Not Exist") && !exported)
            {
                // Besides returning days left or "Error", this call writes today's encrypted date
                // as the new Use value in HKCU and in the registration object.
                string today = dayDifPutPresent(abc);
                XmlNode node = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "backdate").FirstOrDefault();

                // Enters when rollback was already flagged in LT.config, or when a stored date
                // lies in the future ("Error"). In both cases the flag is stored in LT.config, the
                // object and HKCU, the license is blacklisted, and the rollback dialog is shown.
                if (((node != null) && (node.Attributes["value"].Value.ToLower() == "true") && !exported && !bexport) || (today.ToLower() == "error" && !exported && !bexport))
                {
                    if (node != null)
                        node.Attributes["value"].Value = "true";
                    doc.Save(iutility.GblVal.AppPath + "\\" + @"\" + GblVal.vvsfilename + "LT.config");

                    if (GblVal.IxdeRoReg != null)
                        GblVal.IxdeRoReg.BackDate = "true";

                    Microsoft.Win32.RegistryKey regKey1 = Microsoft.Win32.Registry.CurrentUser;
                    regKey1 = regKey1.CreateSubKey(abc);
                    regKey1.SetValue("BackDate", "true");
                    secure.blackList();
                    bool isyes = showJANE();
                    if (GblVal.IxdeRoReg != null)
                    {
                        GblVal.IxdeRoReg.WindowsUserName = Environment.UserDomainName + "\\" + Environment.UserName;
                        GblVal.SerialiseObject<IxdeRoRegistry>(GblVal.IxdeRoReg, sysfilename);
                    }
                    // showJANE returns false on both of its paths, so this branch always ends
                    // validation with 1.
                    if (isyes)
                        return 0;
                    else
                        return 1;
                }

            }


            // No .sys object means validation cannot succeed; netfound later forces the repair
            // dialog and a return of 1.
            if (cadreg == null)
            {
                netfound = true;
                GblVal.AppendLog("IxdeRoReg is null ");
            }
            // For registered copies, this refreshes the object and registry from LT.config, then
            // checks the three-year limit. "expired" and any other non-"error" result set Expired
            // to "true" or "false" in the object, HKCU and LT.config; "error" leaves all three
            // unchanged.
            if ((GblVal.IxdeRoReg != null) && (exported))
            {
                CopySysFileToReg(abc);
                Secure secure1 = new Secure();
                secure1.globalPath = abc;
                string total3Days = secure1.dayDifPutPresent_3year();
                if (total3Days.ToLower() == "expired")
                {
                    GblVal.IxdeRoReg.Expired = "true";
                    RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "Expired", "true");
                    doc = new XmlDocument();
                    doc.Load(iutility.GblVal.AppPath + "\\" + @"\" + GblVal.vvsfilename + "LT.config");
                    lis = doc.GetElementsByTagName("add");
                    XmlNode node1 = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "expired").FirstOrDefault();
                    if (node1 != null)
                        node1.Attributes["value"].Value = "true";
                    doc.Save(iutility.GblVal.AppPath + "\\" + @"\" + GblVal.vvsfilename + "LT.config");
                }
                else if (total3Days.ToLower() != "error")
                {
                    GblVal.IxdeRoReg.Expired = "false";
                    RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "Expired", "false");
                    doc = new XmlDocument();
                    doc.Load(iutility.GblVal.AppPath + "\\" + @"\" + GblVal.vvsfilename + "LT.config");
                    lis = doc.GetElementsByTagName("add");
                    XmlNode node1 = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "expired").FirstOrDefault();
                    if (node1 != null)
                        node1.Attributes["value"].Value = "false";
                    doc.Save(iutility.GblVal.AppPath + "\\" + @"\" + GblVal.vvsfilename + "LT.config");
                }
            }

            if (GblVal.IxdeRoReg != null)
            {
                // When the .sys file was last stamped by another Windows account, HKCU for this
                // account may lack the values, so they are copied from LT.config and the object. A
                // failure is only logged, and the checks below then catch the missing values.
                if (GblVal.IxdeRoReg.WindowsUserName != Environment.UserDomainName + "\\" + Environment.UserName)
                {

                    try
                    {
                        CopySysFileToReg(abc);
                        GblVal.AppendLog("CopySysFileToReg done, OpenSubKey ");
                    }
                    catch (Exception ex)
                    {
                        GblVal.AppendLog("Error CopySysFileToReg " + ex.Message);
                    }
                }
            }

            RegistryKey regkeymain = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(abc); 
            string regkeypath;
            // Only the Wow6432Node path assigned next is used to open the HKLM uninstall entry
            // keyed by GblVal.msiguid.
            regkeypath = "Software\\microsoft\\windows\\currentversion\\uninstall" + "\\" +
                GblVal.msiguid;

            regkeypath = "Software\\wow6432node\\microsoft\\windows\\currentversion\\uninstall" + "\\" +
    GblVal.msiguid;

            if(GblVal.ParentModuleName.ToLower() == "icad" && GblVal.Is64BitOperatingSystem)
            {
                GblVal.AppendLog("icad & x64");
            }
            RegistryKey regkeywinunintall = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regkeypath);

            // Both the HKCU settings key and the machine-wide uninstall entry must exist; if
            // either is missing, validation will fail.
            if (regkeymain == null || regkeywinunintall == null)
            {
                netfound = true;
                GblVal.AppendLog("regKey == null || regKeywinunintall == null ");
            }
           
            string installvalue = Convert.ToString(Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\" + abc,
                                          "Install", "Not Exist"));
            // Install must be present and non-empty in HKCU; the "Not Exist" default catches a
            // missing value.
            if (installvalue == null || (installvalue == string.Empty) || installvalue == "Not Exist")
            {
                netfound = true;
                GblVal.AppendLog("installvalue == null || installvalue == string.Empty || installvalue == \"Not Exist\" ");
            }
            string usevalue = Convert.ToString(Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\" + abc,
                                         "Use", "Not Exist"));
            if (usevalue == null || (usevalue == string.Empty) || usevalue == "Not Exist")
            {
                netfound = true;
                GblVal.AppendLog("usevalue == null || usevalue == string.Empty || usevalue == \"Not Exist\" ");
            }
            
           
            // The HKCU Install and Use strings must equal the ones in the .sys file exactly, so
            // editing either store alone fails validation.
            if (cadreg != null)
            {
                if (installvalue != cadreg.Install)
                {
                    netfound = true;

                    GblVal.AppendLog("(installvalue != cadreg.Install) ");
                    GblVal.AppendLog("(installvalue != cadreg.Install) " + installvalue + " " + cadreg.Install);
                }

                if (usevalue != cadreg.Use)
                {
                    netfound = true;

                    GblVal.AppendLog("(usevalue != cadreg.Use) ");
                    GblVal.AppendLog("(usevalue != cadreg.Use) " + usevalue + " " + cadreg.Use);
                }
                GblVal.AppendLog("cadreg != null ");
            }
            // The uninstall entry must also carry Install and Use values, and its Install must
            // equal the HKCU one; Use is only checked for presence here.
            if (regkeywinunintall != null)
            {                
                string installwinvalue = Convert.ToString(Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\" + regkeypath,
                                            "Install", "Not Exist"));

                string usewinvalue = Convert.ToString(Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\" + regkeypath,
                                     "Use", "Not Exist"));

                if (installwinvalue == null || usewinvalue == null || (installwinvalue == string.Empty) || (usewinvalue == string.Empty) || installwinvalue == "Not Exist" || usewinvalue == "Not Exist")
                {
                    netfound = true;                   
                    GblVal.AppendLog("installwinvalue == \"Not Exist\" || usewinvalue == \"Not Exist\" ");
                }

                if (installvalue != installwinvalue)
                {
                    netfound = true;                   

                    GblVal.AppendLog("installvalue != installwinvalue ");
                    GblVal.AppendLog("installvalue != installwinvalue " + installvalue + " " + installwinvalue);
                }
            }
            if (regkeymain != null && GblVal.IxdeRoReg != null)
            {
                // A Black value in HKCU while the .sys object has Black set to exactly "" fails
                // validation, unless the license is already in the exported state.
                if (GblVal.IxdeRoReg.Black == "" && regkeymain.GetValue("Black") != null)
                {
                    if (!bexport)
                    {
                        netfound = true;
                        GblVal.AppendLog("regKey has black ");
                    }
                }
            }

            object expo = null;
            if(regkeymain!=null)
               expo = regkeymain.GetValue("Exported");

            // An "Exported" value of "true" in HKCU, in any case, unregisters the copy in the
            // registry. It clears the password, sets Black and forces bexport for the steps below.
            if (expo != null && ((string)expo).ToLower() == "true")
            {
                if (regkeymain != null)
                {
                    regkeymain = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(abc, true);

                    regkeymain.SetValue("Registered", "false");
                    regkeymain.SetValue("Password", string.Empty);
                    regkeymain.SetValue("Black", "True");
                    regkeymain.SetValue("Exported", "True");
                }
                bexport = true;
            }

            // In the exported state the in-memory object is unregistered and blacklisted, and
            // Secure.blackList is called. That call runs again below when Black is "true", so it
            // may run twice.
            if (bexport)
            {
                if (GblVal.IxdeRoReg != null)
                {
                    GblVal.IxdeRoReg.Registered = "false";
                    GblVal.IxdeRoReg.Black = "true";
                    GblVal.IxdeRoReg.Password = string.Empty;
                }
                secure.blackList();
            }
            if (GblVal.IxdeRoReg != null)
            {
                if (GblVal.IxdeRoReg.Black != null && GblVal.IxdeRoReg.Black.ToLower() == "true")
                {
                    secure.blackList();
                }
            }
            bool blackbycopingfile = false;
            // Missing properties files fail validation but set blackbycopingfile, which skips the
            // blacklisting at the netfound step.
            if (!File.Exists(iutility.GblVal.AppPath + "\\" + "properties.config") || !File.Exists(iutility.GblVal.AppPath + "\\" + "cproperties.config"))
            {
                netfound = true;
                blackbycopingfile = true;
            }

            System.IO.DirectoryInfo dinfo = new System.IO.DirectoryInfo(iutility.GblVal.AppPath);
            System.IO.FileInfo[] Files = dinfo.GetFiles();
            foreach (string file in files2check)
            {
                // Files is read once before the loop; each required name is matched
                // case-insensitively against it, and the first miss returns 1.
                FileInfo fl = Files.Where(f => f.Name.ToLower() == file.ToLower()).FirstOrDefault();
                if (fl == null)
                {
                    // Unregistered copies get error code U101 and registered ones R101. Either way
                    // the repair dialog's answer is not used, and validation returns 1.
                    if (!exported)
                    {
                        StringBuilder MsgBuild = new StringBuilder();
                        MsgBuild.AppendLine(GblVal.vvscaption + " Fil(er) saknas i mappen för installations / CAD Program.");                        
                        MsgBuild.AppendLine("");                        
                        MsgBuild.AppendLine("Åtgärder:");
                        MsgBuild.AppendLine("Stäng CAD Programmet");                        
                        MsgBuild.AppendLine("Starta " + GblVal.vvscaption + " Verktyg.");
                        MsgBuild.AppendLine("Klicka på alternativ 3. Reparation! Applikationen kommer att återinstalleras i sin helhet.");
                        MsgBuild.AppendLine("Starta " + GblVal.vvscaption);
                        MsgBuild.AppendLine("Om Felet kvarstår kontakta. Support@vendor.example");                        
                        MsgBuild.AppendLine("");
                        MsgBuild.AppendLine("Error Code: U101");
                        
                        SecureApp.frmYesNoRepair reply = new SecureApp.frmYesNoRepair(MsgBuild.ToString());
                        DialogResult result1 = reply.ShowDialog();
                        return 1;
                    }
                    if (exported)
                    {
                        StringBuilder MsgBuild = new StringBuilder();
                        MsgBuild.AppendLine(GblVal.vvscaption + " Fil(er) saknas i mappen för installations / CAD Program.");
                        MsgBuild.AppendLine("");
                        MsgBuild.AppendLine("Åtgärder:");
                        MsgBuild.AppendLine("Stäng CAD Programmet");                        
                        MsgBuild.AppendLine("Starta " + GblVal.vvscaption + " Verktyg.");
                        MsgBuild.AppendLine("Klicka på alternativ 3. Reparation! Applikationen kommer att återinstalleras i sin helhet.");
                        MsgBuild.AppendLine("Starta " + GblVal.vvscaption);
                        MsgBuild.AppendLine("Om Felet kvarstår kontakta. Support@vendor.example");
                        MsgBuild.AppendLine("");
                        MsgBuild.AppendLine("Error Code: R101");
                        
                        SecureApp.frmYesNoRepair reply = new SecureApp.frmYesNoRepair(MsgBuild.ToString());
                        DialogResult result1 = reply.ShowDialog();
                        return 1;
                    }
                }
            }


            // Any failed check above ends here: the license is blacklisted (unless only the
            // properties files were missing), the repair dialog with U101 or R101 is shown, and 1
            // is returned.
            if (netfound)
            {
                if (!blackbycopingfile)
                {
                    GblVal.AppendLog("UIClass.cs Black");
                    if (GblVal.IxdeRoReg != null)
                    {
                        GblVal.IxdeRoReg.Registered = "false";
                        GblVal.IxdeRoReg.Black = "true";
                    }
                    secure.blackList();
                }
                if (!exported)
                {
                    StringBuilder MsgBuild = new StringBuilder();
                    MsgBuild.AppendLine("Ett problem uppstått har uppstått i utvärderingslicensen.");
                    MsgBuild.AppendLine("Stäng ner CAD programmet");
                    MsgBuild.AppendLine("Starta " + GblVal.vvscaption + " Verktyg.");
                    MsgBuild.AppendLine("");                    
                    MsgBuild.AppendLine("Klicka tredje alternativet. Reparation! Applikationen återinstalleras i sin helhet.");
                    MsgBuild.AppendLine("");
                    MsgBuild.AppendLine("Starta " + GblVal.vvscaption);
                    MsgBuild.AppendLine("");
                    MsgBuild.AppendLine("Avhjälper inte detta felet kontakta Support@vendor.example");
                    MsgBuild.AppendLine("");
                    MsgBuild.AppendLine("Error Code: U101");
                    
                    SecureApp.frmYesNoRepair reply = new SecureApp.frmYesNoRepair(MsgBuild.ToString());
                    DialogResult result1 = reply.ShowDialog();
                    return 1;
                }
                if (exported)
                {
                    StringBuilder MsgBuild = new StringBuilder();
                    MsgBuild.AppendLine("Licens information är ändrad eller saknas för " + GblVal.vvscaption +".");
                    MsgBuild.AppendLine("Stäng ner CAD programmet");
                    MsgBuild.AppendLine("Starta " + GblVal.vvscaption + " Verktyg.");
                    MsgBuild.AppendLine("");                    
                    MsgBuild.AppendLine("Klicka tredje alternativet. Reparation! Applikationen återinstalleras i sin helhet.");                    
                    MsgBuild.AppendLine("");
                    MsgBuild.AppendLine("Starta " + GblVal.vvscaption);
                    MsgBuild.AppendLine("");
                    MsgBuild.AppendLine("Avhjälper inte detta felet kontakta Support@vendor.example");
                    MsgBuild.AppendLine("");
                    MsgBuild.AppendLine("Error Code: R101");
                    
                    SecureApp.frmYesNoRepair reply = new SecureApp.frmYesNoRepair(MsgBuild.ToString());
                    DialogResult result1 = reply.ShowDialog();
                    return 1;

                }
            }

            // Reaching this line means netfound is false, which requires cadreg to be non-null, so
            // the dereferences below cannot hit a null object.
            GblVal.IxdeRoReg = cadreg;
            bool val = true;

            // The final verdict comes from Secure.Algorithm on the stored password; the .sys and
            // config writes below run whatever it returns.
            val = secure.Algorithm(secure.GetPassword(abc), abc);
            GblVal.AppendLog("Validation completed");
            GblVal.IxdeRoReg.WindowsUserName = Environment.UserDomainName + "\\" + Environment.UserName;
            GblVal.SerialiseObject<IxdeRoRegistry>(GblVal.IxdeRoReg, sysfilename);
            GblVal.AppendLog("SerialiseObject completed");
            // Saves DaysLeft and Use from the object back to LT.config. A failure here is only
            // logged and does not change the verdict.
            try
            {
                doc.Load(iutility.GblVal.AppPath + "\\" + @"\" + GblVal.vvsfilename + "LT.config");
                lis = doc.GetElementsByTagName("add");

                XmlNode node = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "daysleft").FirstOrDefault();
                if (node != null)
                    node.Attributes["value"].Value = GblVal.IxdeRoReg.DaysLeft;

                XmlNode node1 = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "use").FirstOrDefault();
                if (node1 != null)
                    node1.Attributes["value"].Value = GblVal.IxdeRoReg.Use;

                doc.Save(iutility.GblVal.AppPath + "\\" + @"\" + GblVal.vvsfilename + "LT.config");
            }
            catch (Exception ex)
            {
                GblVal.AppendLog("Error in save config file " + ex.Message + " " + ex.StackTrace);
            }


            if (val)
            {
                        // support is always true, so the success path logs and leaves retcode at
                        // 0.
                        try
                        {
                             bool support = true;
                            if (support)
                            {
                                GblVal.AppendLog("Validateion success! and DLLWraper.AddSupportPath() success");
                            }
                            else
                            {
                                GblVal.AppendLog("Validateion success! and DLLWraper.AddSupportPath() failed");
                                return 1;
                            }
                        }
                        catch (Exception ex)
                        {
                            GblVal.AppendLog("Validateion success! and DLLWraper.AddSupportPath() failed " + ex.Message + " " + ex.StackTrace);
                        }
                        retcode = 0;
            }
            else
                retcode = 1;
            return retcode;

        }

        /// <summary>
        /// Reads the license length from the generated LTCls.dll: the first public field of the
        /// class whose name starts with ValidateClassName, taken as a string. It returns null when
        /// the dll is absent, and "30" when anything throws, such as no matching class, several
        /// matches or a non-string field.
        /// </summary>
        public static string GetTotalDaysFromDll()
        {
            string today;
            try
            {
                Assembly DLLAssembly = GetAssembly();
                               
                if (DLLAssembly == null)
                    return null;

                string ValidateClassName = "IxdeRo.IxdeRoCls";
                var cls = DLLAssembly.GetTypes().AsEnumerable().Where(t => t.IsClass == true && t.FullName.ToLower().StartsWith(ValidateClassName.ToLower())).SingleOrDefault();
                Type RegDetails = cls;
                var fldsinfo = RegDetails.GetFields();
                var val = fldsinfo[0].GetValue(null);
                string nnullv1 = val as string;
                today = nnullv1;
            }
            catch (Exception ex)
            {
                GblVal.AppendLog(ex.Message + " " + ex.StackTrace);
                today = "30";
            }

            return today;
        }

        /// <summary>
        /// Same lookup as GetTotalDaysFromDll, but it takes the second public field as an int[] and
        /// turns it into strings. It returns null when the dll is absent and an empty array on any
        /// exception.
        /// </summary>
        public static string[] GetSubscriptionsFromDll()
        {
            string[] today;
            try
            {
                Assembly DLLAssembly = GetAssembly();

                if (DLLAssembly == null)
                    return null;

                string ValidateClassName = "IxdeRo.IxdeRoCls";
                var cls = DLLAssembly.GetTypes().AsEnumerable().Where(t => t.IsClass == true && t.FullName.ToLower().StartsWith(ValidateClassName.ToLower())).SingleOrDefault();
                Type RegDetails = cls;
                var fldsinfo = RegDetails.GetFields();
                var val = fldsinfo[1].GetValue(null);
                int[] nnullv1 = val as int[];
                today = nnullv1.Select(v => v.ToString()).ToArray();
            }
            catch (Exception ex)
            {
                GblVal.AppendLog(ex.Message + " " + ex.StackTrace);
                today = new string[0];
            }

            return today;
        }

        /// <summary>
        /// Loads LTCls.dll from bytes instead of by path. A byte-array load keeps no handle open on
        /// the file, so GenerateTotalDays can overwrite the dll later in the same process. Each
        /// call loads a new copy into the current domain, so the field read is always the value on
        /// disk at that moment.
        /// </summary>
        private static Assembly GetAssembly()
        {
            AppDomainSetup domaininfo = new AppDomainSetup();
            domaininfo.ShadowCopyFiles = "true";
            System.AppDomain.CurrentDomain.SetShadowCopyFiles();
            AppDomain domain = AppDomain.CurrentDomain;
            string filepath = iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + "LTCls.dll";
            var assembly = Assembly.GetExecutingAssembly();
            if (File.Exists(filepath))
            {
                byte[] data = loadFile(filepath);

                Assembly DLLAssembly = domain.Load(data);
                return DLLAssembly;
            }
            else
                return null;
        }

        /// <summary>
        /// Reads the whole file into memory. The length is cast to int, so the file must be under 2
        /// GB.
        /// </summary>
        public static byte[] loadFile(string filename)
        {
            FileStream fs = new FileStream(filename, FileMode.Open);
            byte[] buffer = new byte[(int)fs.Length];
            fs.Read(buffer, 0, buffer.Length);
            fs.Close();
            fs = null;
            return buffer;
        }
        /// <summary>
        /// Compiles a one-class assembly with a single static string field TotalDays to LTCls.dll
        /// in AppPath, overwriting it; GetTotalDaysFromDll reads that field back. Backslashes are
        /// doubled before quotes are escaped, so "a\"b" stays one literal: a"b becomes a\"b, not
        /// a\\"b. Null becomes an empty string. Compile errors are gathered into an
        /// InvalidOperationException.
        /// </summary>
        public static void GenerateTotalDays(string totaldays)
        {
            string safetotaldays = (totaldays ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"");
            string code = @"using System;namespace IxdeRo{public static class IxdeRoCls{     public static string TotalDays = """ + safetotaldays + @""";}}";
            Microsoft.CSharp.CSharpCodeProvider c = new Microsoft.CSharp.CSharpCodeProvider();
            System.CodeDom.Compiler.CompilerParameters cp = new System.CodeDom.Compiler.CompilerParameters();
            cp.GenerateInMemory = false;
            cp.GenerateExecutable = false;
            cp.OutputAssembly = iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + "LTCls.dll";
            System.CodeDom.Compiler.CompilerResults cr = c.CompileAssemblyFromSource(cp, code);
            if (cr.Errors.HasErrors)
            {
                StringBuilder sb = new StringBuilder();
                foreach (System.CodeDom.Compiler.CompilerError err in cr.Errors)
                    sb.AppendLine(string.Format("Error ({0}): {1}", err.ErrorNumber, err.ErrorText));

                throw new InvalidOperationException(sb.ToString());
            }
        }

        /// <summary>
        /// Shows the date-interrupt dialog after a clock rollback. On Yes it starts the
        /// registration executable from the folder named in the .in file. Both paths return false,
        /// so the caller returns 1.
        /// </summary>
        private static bool showJANE()
        {
            FileInfo finfo = new FileInfo(iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + "LT.cuix");
            DialogResult result1 = DialogResult.No;

            using (FrmDateInterrupt f1 = new FrmDateInterrupt())
            {
                result1 = f1.ShowDialog();
            }

            if (result1 == DialogResult.Yes)
            {
                Process.Start(GetCADInstalledPath() + "\\IxdeRoRegisterVVS.exe");
                return false;
            }


            return false;
        }
        /// <summary>
        /// Returns the text before the first '$' on the first line of the .in file, trimmed. A line
        /// "C:\Folder$xyz" gives "C:\Folder", and an empty file gives an empty string. A missing
        /// file throws from the StreamReader constructor, not inside the loop.
        /// </summary>
        public static string GetCADInstalledPath()
        {
           
            using (StreamReader sr = new StreamReader(iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + ".in"))
            {
                String line;

                while ((line = sr.ReadLine()) != null)
                {
                    try
                    {
                        string prerequisitefile = line.Trim().Split('$')[0];
                        return prerequisitefile;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error : " + ex.Message, GblVal.productname, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return string.Empty;
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Trial-period check. Today is set to midnight by formatting then parsing "dd-MM-yyyy",
        /// and whole days are counted since the decrypted Install and Use dates. Use is then
        /// overwritten with today before any result is decided, so each call moves the last-use
        /// mark forward. A future Use or Install date returns "Error". With TotalTrialDays 30 and
        /// Install 10 days ago it returns "20"; at 31 days it returns "Expired". Decrypted text not
        /// in dd-MM-yyyy throws FormatException.
        /// </summary>
        private static string dayDifPutPresent(string regPath)
        {
            DateTime nowdate = DateTime.Now;
            string nowday = nowdate.ToString("dd-MM-yyyy");
            DateTime nowdt = DateTime.ParseExact(nowday, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);

            RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser;
            regKey = regKey.CreateSubKey(regPath);
            string textdt = (string)regKey.GetValue("Install");
            DateTime storeddt = DateTime.ParseExact(GblVal.Dycrypt(textdt), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            TimeSpan t = nowdt.Subtract(storeddt);
            int diff = ((int)t.TotalDays);
            string textdt1 = (string)regKey.GetValue("Use");
            DateTime storeddt2 = DateTime.ParseExact(GblVal.Dycrypt(textdt1), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            TimeSpan t1 = nowdt.Subtract(storeddt2);
            int diff1 = ((int)t1.TotalDays);
            regKey.SetValue("Use", GblVal.Encrypt(nowday));
            if (GblVal.IxdeRoReg != null)
                GblVal.IxdeRoReg.Use = GblVal.Encrypt(nowday);

            // Dereferences GblVal.IxdeRoReg with no null check; the only caller enters only when
            // that object is loaded. An empty TotalTrialDays is replaced with "30" on the object.
            if ((GblVal.IxdeRoReg.TotalTrialDays == null) || GblVal.IxdeRoReg.TotalTrialDays == string.Empty)
            {
                GblVal.IxdeRoReg.TotalTrialDays = "30";
            }
            int expdays = Convert.ToInt32(GblVal.IxdeRoReg.TotalTrialDays);

            if (diff1 < 0)
                return "Error";
            if (diff < 0)
                return "Error";
            else if ((diff >= 0 && diff <= expdays))
                return Convert.ToString(expdays - diff);
            else
                return "Expired";
        }

        /// <summary>
        /// Value of LT.config's "exported" key, lowercased. A missing key throws
        /// NullReferenceException, which ValidateLicense catches.
        /// </summary>
        private static string getEnvIsExported()
        {
            XmlNodeList lis = GblVal.RegConfiguration.GetElementsByTagName("add");
            XmlNode node = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "exported").FirstOrDefault();
            return node.Attributes["value"].Value.ToLower();
        }

        /// <summary>
        /// Value of LT.config's "password" key, lowercased; a missing key throws
        /// NullReferenceException.
        /// </summary>
        private static string getEnvPassword()
        {
            XmlNodeList lis = GblVal.RegConfiguration.GetElementsByTagName("add");
            XmlNode node = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "password").FirstOrDefault();
            return node.Attributes["value"].Value.ToLower();
        }

        /// <summary>
        /// Use date by priority: the loaded .sys object first; without one, the HKCU value
        /// (CreateSubKey creates the key if absent); if that is missing too, LT.config's "use"
        /// value, lowercased.
        /// </summary>
        private static string getEnvUse(string abc)
        {
            if (GblVal.IxdeRoReg == null)
            {
                RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser;
                regKey = regKey.CreateSubKey(abc);
                object expDT = regKey.GetValue("Use");

                if (expDT == null)
                {
                    XmlNodeList lis = GblVal.RegConfiguration.GetElementsByTagName("add");
                    XmlNode node = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "use").FirstOrDefault();
                    return node.Attributes["value"].Value.ToLower();
                }
                else
                {
                    return (string)expDT;
                }
            }
            else
            {
                return GblVal.IxdeRoReg.Use;
            }
        }

        /// <summary>
        /// Install date by the same priority as getEnvUse: .sys object, then HKCU, then LT.config's
        /// "install" value, lowercased.
        /// </summary>
        private static string getEnvInstall(string abc)
        {
            if (GblVal.IxdeRoReg == null)
            {
                RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser;
                regKey = regKey.CreateSubKey(abc);
                object expDT = regKey.GetValue("Install");

                if (expDT == null)
                {
                    XmlNodeList lis = GblVal.RegConfiguration.GetElementsByTagName("add");
                    XmlNode node = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "install").FirstOrDefault();
                    return node.Attributes["value"].Value.ToLower();

                }
                else
                {
                    return (string)expDT;
                }
            }
            else
            {
                return GblVal.IxdeRoReg.Install;
            }
        }
        /// <summary>
        /// True only when LT.config's "registered" value equals "true" in any case; the parameter
        /// is not read.
        /// </summary>
        private static bool getEnvRegistered(string regpath)
        {
            XmlNodeList lis = GblVal.RegConfiguration.GetElementsByTagName("add");
            XmlNode node = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "registered").FirstOrDefault();
            return node.Attributes["value"].Value.ToLower() == "true";

        }

        /// <summary>
        /// Decides whether an online license check is due and, if so, stamps LicenseCheckedDate
        /// with today as lowercase dd-MMM-yyyy. It returns true on the first run, when the date
        /// check errors, when the license is over 30 days past expiry, or when enough days have
        /// passed while fewer than 30 days remain. The wait is 10 days normally and 1 day once
        /// expired. With today = -5, -5+30 = 25 is not negative, so the wait is 1 day and true
        /// follows after a day; with today = 15 the wait is 10 days; with today = 35, false every
        /// time.
        /// </summary>
        public static bool CheckLicense10Days()
        {
            RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser;
            regKey = regKey.CreateSubKey(abc);
            object day1 = regKey.GetValue("LicenseCheckedDate");
            if (day1 != null)
            {
                string storeddtstr = (string)regKey.GetValue("LicenseCheckedDate");
                // The stored date is parsed with the current culture, so month abbreviations must
                // match the culture that wrote them.
                DateTime storeddt = DateTime.ParseExact(storeddtstr, "dd-MMM-yyyy", System.Globalization.CultureInfo.CurrentCulture);

                DateTime now = DateTime.ParseExact(DateTime.Now.ToString("dd-MM-yyyy"), "dd-MM-yyyy", System.Globalization.CultureInfo.CurrentCulture);
                TimeSpan t = now.Subtract(storeddt);
                int days = ((int)t.TotalDays);

                // This call also moves the HKCU and object Use date to today.
                string today = dayDifPutPresent();
                if (today.ToLower() == "error")
                {
                    regKey.SetValue("LicenseCheckedDate", DateTime.Now.ToString("dd-MMM-yyyy").ToLower());
                    return true;
                }
                int days1 = 10;
                if (Convert.ToInt32(today) < 0)
                {
                    if ((Convert.ToInt32(today) + 30) < 0)
                    {
                        regKey.SetValue("LicenseCheckedDate", DateTime.Now.ToString("dd-MMM-yyyy").ToLower());
                        return true;
                    }
                    days1 = 1;
                }
                else
                {
                    days1 = 10;
                }
                if (days >= days1 && Convert.ToInt32(today) < 30)
                {
                    regKey.SetValue("LicenseCheckedDate", DateTime.Now.ToString("dd-MMM-yyyy").ToLower());
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                regKey.SetValue("LicenseCheckedDate", DateTime.Now.ToString("dd-MMM-yyyy").ToLower());
                return true;
            }


        }
        /// <summary>
        /// Days left for a registered license: TotalDays minus whole days since RegisteredDate,
        /// either taken from the .sys object or, when empty, from HKCU. Unlike the trial version it
        /// returns a negative count after expiry instead of "Expired": TotalDays 365 with 370 days
        /// elapsed gives "-5". A future Use or RegisteredDate returns "Error". Use is set to today
        /// in HKCU and in the object before that test.
        /// </summary>
        public static string dayDifPutPresent()
        {
            DateTime nowdate = DateTime.Now;
            string nowday = nowdate.ToString("dd-MM-yyyy");
            GblVal.AppendLog("string today = " + nowday);
            DateTime nowdt = DateTime.ParseExact(nowday, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);

            RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser;
            regKey = regKey.CreateSubKey(abc);
            if ((GblVal.IxdeRoReg.RegisteredDate == null) || (GblVal.IxdeRoReg.RegisteredDate == string.Empty))
            {
                GblVal.IxdeRoReg.RegisteredDate = (string)regKey.GetValue("RegisteredDate");
            }
            string textdt = GblVal.IxdeRoReg.RegisteredDate;
            GblVal.AppendLog("string Install = " + textdt);
            DateTime storeddt = DateTime.ParseExact(GblVal.Dycrypt(textdt), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            TimeSpan t = nowdt.Subtract(storeddt);
            int diff = ((int)t.TotalDays);
            string textdt1 = (string)regKey.GetValue("Use");
            GblVal.AppendLog("string Use = " + textdt1);
            DateTime storeddt2 = DateTime.ParseExact(GblVal.Dycrypt(textdt1), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            TimeSpan t1 = nowdt.Subtract(storeddt2);
            int diff1 = ((int)t1.TotalDays);
            regKey.SetValue("Use", GblVal.Encrypt(nowday));
            GblVal.IxdeRoReg.Use = GblVal.Encrypt(nowday);
            // Reads Use back after writing only to log both copies.
            textdt1 = (string)regKey.GetValue("Use");
            GblVal.AppendLog("after save use value in registry = " + textdt1 + ", value in sysfile = " + GblVal.IxdeRoReg.Use);
            if ((GblVal.IxdeRoReg.TotalDays == null) || GblVal.IxdeRoReg.TotalDays == string.Empty)
            {
                GblVal.IxdeRoReg.TotalDays = (string)regKey.GetValue("TotalDays");
            }
            // TotalDays must hold an integer; null converts to 0, so an empty value makes every
            // elapsed day count as expired.
            int expdays = Convert.ToInt32(GblVal.IxdeRoReg.TotalDays);

            if (diff1 < 0)
                return "Error";
            if (diff < 0)
                return "Error";
            else if ((diff >= 0 && diff <= expdays))
                return Convert.ToString(expdays - diff);
            else
                return Convert.ToString(expdays - diff);
        }





        /// <summary>
        /// Copies license fields from LT.config (RegConfiguration) into the loaded registration
        /// object, refreshes the license length for registered copies, then writes the object to
        /// HKCU. Every listed key must exist in LT.config, or a NullReferenceException is thrown.
        /// Install, Use and Expired are taken from the config only when the object's value is null;
        /// the other fields, RegisteredDate and TotalDays included, are always overwritten.
        /// Requires GblVal.IxdeRoReg to be non-null.
        /// </summary>
        private static void CopySysFileToReg(string abc)
        {

            XmlNodeList lis = GblVal.RegConfiguration.GetElementsByTagName("add");
            XmlNode node = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "registered").FirstOrDefault();
            GblVal.IxdeRoReg.Registered = node.Attributes["value"].Value;
            XmlNode node1 = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "password").FirstOrDefault();
            GblVal.IxdeRoReg.Password = node1.Attributes["value"].Value;
            XmlNode node2 = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "username").FirstOrDefault();
            GblVal.IxdeRoReg.UserName = node2.Attributes["value"].Value;
            XmlNode node3 = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "serialkey").FirstOrDefault();
            GblVal.IxdeRoReg.SerialKey = node3.Attributes["value"].Value;
            XmlNode node4 = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "email").FirstOrDefault();
            GblVal.IxdeRoReg.Email = node4.Attributes["value"].Value;
            XmlNode node5 = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "phone").FirstOrDefault();
            GblVal.IxdeRoReg.Phone = node5.Attributes["value"].Value;
            XmlNode node6 = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "address").FirstOrDefault();
            GblVal.IxdeRoReg.Address = node6.Attributes["value"].Value;
            XmlNode node7 = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "cadprogram").FirstOrDefault();
            GblVal.IxdeRoReg.CADProgram = node7.Attributes["value"].Value;
            XmlNode node8 = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "companyname").FirstOrDefault();
            GblVal.IxdeRoReg.CompanyName = node8.Attributes["value"].Value;
            XmlNode node9 = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "install").FirstOrDefault();
            if (GblVal.IxdeRoReg.Install == null)
                GblVal.IxdeRoReg.Install = node9.Attributes["value"].Value;
            XmlNode node10 = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "use").FirstOrDefault();
            if (GblVal.IxdeRoReg.Use == null)
                GblVal.IxdeRoReg.Use = node10.Attributes["value"].Value;
            XmlNode node12 = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "expired").FirstOrDefault();
            if (GblVal.IxdeRoReg.Expired == null)
                GblVal.IxdeRoReg.Expired = node12.Attributes["value"].Value;

            XmlNode registerdateNode = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "registereddate").FirstOrDefault();
            GblVal.IxdeRoReg.RegisteredDate = registerdateNode.Attributes["value"].Value;

            XmlNode totaldaysNode = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "totaldays").FirstOrDefault();
            // Kept so that a null TotalDays from the config can fall back to the value the object
            // had before this copy.
            string oldtotaldays = GblVal.IxdeRoReg.TotalDays;
            GblVal.IxdeRoReg.TotalDays = totaldaysNode.Attributes["value"].Value;



            if (GblVal.IxdeRoReg.Registered.ToLower() == "true")
            {
                GetLicenseBL licence = new GetLicenseBL();


                string totaldays = "30";
                // Online refresh: with a network and a due check, a missing address opens the
                // address form and keeps the current value; otherwise the server's total days are
                // fetched and compiled into LTCls.dll, and subscriptions are updated. When the
                // count changed, the new expiry shown is RegisteredDate plus that many days, in
                // yyyy-MM-dd form; 365 days after a given registered date gives that date one year
                // later.
                if (licence.IsNetworkAvailable())
                {
                    if (CheckLicense10Days())
                    {
                        if (!licence.IsAddressAvailable())
                        {
                            frmIsAddress f = new frmIsAddress();
                            f.ShowDialog();
                            totaldays = GblVal.IxdeRoReg.TotalDays;
                        }
                        else
                        {
                            GblVal.AppendLog("license checking");
                            totaldays = licence.gettotaldays(GblVal.IxdeRoReg.SerialKey);
                            bool updatelicense = false;
                            if (GblVal.IxdeRoReg.TotalDays != totaldays)
                            {
                                updatelicense = true;
                            }
                            GenerateTotalDays(totaldays);
                            GblVal.updateSubscriptions(GblVal.IxdeRoReg.SerialKey);
                            if (updatelicense)
                            {
                                string regd = GblVal.IxdeRoReg.RegisteredDate;
                                GblVal.ExpiryDate = DateTime.ParseExact(GblVal.Dycrypt(regd), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture).AddDays(Convert.ToDouble(totaldays)).ToString("yyyy-MM-dd");
                                // The throwaway TopMost owner form keeps the message above the CAD
                                // window.
                                DialogResult msgbox =
                                MessageBox.Show(new Form { TopMost = true }, "Licensens giltighetstid har uppdaterats.\n" +
                                    "Nytt Exp. Datum : " + GblVal.ExpiryDate,
                                            GblVal.vvscaption + " Förläng licenstid", MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                            }
                        }
                    }
                    else
                    {
                        GblVal.AppendLog("license checking false");
                        totaldays = GblVal.IxdeRoReg.TotalDays;
                        // With no check due, or no network, a null TotalDays from the config is
                        // replaced by the earlier object value, and the dll is regenerated with
                        // it.
                        if (totaldays == null && oldtotaldays != null && oldtotaldays != string.Empty)
                        {
                            GenerateTotalDays(oldtotaldays);
                            totaldays = oldtotaldays;
                        }
                    }
                }
                else
                {
                    totaldays = GblVal.IxdeRoReg.TotalDays;
                    if (totaldays == null && oldtotaldays != null && oldtotaldays != string.Empty)
                    {
                        GenerateTotalDays(oldtotaldays);
                        totaldays = oldtotaldays;
                    }
                }

                // Only a changed count is written back to the object, to RegConfiguration and to
                // LT.config on disk.
                if (totaldays != GblVal.IxdeRoReg.TotalDays)
                {
                    GblVal.IxdeRoReg.TotalDays = totaldays;
                    totaldaysNode.Attributes["value"].Value = GblVal.IxdeRoReg.TotalDays;


                    GblVal.RegConfiguration.Save(iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + "LT.config");
                }
            }
            
            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(abc);

            // Registry SetValue throws ArgumentNullException on null values, so every field
            // written unconditionally must be non-null by now. Black is written only when it is
            // exactly "true", and DaysLeft only when non-null.
            regKey.SetValue("Address", GblVal.IxdeRoReg.Address);
            if (GblVal.IxdeRoReg.Black == "true")
                regKey.SetValue("Black", GblVal.IxdeRoReg.Black);
            regKey.SetValue("CADProgram", GblVal.IxdeRoReg.CADProgram);
            regKey.SetValue("CompanyName", GblVal.IxdeRoReg.CompanyName);
            if (GblVal.IxdeRoReg.DaysLeft != null)
                regKey.SetValue("DaysLeft", GblVal.IxdeRoReg.DaysLeft);
            regKey.SetValue("Email", GblVal.IxdeRoReg.Email);
            regKey.SetValue("Install", GblVal.IxdeRoReg.Install);
            regKey.SetValue("Password", GblVal.IxdeRoReg.Password);
            regKey.SetValue("Phone", GblVal.IxdeRoReg.Phone);
            regKey.SetValue("Registered", GblVal.IxdeRoReg.Registered);
            regKey.SetValue("SerialKey", GblVal.IxdeRoReg.SerialKey);
            regKey.SetValue("Use", GblVal.IxdeRoReg.Use);

            regKey.SetValue("UserName", GblVal.IxdeRoReg.UserName);
            regKey.SetValue("RegisteredDate", GblVal.IxdeRoReg.RegisteredDate);
            regKey.SetValue("TotalDays", GblVal.IxdeRoReg.TotalDays);
            regKey.SetValue("Expired", GblVal.IxdeRoReg.Expired);

        }


        /// <summary>
        /// Reloads the shared settings, then has the host wrapper load the text style list before
        /// SetEnviroments applies the default environment values.
        /// </summary>
        public static void SetDefaultSettings()
        {
            FileInfo finfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
            GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(finfo.FullName);
            GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
            iutility.GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
            GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;
            GblVal.acadexe = GblVal.LocalConfiguration.AppSettings.Settings["acadexe"].Value;
            iutility.GblVal.acadexe = GblVal.acadexe;
            iutility.GblVal.ParentModuleName = GblVal.ParentModuleName;
            DLLWraper.GetTextStyleList();
            SetDefaultSettingsBL.SetEnviroments();
        }


        /// <summary>
        /// Stores the tab index, brand and class filter in GblVal for the main form, then runs the
        /// normal startup.
        /// </summary>
        public static void RunUI(int maintindex,string brand,string klass)
        {
            GblVal.MainTabIndex = maintindex;
            GblVal.brand = brand;
            GblVal.klass = klass;
            RunUI();
        }


        /// <summary>
        /// Starts the main UI. Null brand and klass become empty strings. Exception handlers are
        /// hooked for the duration, settings are reloaded, and the process exits when the .in,
        /// LT.config or UI.exe.config file is missing. The main form opens only when
        /// ValidateLicense returns 0; otherwise the splash slider is marked done and its thread
        /// aborted. Errors end in a message box and are never rethrown.
        /// </summary>
        public static void RunUI()
        {
            if (GblVal.brand == null)
                GblVal.brand = string.Empty;

            if (GblVal.klass == null)
                GblVal.klass = string.Empty;
            try
            {
                FileInfo finfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
              
                // These Application setup calls throw once a window exists in the process, which
                // is likely inside a host that has already shown UI, so failures are ignored.
                try
                {
                    Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                }
                catch
                {
                }

                Application.ThreadException += ThreadExceptionHandler;
                AppDomain.CurrentDomain.UnhandledException += DomainExceptionHandler;
                GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(finfo.FullName);
                GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
                iutility.GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
                GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;
                GblVal.acadexe = GblVal.LocalConfiguration.AppSettings.Settings["acadexe"].Value;
                FileInfo serialNoFile = new FileInfo(iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + ".in");
                if (!serialNoFile.Exists)
                {
                    frmAlertWPF imagealert = new frmAlertWPF();
                    imagealert.frmAlert(serialNoFile.FullName + " fil är raderad.");
                    imagealert.ShowDialog();
                    System.Environment.Exit(0);
                }
                serialNoFile = new FileInfo(iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + "LT.config");
                if (!serialNoFile.Exists)
                {
                    frmAlertWPF imagealert = new frmAlertWPF();
                    imagealert.frmAlert(serialNoFile.FullName + " fil är raderad.");
                    imagealert.ShowDialog();
                    System.Environment.Exit(0);
                }
                string configFilePath = iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + "UI.exe.config";
                if (!File.Exists(configFilePath))
                {
                    frmAlertWPF imagealert = new frmAlertWPF();
                    imagealert.frmAlert(new FileInfo(configFilePath).FullName + " fil är raderad.");
                    imagealert.ShowDialog();
                    System.Environment.Exit(0);
                }
                GblVal.acadltregkey = GblVal.GetRegisterKey();
                iutility.GblVal.acadexe = GblVal.acadexe;
                iutility.GblVal.ParentModuleName = GblVal.ParentModuleName;
                System.Text.StringBuilder mainformstartpos = new System.Text.StringBuilder();
                // The host variable VFROMPOPUP chooses placement: "0" centers the form, "1" uses
                // the saved mainformx/mainformy values from UI.exe.config, and any other value
                // centers it as well. Both keys must exist and hold integers for "1", or the
                // exception handlers below report it.
                DLLWraper.InvokeacedGetEnv("VFROMPOPUP", mainformstartpos);
                if (ValidateLicense() == 0)
                {
                    using (frmMain f = new frmMain())
                    {
                        if (mainformstartpos.ToString() == "0")
                        {
                            f.StartPosition = FormStartPosition.CenterScreen;
                        }
                        else if (mainformstartpos.ToString() == "1")
                        {
                            configFilePath = iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + "UI.exe.config";
                            XmlDocument doc = new XmlDocument();
                            doc.Load(configFilePath);
                            XmlNodeList lis = doc.GetElementsByTagName("add");
                            XmlNode node = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "mainformy").FirstOrDefault();

                            string formystr = node.Attributes["value"].Value;
                            XmlNode node1 = lis.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "mainformx").FirstOrDefault();
                            string formxstr = node1.Attributes["value"].Value;
                            f.StartPosition = FormStartPosition.Manual;
                            f.Location = new System.Drawing.Point(Convert.ToInt32(formxstr), Convert.ToInt32(formystr));
                        }
                        else
                        {
                            f.StartPosition = FormStartPosition.CenterScreen;
                        }
                        f.ShowDialog();
                    }
                }
                else
                {
                    GblVal.SliderCompleted = true;
                    try
                    {
                        GblVal.sliderThread.Abort();
                    }
                    catch (ThreadAbortException ex)
                    {

                    }
                }
            }

            catch (FormatException fex)
            {
                string errorMsg = DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss") + " >> " + fex.Message +
                                      Environment.NewLine + fex.StackTrace + Environment.NewLine;

                System.Windows.Forms.MessageBox.Show(errorMsg, GblVal.productname);                
            }
            catch (Exception ex)
            {
                string errorMsg = DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss") + " >> " + ex.Message +
                                      Environment.NewLine + ex.StackTrace + Environment.NewLine;

                System.Windows.Forms.MessageBox.Show(errorMsg, GblVal.productname);                
            }
            finally
            {
                // Handlers are removed in finally so repeated RunUI calls do not stack duplicate
                // handlers on the static events.
                Application.ThreadException -= ThreadExceptionHandler;
                AppDomain.CurrentDomain.UnhandledException -= DomainExceptionHandler;
            }
        }


        /// <summary>
        /// Shows a UI-thread exception with a timestamp and stack trace; returning keeps the
        /// message loop running.
        /// </summary>
        public static void ThreadExceptionHandler(object sender, ThreadExceptionEventArgs e)
        {
            string errorMsg = DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss") + " >> " + e.Exception.Message +
                                  Environment.NewLine + e.Exception.StackTrace + Environment.NewLine;

            System.Windows.Forms.MessageBox.Show(errorMsg, GblVal.productname);
        }

        /// <summary>
        /// Shows an unhandled AppDomain exception the same way. ExceptionObject is cast to
        /// Exception, so a non-Exception object would throw here.
        /// </summary>
        public static void DomainExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = (Exception)e.ExceptionObject;
            string errorMsg = DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss") + " >> " + ex.Message +
                                  Environment.NewLine + ex.StackTrace + Environment.NewLine;

            System.Windows.Forms.MessageBox.Show(errorMsg, GblVal.productname);

        }




    }
}
