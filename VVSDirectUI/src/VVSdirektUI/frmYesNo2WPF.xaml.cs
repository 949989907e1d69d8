using System.Windows;

namespace VVSdirektUI
{
    /// <summary>
    /// The question when the licence period is over: No asks to extend the licence, Cancel
    /// gives up. Result stays None when the window is closed without a button.
    /// </summary>
    public partial class frmYesNo2WPF : Window
    {
        public BDialogResult Result = BDialogResult.None;

        public frmYesNo2WPF()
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

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Result = BDialogResult.Cancel;
            Close();
        }

        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            Result = BDialogResult.No;
            Close();
        }
    }
}
