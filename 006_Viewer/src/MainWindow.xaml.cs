using System;
using System.Windows;
using System.Windows.Media;
using Presenter;

namespace Viewer
{
    /// <summary>
    /// Opens the presentation on two monitors: the SecondaryScreen for the audience on the second
    /// monitor and the Viewer's PrimaryScreen, which mirrors to it, on the first. This window only
    /// places the two and closes itself once they are shown.
    /// </summary>
    public partial class MainWindow : Window
    {
        private SecondaryScreen _secondaryScreen;
        private PrimaryScreen _primaryScreen;

        public MainWindow(String path)
        {
            InitializeComponent();
            // The audience screen exists before the primary one loads the presentation, so the
            // first slide is shown on it from the PrimaryScreen constructor.
            _secondaryScreen = new SecondaryScreen();
            _primaryScreen = new PrimaryScreen(path, _secondaryScreen);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The second monitor is taken to lie right of the primary one. Screens gives the
            // primary width in device pixels, and WPF places windows in device independent units.
            Matrix fromDevice = PresentationSource.FromVisual(this).CompositionTarget.TransformFromDevice;
            Point secondaryOrigin = fromDevice.Transform(new Point(Screens.PrimaryScreenWidth, 0));

            _primaryScreen.WindowStartupLocation = WindowStartupLocation.Manual;
            _primaryScreen.Left = 0;
            _primaryScreen.Top = 0;
            _primaryScreen.Show();

            // Both screens maximize in their Loaded handlers, each on the monitor it was opened
            // on.
            _secondaryScreen.WindowStartupLocation = WindowStartupLocation.Manual;
            _secondaryScreen.Left = secondaryOrigin.X;
            _secondaryScreen.Top = 0;
            _secondaryScreen.Show();

            // The primary screen takes over as the main window, so closing it also closes the
            // audience screen and ends the program.
            Application.Current.MainWindow = _primaryScreen;
            Application.Current.ShutdownMode = ShutdownMode.OnMainWindowClose;
            this.Close();
        }
    }
}
