/*
 * Modal yes/no dialog whose buttons return DialogResult.Yes or DialogResult.No.
 */
using System.Windows.Forms;

namespace VVSDirectUI
{
    public partial class Systeminstallningen : Form
    {
        public Systeminstallningen()
        {
            InitializeComponent();
        }
    }
}
