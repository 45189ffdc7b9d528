using System.Windows;
using System.Windows.Controls;
using System.Net.Sockets;

namespace Presenter
{
    /// <summary>
    /// networkSettings.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class networkSettings : Window
    {
        public networkSettings()
        {
            // Named text boxes stay null until this call loads the XAML.
            InitializeComponent();
        }
    }
}
