using System.Windows;

namespace Presenter
{
    /// <summary>
    /// Opens the presentation on two monitors: the SecondaryScreen for the audience on the second
    /// monitor and the PrimaryScreen, which mirrors to it, on the first. This window only places
    /// the two and closes itself once they are shown.
    /// </summary>
    public partial class MainWindow : Window
    {
        private SecondaryScreen _secondaryScreen;
        private PrimaryScreen _primaryScreen;

        public MainWindow(string path)
        {
            InitializeComponent();
            // The audience screen exists before the primary one loads the presentation, so the
            // first slide is shown on it from the PrimaryScreen constructor.
            _secondaryScreen = new SecondaryScreen();
            _primaryScreen = new PrimaryScreen(path, _secondaryScreen);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Screens.ShowOnTwoMonitors(this, _primaryScreen, _secondaryScreen);
        }
    }
}
