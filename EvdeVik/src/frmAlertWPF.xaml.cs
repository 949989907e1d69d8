/*
 * Code-behind for a WPF alert window: the caller constructs it and sets the message text through
 * frmAlert, and the single button closes it.
 */
using System.Windows;
using System.Windows.Controls;
using Teigha.DatabaseServices;


namespace EvdeVik
{
    /// <summary>
    /// Interaction logic for frmAlertWPF.xaml
    /// </summary>
    public partial class frmAlertWPF : Window
    {
        public frmAlertWPF()
        {
            InitializeComponent();


        }

        public void frmAlert(string prompt)
        {
            RunMessage.Text = prompt;

        }

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
