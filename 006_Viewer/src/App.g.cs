#pragma warning disable 1591
using Presenter;

namespace Viewer {
    
    
    /// <summary>
    /// App
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public class App : System.Windows.Application {
        private string _presentationPath;
        
        private void Application_Startup(object sender, System.Windows.StartupEventArgs e) {
            ParseCommandLineArguments();
            // Without a supported file, shutdown has already been asked for: no window is built.
            if (_presentationPath == null) return;
            if (Screens.Count == 1) {

                var screen = new PrimaryScreen(_presentationPath,null);
                screen.Show();
            } else{
                var mainWindow = new MainWindow(_presentationPath);
                mainWindow.Show(); 
            }
        }

        private void ParseCommandLineArguments() {
           
                var args = System.Environment.GetCommandLineArgs();
            if (args.Length == 2) {
                       
              var presentationFile = new System.IO.FileInfo(args[1]);
              if (presentationFile.Exists && PresenterCore.SupprtedFiles.IsSupportedPresentationFile(new System.Uri(presentationFile.FullName))) {
                 _presentationPath = presentationFile.FullName;
                 return;
              } else {
                 System.Windows.Application.Current.Shutdown();
              }
            }
              System.Windows.Application.Current.Shutdown();
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            
            #line 5 "..\..\..\App.xaml"
            this.Startup += new System.Windows.StartupEventHandler(this.Application_Startup);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Application Entry Point.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.STAThreadAttribute()]
        public static void Main() {
            Viewer.App app = new Viewer.App();
            app.InitializeComponent();
            app.Run();
        }
    }
}

#pragma warning restore 1591
