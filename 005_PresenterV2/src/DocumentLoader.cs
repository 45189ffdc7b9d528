using System.Windows.Xps.Packaging;
using System.Windows.Xps;
using System.Windows.Annotations;
using CommonClasses;
using System.Threading;

namespace PresenterV2
{
    public static class DocumentLoader
    {
        public static void LoadXps(Main main, XpsDocument document)
        {
            // niekedy hlavne okno nestihne zmenit vlastnosti (napr. nadpis okna), preto sa necha 100ms na vykonanie tejto operacie
            Thread.Sleep(100); 
            ThreadStart th = () => { new XpsWorker().DoWork(main, document); };
            // XpsWorker runs on a new foreground thread, so LoadXps returns before the pages are
            // loaded. That thread keeps the process alive until it finishes.
            new Thread(th).Start();
        }
    }
}
