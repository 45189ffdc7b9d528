using System.Runtime.InteropServices;

namespace Presenter
{
public class Screens
{
    /// <summary>
    /// Index 80 asks GetSystemMetrics for the count of visible display monitors.
    /// </summary>
    private const int SMC_MONITORS = 80;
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
        get { return GetSystemMetrics(SMC_MONITORS); }
    }


}
}
