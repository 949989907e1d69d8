using System.Windows.Forms;
namespace VVSDirectUI { public class AcColorComboBox : ComboBox { public short ColorIndex { get; set; } } }
