using System.Windows;

namespace VVSdirektUI
{
    /// <summary>
    /// The trial-licence question: Yes registers the licence, Retry goes to a reseller to buy one,
    /// No goes on with the trial. Result stays None when the window is closed without a button.
    /// </summary>
    public partial class frmYesNo1WPF : Window
    {
        public BDialogResult Result = BDialogResult.None;

        public frmYesNo1WPF()
        {
            InitializeComponent();
        }

        /// <summary>Sets the message; call this before showing the window.</summary>
        public void frmYesNo1(string prompt)
        {
            RunMessage.Text = prompt;
        }

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            Result = BDialogResult.Yes;
            Close();
        }

        private void btnRetry_Click(object sender, RoutedEventArgs e)
        {
            Result = BDialogResult.Retry;
            Close();
        }

        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            Result = BDialogResult.No;
            Close();
        }
    }
}
