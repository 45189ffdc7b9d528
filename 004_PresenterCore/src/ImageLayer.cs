/*
 * Holds an image as a presentation layer. The bitmap lives in a WPF Image that serves as the
 * layer's content. It can be set directly through Source or as Base64 PNG text through
 * ImageString. BitmapToString and StringToBitmap convert between these two forms, and XpsLayer
 * uses them too. When the layer's render size changes, the Image is sized to the bitmap but capped
 * at the default presentation size.
 */
using System;
using System.Linq;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.IO;
using PresenterCore.Properties;
using System.ComponentModel;

namespace PresenterCore
{
    public class ImageLayer:Layer
    {
        public int _layerId {
            get { return getLayerId(); }
            set { setLayerId(value); }
        }

        /// <summary>
        /// Creates the empty Image content first so that Source can be set on it; a null image
        /// leaves the layer blank.
        /// </summary>
        public ImageLayer(string name, BitmapSource image): base(LayerType.ImageLayer, name)
        {
            LayerContent = new Image();
            if (image != null)
                Source= image;
        }

        /// <summary>
        /// Builds only the Image content and passes no name or layer type to the base class.
        /// </summary>
        public ImageLayer()
        {
            LayerContent = new Image();
        }

       
        public ImageLayer(string name):
            this(name, null)
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BitmapSource Source
        {
            // Gives null when the Image holds a source that is not a BitmapSource.
            get { return LayerContent.Source as BitmapSource; }
            set 
            { 
                LayerContent.Source=value;
                // Has the owning container redraw its thumbnail; a layer with no Parent yet
                // refreshes nothing.
                if (Parent != null)
                    Parent.UpdateThumbnail();
            }
        }

        /// <summary>
        /// Encodes the bitmap as a single PNG frame in memory and returns those bytes as Base64
        /// text; a null bitmap gives an empty string, which StringToBitmap turns back into null.
        /// </summary>
        public static string BitmapToString(BitmapSource source)
        {
            if (source == null)
                return "";

            MemoryStream stream= new MemoryStream();
            try
            {
                // Save to a memory stream...
                PngBitmapEncoder encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(source));
                encoder.Save(stream);
                stream.Flush();
                byte[] data = stream.ToArray();
                return Convert.ToBase64String(data);
            }
            finally
            {
                if (stream != null)
                    stream.Dispose();
            }
        }

        public static BitmapSource StringToBitmap(string value)
        {
            // An empty string, as BitmapToString gives for no image, decodes to no image.
            if (value == "")
                return null;
            // Reverses BitmapToString by reading the Base64 bytes as a PNG and returning its first
            // frame; OnLoad makes the decoder read all pixels at once rather than on demand from
            // the stream.
            byte[] data=Convert.FromBase64String(value);
            MemoryStream stream = new MemoryStream(data);
            PngBitmapDecoder decoder = new PngBitmapDecoder(stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
            return decoder.Frames[0];
        }

        public string ImageString
        {
            // Encodes the current bitmap afresh on each read; unlike Source, the setter does not
            // refresh the parent's thumbnail.
            get { return BitmapToString(LayerContent.Source as BitmapSource); }
            set {
                    // The value must be Base64 text of a PNG; other text throws.
                    // Only an empty string (no image) is taken too, leaving the layer without one.
                    LayerContent.Source= StringToBitmap(value);
                }
        }

        protected override void OnRenderSizeChanged(System.Windows.SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            if (LayerContent.Source == null)
                return;

            // Width and height are capped separately, so the ratio can change: with a default size
            // of 1280 by 720, a 2000 by 500 image gets Width 1280 and Height 500.
            if (LayerContent.Source.Width > Properties.PresentationCore.Default.DefaultPresentationWidth)
            {
                LayerContent.Width = Properties.PresentationCore.Default.DefaultPresentationWidth;
            }
            else
            {
                LayerContent.Width = LayerContent.Source.Width;
            }
            if (LayerContent.Source.Height > Properties.PresentationCore.Default.DefaultPresentationHeight)
            {
                LayerContent.Height = Properties.PresentationCore.Default.DefaultPresentationHeight;
            }
            else
            {
                LayerContent.Height = LayerContent.Source.Height;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public Image LayerContent
        {
            // Hides the base property with an Image-typed view, which is null if the base content
            // is anything other than an Image.
            get { return base.LayerContent as Image; }
            set { base.LayerContent = value; }
        }
    }
}
