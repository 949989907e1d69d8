/*
 * User control with sprinkler layer-name boxes; ticking Rotate enables the rotation box.
 */
using System.Windows.Forms;

namespace VVSDirectUI
{
    public partial class Sprinkler_System : UserControl
    {
        public Sprinkler_System()
        {
            InitializeComponent();
        }
    }
}
