/*
 * Window whose title reports loading progress as a percentage. The constructor processes pending
 * dispatcher work before setting the first title. Setting progress to 100 or more also sets
 * DialogResult.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.Windows.Threading;

namespace PresenterCore
{
    public partial class PreloaderWindow : Window
    {
        public PreloaderWindow(double progress)
        {
            InitializeComponent();
            DoEvents();
            this.Title = "Loading... " + progress.ToString() + "%";
        }


		public delegate void ProgressDelegate();

        public double Progress
        {
            set
            {
                this.Title = "Loading... " + value.ToString() + "%";
                if (value >= 100)
                    DialogResult = true;
            }
        }

		/// <summary>
		/// Queues a Background-priority callback that stops a nested frame, then pushes that frame.
		/// The dispatcher therefore runs all queued work of higher priority, such as layout and
		/// rendering, before returning.
		/// </summary>
		private void DoEvents()
		{
			DispatcherFrame frame = new DispatcherFrame(true);
			Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background,
				new SendOrPostCallback(
						  delegate(object arg)
						  {
							  DispatcherFrame f = arg as DispatcherFrame;
							  f.Continue = false;
						  }
							  ), frame);
			Dispatcher.PushFrame(frame);
		}
    }
}
