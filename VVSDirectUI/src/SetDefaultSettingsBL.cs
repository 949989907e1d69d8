/*
 * Applies saved environment settings at startup. When cproperties.config is missing from AppPath
 * it does nothing. Otherwise it loads that file through iutility.Properties and builds the
 * property data with PropertiesBL. SetEnvBL then applies the main DataMap followed by each DataMap
 * held in savedata.
 */
using iutility;
using System.Collections;
using System.IO;

namespace VVSDirectUI
{
    public class SetDefaultSettingsBL
    {
        public static void SetEnviroments()
        {
            string f = iutility.GblVal.AppPath + "\\cproperties.config";
            if (!File.Exists(f))
                return;
            iutility.Properties.Load(f);
            PropertiesBL propertiesBL = new PropertiesBL();
            propertiesBL.LoadPropertyList();
            DataMap Data = propertiesBL.data;
            Hashtable HashData = propertiesBL.savedata;
            SetEnvBL SetEnv = new SetEnvBL();
            SetEnv.SetEnv(Data);

            foreach (DictionaryEntry j in HashData)
            {
                DataMap t = (DataMap)j.Value;
                SetEnv.SetEnv(t);
            }
        }
    }
}
