using System.Windows.Controls;

using System.Windows;
using System.Windows.Ink;
using DocumentFormat.OpenXml.Packaging;


using System.Windows.Input;
using PresenterCore.Properties;
using System.Windows.Media.Animation;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace PresenterCore
{
    public delegate void LayerAddedEventHandler(object sender, LayerAddedEventArgs e);
    public delegate void LayerDeltaManipulationEventHandler(object sender, ManipulationDeltaEventArgs e);

        /// <summary>
        /// Member order sets the numeric values, BackgroundLayer 0 through NotSupported 6;
        /// reordering changes them.
        /// </summary>
        public enum LayerType
        {
            BackgroundLayer,
            TextLayer,
            ImageLayer,
            MediaLayer,
            InkLayer,
            XpsLayer,
            NotSupported,
            // New members go after NotSupported, so the values above stay as they are.
            Layout,
            PrimaryScreenLayer,
            PdfLayer,
            // The names callers use for the members above.
            Background = BackgroundLayer,
            Text = TextLayer,
            Image = ImageLayer,
            Media = MediaLayer,
            Ink = InkLayer,
            Pen = InkLayer,
            Drawing = InkLayer
        }

}
