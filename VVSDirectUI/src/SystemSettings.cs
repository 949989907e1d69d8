/*
 * Builds the pipe system settings panel; callers read and fill its public controls directly.
 */
using System.Windows.Forms;

namespace VVSDirectUI
{
    public partial class SystemSettings : UserControl
    {
        public SystemSettings()
        {
            // Creates every control field, so none can be used before this call.
            InitializeComponent();
        }
    }
}
