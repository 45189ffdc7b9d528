/*
 * Shows one page of a fixed document as a still image layer. The constructor renders the page's
 * visual into a bitmap once, places it in an Image as the layer's content and keeps a Base64 PNG
 * copy. The getter returns that copy without encoding again, and setting ImageString decodes
 * through ImageLayer's helpers. As in ImageLayer, the Image is capped at the default presentation
 * size when the render size changes.
 */
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.Windows.Controls;
using System.ComponentModel;

namespace PresenterCore
{
    public class XpsLayer:Layer
    {
        public XpsLayer(string name, DocumentPage page): base(LayerType.XpsLayer, name)
        {
            LayerContent = new Image();
            if (page != null)
            {
                // At 96 DPI one page unit is one pixel, and the cast drops fractions, so a page
                // 816.5 wide gives a bitmap 816 pixels wide.
                RenderTargetBitmap bitmap = new RenderTargetBitmap((int)page.Size.Width, (int)page.Size.Height, 96, 96, PixelFormats.Pbgra32);
                bitmap.Render(page.Visual);

                // Encoded once here so that the ImageString getter can return the stored text.
                _imageString = ImageLayer.BitmapToString(bitmap);
                LayerContent.Source = bitmap;
                LayerContent.Width = LayerContent.Source.Width;
                LayerContent.Height = LayerContent.Source.Height;

                if (Parent != null)
                    Parent.UpdateThumbnail();
            }
        }

        /// <summary>
        /// Gives a layer with an empty name and no page, so ImageString stays empty until it is
        /// set.
        /// </summary>
        public XpsLayer()
            : this("", null)
        {
        }

        private string _imageString="";
        public string ImageString
        {
            get { return _imageString; }
            set
            {
               // The value must be Base64 text of a PNG; anything else throws when decoded.
               // Only an empty string (a layer without a page) is taken too, giving no image.
               _imageString=value;
               // The stored text and the shown bitmap change together, but unlike the constructor
               // this does not update the parent's thumbnail.
               LayerContent.Source = ImageLayer.StringToBitmap(value);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public Image LayerContent
        {
            get { return base.LayerContent as Image; }
            set { base.LayerContent = value; }
        }

        protected override void OnRenderSizeChanged(System.Windows.SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            if (LayerContent.Source == null)
                return;

            // Each side is capped separately, as in ImageLayer.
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

    }
}
