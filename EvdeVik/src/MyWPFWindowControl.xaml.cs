/*
 * A WPF window that sets its own data context and exposes a view model holding an Id string. The
 * static View keeps the first window constructed, and getInstance creates a window only when none
 * is stored yet.
 */
using System.Windows;
using System.Windows.Controls;
using System;
using System.ComponentModel;

namespace EvdeVik
{
    [Serializable]
    public class WindowViewModel : INotifyPropertyChanged
    {

        public WindowViewModel()
        {

        }

        public string Id { get; set; }

        /// <summary>
        /// The null check makes this a no-op when no handler is subscribed, so there is no call on
        /// an empty event.
        /// </summary>
        private void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// Interaktionslogik für MyWPFWindowControl.xaml
    /// </summary>
    public partial class MyWPFWindowControl : Window
    {
        public static MyWPFWindowControl View { get; set; }

        private WindowViewModel clrViewModel = new WindowViewModel();

        public MyWPFWindowControl()
        {
            // Bindings in the markup resolve against the window itself, so a path such as
            // WindowDataContext.Id reaches the view model.
            this.DataContext = this;
            InitializeComponent();
            // Only the first window constructed is stored, and later instances leave View
            // unchanged.
            if (View == null) View = this;
        }

        public static MyWPFWindowControl getInstance()
        {
            // Whether the window came from here or from a direct constructor call, every later
            // call returns that same window.
            if (View == null) View = new MyWPFWindowControl();
            return View;
        }

        public WindowViewModel WindowDataContext
        {
            get { return clrViewModel; }
        }
    }
}
