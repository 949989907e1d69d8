using System.Windows;

namespace VVSdirektUI
{
    /// <summary>
    /// The notice of a registered licence with few days left: Yes goes on, No asks to extend
    /// the licence. Result stays None when the window is closed without a button.
    /// </summary>
    public partial class frmYesNo21WPF : Window
    {
        public BDialogResult Result = BDialogResult.None;

        public frmYesNo21WPF()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the message, and whether the button that extends the licence is offered; call
        /// this before showing the window.
        /// </summary>
        public void frmYesNo2(string prompt, bool extend)
        {
            RunMessage.Text = prompt;
            btnNo.Visibility = extend ? Visibility.Visible : Visibility.Collapsed;
        }

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            Result = BDialogResult.Yes;
            Close();
        }

        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            Result = BDialogResult.No;
            Close();
        }
    }
}
