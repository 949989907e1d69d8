/*
 * Sends the settings held in a DataMap to the running CAD host as environment values and writes
 * them into the working copy of the settings XML. SetEnv prepares and loads that copy, then
 * SetPropertyList walks every key. A key whose text equals the value of a public static field of
 * Properties is sent through acadLT_setenv, stored in the matching VALUE field and written to the
 * XML through SaveBL. Text height, scale factor and linetype scale keys first pass through
 * dedicated helpers. Only under icad is the XML saved back to disk.
 */
using iutility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace VVSDirectUI
{
    public class SetEnvBL
    {

        public void SetEnv(DataMap data)
        {
            XmlDocument doc = new System.Xml.XmlDocument();
            // cproperties.config is the copy that gets edited; properties.config is only read
            // here, as the source of the first copy.
            FileInfo p = new FileInfo(GblVal.AppPath + "\\properties.config");
            FileInfo cp = new FileInfo(GblVal.AppPath + "\\cproperties.config");
            if (!cp.Exists)
            {
                // FileInfo.CopyTo throws if properties.config is missing, and it runs only when no
                // copy exists yet.
                p.CopyTo(cp.FullName);
            }
            doc.Load(cp.FullName);
            // The Properties instance only supplies a type for reflection; every field read or
            // written is static, so the instance carries no state of its own.
            SetPropertyList(new Properties(), data, doc);
            // Under acad or zwcad the edited document is dropped once this method returns.
            if (GblVal.ParentModuleName.ToLower().Equals("icad"))
            { doc.Save(cp.FullName); }
        }




        /// <summary>
        /// Each key gets three independent steps, each with its own catch: send to the host, fill
        /// the VALUE field, write the XML. A failure in one step shows a message and the later
        /// steps still run.
        /// </summary>
        private void SetPropertyList(Object to, DataMap data, XmlDocument xml)
        {
            Type toType = to.GetType();
            FieldInfo[] toProperties = toType.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
            FieldInfo[] envfields = toProperties.Where(field => field.Name.ToLower().EndsWith("env")).ToArray();
            // VALUE fields receive the user's entries; they are found by name from the matched ENV
            // field further down.
            FieldInfo[] values = toProperties.Where(field => field.Name.ToLower().EndsWith("value")).ToArray();
            for (int i = 0; i < data.Keys.Length; i++)
            {
                // These keys are skipped here; text font and style reach the host and the XML only
                // through SetTEXTHOJD.
                if (((data.Keys[i].ToLower() == "clrtxt") || (data.Keys[i].ToLower() == "textfont")) || (data.Keys[i].ToLower() == "vtextstyle"))
                {

                }
                else
                {
                    // The helpers run before the generic lookup, so the same key can also take the
                    // generic path if a field holds that key as its value.
                    if (data.Keys[i].ToLower() == "texthojd")
                    {
                        SetTEXTHOJD(to, data, envfields, values, xml);
                    }
                    else if (data.Keys[i].ToLower() == "vscalefactor")
                    {
                        SetBScaleFactor(to, data, envfields, values, xml);
                    }
                    else if (data.Keys[i].ToLower() == "vltscalefactor")
                    {
                        SetBLTScaleFactor(to, data, envfields, values, xml);
                    }

                    // The match is exact and case-sensitive, unlike the lowercased key tests
                    // above, and SingleOrDefault throws if two fields hold the same value. That
                    // throw is outside every try block.
                    FieldInfo toProperty = toProperties.Where(ifield => Convert.ToString(ifield.GetValue(to)) == data.Keys[i]).SingleOrDefault();
                    string envitemname = string.Empty;
                    string envname = string.Empty;
                    string realvalue = string.Empty;
                    if (toProperty != null)
                    {
                        try
                        {
                            envitemname = toProperty.Name;
                            // realvalue is the user's entry stored under the key; envname becomes
                            // the environment variable name.
                            realvalue = data.GetStrParam(Convert.ToString(toProperty.GetValue(to)));
                            envname = Convert.ToString(toProperty.GetValue(to));

                            // A key such as "LAGER5300_V" becomes "LAGER5300-V" and then "5300-V";
                            // "LAGER5303" becomes "5303".
                            if (envname.StartsWith("LAGER") == true && envname.Contains("_V") == true)
                                envname = envname.Replace("_V", "-V");

                            envname = envname.Replace("LAGER", "");
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show("Error 99 " + e.Message + " " + data.Keys[i] + " " + e.StackTrace, GblVal.productname);
                        }
                        
                        try
                        {
                            // Only acad also gets a short alias from getShortName. zwcad and icad
                            // get the full name only, and any other host gets nothing.
                            if (GblVal.ParentModuleName.ToLower().Equals("acad") == true)
                            {
                                GblVal.acadLT_setenv(envname, realvalue);
                                var shortstr = getShortName(envname);
                                if (shortstr != null)
                                {
                                    GblVal.acadLT_setenv(shortstr, realvalue);
                                }
                            }
                            else if (GblVal.ParentModuleName.ToLower().Equals("zwcad") == true)
                            {
                                GblVal.acadLT_setenv(envname, realvalue);
                            }
                            else if (GblVal.ParentModuleName.ToLower().Equals("icad") == true)
                            {
                                GblVal.acadLT_setenv(envname, realvalue);
                            }
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show("Error 124 " + e.Message + " " + data.Keys[i] + " " + e.StackTrace, GblVal.productname);
                        }

                        // The VALUE field is found by removing "ENV" (case-sensitive) and
                        // appending "value", then comparing case-insensitively. For example,
                        // COLTXTENV gives "coltxtvalue", which matches COLTXTVALUE.
                        FieldInfo valueField = values.Where(ifield => ifield.Name.ToLower().Equals(envitemname.Replace("ENV", "").ToLower() + "value")).SingleOrDefault();
                        try
                        {

                            // The rotate switches hold a bool. bool.Parse accepts "True" or
                            // "False" in any case; other text throws, and the catch below reports
                            // it.
                            if (Convert.ToString(toProperty.GetValue(to)).ToUpper() == "RADIOROTATEON" || Convert.ToString(toProperty.GetValue(to)).ToUpper() == "RADIOROTATEOFF")
                                valueField.SetValue(to, bool.Parse(realvalue));
                            else
                                valueField.SetValue(to, realvalue);
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show("Error 135 " + e.Message + " " + data.Keys[i] + " " + e.StackTrace, GblVal.productname);
                        }

                        // This runs even if the steps above failed, so the XML receives the entry
                        // from data regardless.
                        SaveBL.SetValuesInXMLDoc(xml, data, data.Keys[i]);
                    }
                }
            }
            // After the loop the host is told which module name is running, in lower case.
            try
            {
                if (GblVal.ParentModuleName.ToLower().Equals("acad") == true)
                {
                    GblVal.acadLT_setenv("ParentModuleName", GblVal.ParentModuleName.ToLower());

                }

                else if (GblVal.ParentModuleName.ToLower().Equals("zwcad") == true)
                {
                    GblVal.acadLT_setenv("ParentModuleName", GblVal.ParentModuleName.ToLower());
                }
                else if (GblVal.ParentModuleName.ToLower().Equals("icad") == true)
                {
                    GblVal.acadLT_setenv("ParentModuleName", GblVal.ParentModuleName.ToLower());
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error 154 " + e.Message + " " + e.StackTrace, GblVal.productname);
            }
        }


        /// <summary>
        /// Only the first matching substring in the listed order is replaced, and every occurrence
        /// of it is replaced; "SysName3" gives "SN3". It returns null when nothing matches, and the
        /// caller then sets no alias.
        /// </summary>
        string getShortName(string longkey)
        {
            string ret;
            if (longkey.Contains("SysName") == true)
                ret = longkey.Replace("SysName", "SN");
            else if (longkey.Contains("SysColC") == true)
                ret = longkey.Replace("SysColC", "SCC");
            else if (longkey.Contains("LayCol") == true)
                ret = longkey.Replace("LayCol", "LC");
            else if (longkey.Contains("LayLT") == true)
                ret = longkey.Replace("LayLT", "LLT");
            else if (longkey.Contains("SysCol") == true)
                ret = longkey.Replace("SysCol", "SC");
            else
                ret = null;

            return ret;
        }

        /// <summary>
        /// The linetype scale entry is sent unchanged under any of the three hosts. It is stored in
        /// VLTSCALEFACTORVALUE for every host.
        /// </summary>
        private void SetBLTScaleFactor(Object to, DataMap data, FieldInfo[] fields, FieldInfo[] values, XmlDocument xml)
        {
            string vltscale = data.GetStrParam("VLTSCALEFACTOR");

            if (GblVal.ParentModuleName.ToLower().Equals("acad") == true)
            {
                GblVal.acadLT_setenv("VLTSCALEFACTOR", vltscale);
            }
            else if (GblVal.ParentModuleName.ToLower().Equals("zwcad") == true)
            {
                GblVal.acadLT_setenv("VLTSCALEFACTOR", vltscale);
            }
            else if (GblVal.ParentModuleName.ToLower().Equals("icad") == true)
            {
                GblVal.acadLT_setenv("VLTSCALEFACTOR", vltscale);
            }
            iutility.Properties.VLTSCALEFACTORVALUE = vltscale;
        }


        /// <summary>
        /// The two attribute variables are set before the scale factor and for any host. The
        /// vdialogruta flag wins: vdialogruta true gives 1/1, only vkommandorad true gives 0/1, and
        /// neither gives 0/0.
        /// </summary>
        private void SetBScaleFactor(object to, DataMap data, FieldInfo[] fields, FieldInfo[] values, XmlDocument xml)
        {
            if (data["vdialogruta"].ToString().ToLower() == "true")
            {
                GblVal.acadLT_setenv("VDATTDIA", "1");
                GblVal.acadLT_setenv("VDATTREQ", "1");
            }
            else if (data["vkommandorad"].ToString().ToLower() == "true")
            {
                GblVal.acadLT_setenv("VDATTDIA", "0");
                GblVal.acadLT_setenv("VDATTREQ", "1");
            }
            else
            {
                GblVal.acadLT_setenv("VDATTDIA", "0");
                GblVal.acadLT_setenv("VDATTREQ", "0");
            }


            string vscale = data.GetStrParam("VSCALEFACTOR");

            if (GblVal.ParentModuleName.ToLower().Equals("acad") == true)
            {
                GblVal.acadLT_setenv("VSCALEFACTOR", vscale);
            }
            else if (GblVal.ParentModuleName.ToLower().Equals("zwcad") == true)
            {
                GblVal.acadLT_setenv("VSCALEFACTOR", vscale);
            }
            else if (GblVal.ParentModuleName.ToLower().Equals("icad") == true)
            {
                GblVal.acadLT_setenv("VSCALEFACTOR", vscale);
            }
            // This is stored whatever the host, like the linetype scale.
            iutility.Properties.VSCALEFACTORVALUE = vscale;
        }

        /// <summary>
        /// VTEXTSTYLEVALUE is stored even when sending to the host fails and the message is shown.
        /// </summary>
        private void SetTextStyle(object to, DataMap data, FieldInfo[] fields, FieldInfo[] values, XmlDocument xml)
        {
            string vtext = data.GetStrParam("VTEXTSTYLE");
            try
            {
                if (GblVal.ParentModuleName.ToLower().Equals("acad") == true)
                {
                    GblVal.acadLT_setenv("VTEXTSTYLE", vtext);
                }
                else if (GblVal.ParentModuleName.ToLower().Equals("zwcad") == true)
                {
                    GblVal.acadLT_setenv("VTEXTSTYLE", vtext);
                }
                else if (GblVal.ParentModuleName.ToLower().Equals("icad") == true)
                {
                    GblVal.acadLT_setenv("VTEXTSTYLE", vtext);
                }
            }
            catch (Exception e)
            { MessageBox.Show("error setting TEXTSTYLE " + e.Message, GblVal.productname); }

            iutility.Properties.VTEXTSTYLEVALUE = vtext;
        }

        /// <summary>
        /// The chosen text height is a key into the list from DLLWraper.GetTexHeightList, and the
        /// looked-up entry becomes HDTEXTVALUE. Only acad receives these values as environment
        /// values. For every host, the ENV-named entries are copied back into data so that SaveBL
        /// can write them.
        /// </summary>
        private void SetTEXTHOJD(object to, DataMap data, FieldInfo[] fields, FieldInfo[] values, XmlDocument xml)
        {
            string texthd = data.GetStrParam("TEXTHOJD");
            DataMap p = DLLWraper.GetTexHeightList();

            iutility.Properties.HDTEXTVALUE = p[texthd].ToString();
            if (GblVal.ParentModuleName.ToLower().Equals("acad") == true)
            {
                // COLTXTVALUE is not assigned in this method, so the host and the XML get whatever
                // that static field already holds.
                GblVal.acadLT_setenv(Properties.COLTXTENV, iutility.Properties.COLTXTVALUE);
                GblVal.acadLT_setenv(Properties.HDTEXTENV, iutility.Properties.HDTEXTVALUE);
                GblVal.acadLT_setenv(Properties.TEXTHOJDENV, texthd);
                GblVal.acadLT_setenv("TEXTFONT", data.GetStrParam("TEXTFONT"));
            }

            iutility.Properties.TEXTHOJDVALUE = texthd;
            data[Properties.COLTXTENV] = iutility.Properties.COLTXTVALUE;
            data[Properties.HDTEXTENV] = iutility.Properties.HDTEXTVALUE;
            data[Properties.TEXTHOJDENV] = iutility.Properties.TEXTHOJDVALUE;
            SaveBL.SetValuesInXMLDoc(xml, data, Properties.COLTXTENV);
            SaveBL.SetValuesInXMLDoc(xml, data, Properties.HDTEXTENV);
            SaveBL.SetValuesInXMLDoc(xml, data, Properties.TEXTHOJDENV);
            // Both scale entries are written from data here as well, so the XML also receives them
            // through this path.
            SaveBL.SetValuesInXMLDoc(xml, data, Properties.VSCALEFACTORENV);
            SaveBL.SetValuesInXMLDoc(xml, data, Properties.VLTSCALEFACTORENV);

            // The text style always follows the chosen font; SetTextStyle then sends it to the
            // host and stores VTEXTSTYLEVALUE.
            data["VTEXTSTYLE"] = data.GetStrParam("TEXTFONT");
            SetTextStyle(to, data, fields, values, xml);
            SaveBL.SetValuesInXMLDoc(xml, data, Properties.VTEXTSTYLEENV);
            SaveBL.SetValuesInXMLDoc(xml, data, Properties.TEXTFONTENV);
        }
    }
}
