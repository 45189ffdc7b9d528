using System;
using System.Windows;
using System.IO;
using PresenterCore;

namespace Presenter
{
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	public partial class App : Application
	{
		#region Variables
		private string _presentationPath;
		#endregion

		#region Methods
		private void Application_Startup(object sender, StartupEventArgs e)
		{
			ParseCommandLineArguments();
			// A named file that is missing or unsupported has already asked for shutdown: no
			// window is built for it.
			if (_presentationPath == null && Environment.GetCommandLineArgs().Length == 2)
				return;

            // One monitor gets the primary view alone. Two or more get MainWindow.
            if (Screens.Count == 1)
            {
                PrimaryScreen primaryScreen = new PrimaryScreen(_presentationPath, null);
                primaryScreen.Show();
            }

            else
            {
                MainWindow mainWindow = new MainWindow(_presentationPath);
                mainWindow.Show();
            }



		}

		private void ParseCommandLineArguments()
		{
			// Element 0 is the executable path, so exactly one user argument is expected. Any
			// other count leaves _presentationPath null.
			string[] args = Environment.GetCommandLineArgs();

			if (args.Length == 2)
			{

				FileInfo fi = new FileInfo(args[1]); 

				if (fi.Exists && SupportedFiles.IsSupportedPresentationFile(new Uri(fi.FullName)))
		        {
					_presentationPath = fi.FullName;
		        }
				else
		        {
					Application.Current.Shutdown();
		        }
			}
		}
		#endregion
	}
}
