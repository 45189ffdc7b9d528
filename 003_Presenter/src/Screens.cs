using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;

namespace Presenter
{
public class Screens
{
    /// <summary>
    /// Index 80 asks GetSystemMetrics for the count of visible display monitors.
    /// </summary>
    private const int SM_CMONITORS = 80;
    /// <summary>
    /// Index 16 gives the client-area width of a full-screen window on the primary monitor.
    /// </summary>
    private const int SM_CXFULLSCREEN = 16;

    [DllImport("user32.dll", EntryPoint = "GetSystemMetrics")]
    static extern int GetSystemMetrics(int smIndex);

    public static int PrimaryScreenWidth
    {
        get { return GetSystemMetrics(SM_CXFULLSCREEN); }        
    }

    public static int Count
    {
        get { return GetSystemMetrics(SM_CMONITORS); }
    }

    /// <summary>
    /// Shows the primary screen on the first monitor and the audience screen on the second, then
    /// makes the primary screen the main window and closes 'opener', the window that made them.
    /// </summary>
    public static void ShowOnTwoMonitors(Window opener, Window primaryScreen, Window secondaryScreen)
    {
        // The second monitor is taken to lie right of the primary one. PrimaryScreenWidth is in
        // device pixels, and WPF places windows in device independent units.
        Matrix fromDevice = PresentationSource.FromVisual(opener).CompositionTarget.TransformFromDevice;
        Point secondaryOrigin = fromDevice.Transform(new Point(PrimaryScreenWidth, 0));

        primaryScreen.WindowStartupLocation = WindowStartupLocation.Manual;
        primaryScreen.Left = 0;
        primaryScreen.Top = 0;
        primaryScreen.Show();

        // Both screens maximize in their Loaded handlers, each on the monitor it was opened on.
        secondaryScreen.WindowStartupLocation = WindowStartupLocation.Manual;
        secondaryScreen.Left = secondaryOrigin.X;
        secondaryScreen.Top = 0;
        secondaryScreen.Show();

        // The primary screen takes over as the main window, so closing it also closes the
        // audience screen and ends the program.
        Application.Current.MainWindow = primaryScreen;
        Application.Current.ShutdownMode = ShutdownMode.OnMainWindowClose;
        opener.Close();
    }


}
}
