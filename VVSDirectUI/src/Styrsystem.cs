/*
 * User control grouping three control-system layer-name text boxes, each tagged "layer".
 */
using System.Windows.Forms;

namespace VVSDirectUI
{
    public partial class Styrsystem : UserControl
    {
        public Styrsystem()
        {
            InitializeComponent();
        }
    }
}
