using System.Linq;
using System.Windows.Forms;

namespace iutility
{
    /// <summary>
    /// Moves settings between the dialog's controls and a DataMap. The key is the control's Name;
    /// inside a SystemSettings page (group box groupBoxbrand) it is Name + class number + tab text,
    /// e.g. SysName513 for tab "3" of "Avlopp 51". Both directions register each control under its
    /// key in GblVal.ControlsCollection.
    /// </summary>
    public class DataConverter
    {
        /// <summary>
        /// Text of text boxes and combo boxes (a colour combo's text is its colour number),
        /// "True"/"False" of check boxes and radio buttons; labels, buttons and other controls are
        /// passed over. The class number comes from GblVal.pklass.
        /// </summary>
        public static DataMap CtlsToDataMap(Control.ControlCollection controls)
        {
            DataMap map = new DataMap();
            string suffix = KeySuffix(controls, GblVal.pklass);
            foreach (Control ctl in controls)
            {
                string key = ctl.Name + suffix;
                if (ctl is TextBox || ctl is ComboBox)
                    map[key] = ctl.Text;
                else if (ctl is CheckBox)
                    map[key] = ((CheckBox)ctl).Checked.ToString();
                else if (ctl is RadioButton)
                    map[key] = ((RadioButton)ctl).Checked.ToString();
                else
                    continue;
                GblVal.ControlsCollection[key] = ctl;
            }
            return map;
        }

        /// <summary>
        /// Writes what the map holds into the controls; a key the map lacks leaves its control as
        /// it is. The class number comes from GblVal.cklass.
        /// </summary>
        public static void DataMapToCtls(DataMap map, Control.ControlCollection controls)
        {
            string suffix = KeySuffix(controls, GblVal.cklass);
            foreach (Control ctl in controls)
            {
                if (!(ctl is TextBox || ctl is ComboBox || ctl is CheckBox || ctl is RadioButton))
                    continue;
                string key = ctl.Name + suffix;
                GblVal.ControlsCollection[key] = ctl;
                if (map[key] == null)
                    continue;
                string value = map.GetStrParam(key);
                if (ctl is CheckBox)
                    ((CheckBox)ctl).Checked = value.ToLower() == "true";
                else if (ctl is RadioButton)
                    ((RadioButton)ctl).Checked = value.ToLower() == "true";
                else
                    ctl.Text = value;
            }
        }

        /// <summary>
        /// Class number (last word of klass) and the text of the tab page holding the SystemSettings
        /// page; empty for any other container.
        /// </summary>
        private static string KeySuffix(Control.ControlCollection controls, string klass)
        {
            if (controls.Owner.Name != "groupBoxbrand")
                return string.Empty;
            Control page = controls.Owner;
            while (!(page is TabPage))
                page = page.Parent;
            return klass.Split(' ').Last() + page.Text;
        }
    }
}
