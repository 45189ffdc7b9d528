using System;
using System.Windows;
using System.Windows.Threading;

namespace PresenterCore
{
	public static class Preloader
	{
		private static PreloaderWindow _window = null;
		/// <summary>
		/// Replaces any current window with a new one that starts at 0%.
		/// </summary>
		public static void Show()
		{
			// A window still open, e.g. from a load that failed before 100%, is closed first.
			if (_window != null)
				Close();
			_window = new PreloaderWindow(0);
			_window.Progress = 0;
			_window.Show();
		}

		/// <summary>
		/// A value of 100 or more closes the window instead of showing it. Values set while no
		/// window is open are ignored.
		/// </summary>
		public static double Progress
		{
			set
			{
				if (_window != null)
				{
					if (value >= 100)
					{
						Close();
					}
					else
					{
						_window.Progress = value;
					}
				}
			}
		}
		
		public static void Close()
		{
			_window.Close();
			_window = null;
		}


	}

	/// <summary>
	/// The name the Designer calls the preloader by.
	/// </summary>
	public static class PreLoader
	{
		public static void SetProgress(double progress)
		{
			Preloader.Progress = progress;
		}
	}
}
