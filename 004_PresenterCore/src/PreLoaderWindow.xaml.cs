/*
 * Shows load progress as a percentage in the window title and closes with a true dialog result
 * once progress reaches 100.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Threading;
namespace PresenterCore
{
    /// <summary>
    /// Interaction logic for PreLoaderWindow.xaml
    /// </summary>
    public sealed partial class PreLoaderWindow : Window
    {
        public delegate void ProgressEventHandler();

        static SendOrPostCallback bc;

        public PreLoaderWindow(double progress)
        {
            InitializeComponent();
            // Lets the dispatcher handle queued work before the title is set.
            DoEvents();
            this.Title = "Loading... "+progress.ToString()+"%";
            
        }

        public void SetProgress(Double value)
        {
            this.Title = "Loading... " + value.ToString() + "%";
            // Setting DialogResult closes a window that was opened with ShowDialog.
            if (value >= 100)
                this.DialogResult = true;
        }

        
        /// <summary>
        /// Runs a nested dispatcher loop that handles pending work above Background priority. It
        /// stops when the queued callback clears Continue on the frame, so the window can render
        /// while the caller keeps the thread busy.
        /// </summary>
        private static void DoEvents()
        {

            DispatcherFrame frame = new DispatcherFrame(true);

            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background,(SendOrPostCallback)delegate(object arg)

            {
                DispatcherFrame f = arg as DispatcherFrame;
                f.Continue = false;
            }, frame);

            Dispatcher.PushFrame(frame);
        }

    }
}
