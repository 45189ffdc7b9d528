using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using System.Collections.Generic;
using System.ComponentModel;

using System.IO;
using System.Windows.Media.Imaging;
using System.Windows.Documents;

namespace PresenterCore
{
    /// <summary>
    /// Canvas whose children are kept in a LayerCollection. Remove, BringToFront and SendToBack
    /// assume the layers hold consecutive ZIndex values, with the background below all others.
    /// </summary>
    public partial class Slide : Canvas
    {
        /// <summary>
        /// Owner is Layer and the strategy is Bubble, so an event raised by any layer travels up to
        /// the slide and its ancestors.
        /// </summary>
        public static readonly RoutedEvent ThumbnailUpdateRequiredEvent = EventManager.RegisterRoutedEvent(
            "ThumbnailUpdateRequired", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Layer));

        private int _selectedUid;

        [Description("informacia o tom, ze sa na slajde udiala zmena a musime zaktualizovat miniatury")]
        public event RoutedEventHandler ThumbnailUpdateRequired
        {
            add { AddHandler(ThumbnailUpdateRequiredEvent, value); }
            remove { RemoveHandler(ThumbnailUpdateRequiredEvent, value); }
        }

        private Size _thumbnailSize = new Size(Properties.PresentationCore.Default.DefaultPresentationWidth, Properties.PresentationCore.Default.DefaultPresentationHeight);

        /// <summary>
        /// The slide as XamlReader builds it: no layers yet, since they come from the XAML. A new
        /// slide is made by Slide(slideId, presentationHashId).
        /// </summary>
        public Slide()
        {
            Background = new SolidColorBrush(Colors.White);
            _slideHashId = GetHashCode();
        }

        /// <summary>
        /// Builds a new slide of the default presentation size with a background layer.
        /// </summary>
        /// <param name="slideId">position of the slide in its presentation</param>
        /// <param name="presentationHashId">id of the presentation the slide belongs to</param>
        public Slide(int slideId, int presentationHashId)
            : this()
        {
            _slideId = slideId;
            _presentationHashId = presentationHashId;
            Width = _thumbnailSize.Width;
            Height = _thumbnailSize.Height;
            // Every slide starts with a background layer.
            AddLayer(new BackgroundLayer());
        }

        private int _slideId;
        private int _slideHashId;
        private int _presentationHashId;
        private int _slideFileID;

        /// <summary>
        /// Position of the slide in its presentation; Presentation.Slides is indexed by it.
        /// </summary>
        public int SlideId
        {
            get { return _slideId; }
            set { _slideId = value; }
        }

        /// <summary>
        /// Id that names the slide across the network; starts as the hash code, a listener sets
        /// the presenter's.
        /// </summary>
        public int SlideHashId
        {
            get { return _slideHashId; }
            set { _slideHashId = value; }
        }

        public int PresentationHashId
        {
            get { return _presentationHashId; }
            set { _presentationHashId = value; }
        }

        /// <summary>
        /// Number of the file the slide is kept in when the presentation is saved slide by slide.
        /// </summary>
        public int slideFileID
        {
            get { return _slideFileID; }
            set { _slideFileID = value; }
        }

        /// <summary>
        /// Raised by AddLayer with the added layer.
        /// </summary>
        public event LayerAddedEventHandler LayerAdded;

        /// <summary>
        /// Tells the presentation that the thumbnail is out of date: raises
        /// Presentation.SlideThumbnailUpdatedEvent with this slide's SlideId. The event bubbles from
        /// the slide, and Thumbnail draws the new picture when it is read.
        /// </summary>
        public void UpdateThumbnail()
        {
            RaiseEvent(new ThumbnailUpdatedEventArgs(Presentation.SlideThumbnailUpdatedEvent, _slideId));
        }

        public Size ThumbnailSize
        {
            get 
            { 
                return _thumbnailSize; 
            }
            set { _thumbnailSize = value; }
        }

        [Description("Miniatura slajdu")]
        public BitmapSource Thumbnail
        {
            get
            {
                // Clearing LayoutTransform and running Measure and Arrange at the thumbnail size
                // renders the slide at design size, whatever zoom it has on screen. The slide
                // stays arranged at that size afterwards.
                LayoutTransform = null;

                Measure(_thumbnailSize);
                Arrange(new Rect(_thumbnailSize));

                // Sizes are truncated to whole pixels. At 96 DPI, one device-independent unit is
                // one pixel.
                RenderTargetBitmap bmp = new RenderTargetBitmap((int)_thumbnailSize.Width, (int)_thumbnailSize.Height, 96,
                                                96, PixelFormats.Pbgra32);

                bmp.Render(this);
                return bmp;
            }
        }

        [Description("Index aktualnej vrstvy")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedUid
        {
            get { return _selectedUid; }
            set 
            {
                if (_selectedUid == value)
                {
                    return;
                }

                // A negative uid means no selection, so no lookup is done for it.
                if (_selectedUid >= 0)
                {
                    Layer l = Children.Find(_selectedUid);
                    if (l != null)
                    {
                        l.Selected = false;
                    }

                }
                _selectedUid = value;
                if (value >= 0)
                {
                    // A non-negative value must be the Uid of an existing layer.
                    Children.Find(value).Selected = true;
                }
            }
        }

        [Description("Aktualna vrstva")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Layer SelectedLayer
        {
            get
            {
                return Children.Find(_selectedUid);
            }
            set
            {
                if (value != null)
                {
                    SelectedUid = value.LayerUid;
                }
                else
                {
                    // A null layer sets uid 0, which Remove(int) treats as no current layer.
                    SelectedUid = 0;
                }
            }
        }

        [Description("Odstrani zo zoznamu aktivnu vrstvu, ak neexistuje vrati false")]
        public bool Remove()
        {
            return Remove(_selectedUid);
        }

        [Description("Prida vrstvu na slajd, nie je urcene aky typ. Funkcie, ktore pridavaju specificky typ vrstvy, v sebe volaju tuto private metodu")]
        public Layer AddLayer(Layer layer)
        {
            Children.Add(layer);
            // Told before the layer is selected here, so a layer list that selects the new row
            // (the Designer's layer panel) passes that on to the slide as a change of selection.
            if (LayerAdded != null)
                LayerAdded(this, new LayerAddedEventArgs(layer));
            // The new layer becomes the selected one.
            SelectedLayer = layer;

            // vyvolame event, ze vrstva bola spridana
            RaiseEvent(new RoutedEventArgs(ThumbnailUpdateRequiredEvent, layer));
            UpdateThumbnail();

            return layer;
        }

        [Description("Odstrani zo zoznamu danu vtsvu, ak neexistuje vrati false")]
        public bool Remove(Layer layer)
        {
            return Remove(layer.LayerUid);
        }

        public LayerCollection Children
        {
            get
            {
                return base.Children as LayerCollection;
            }
        }

        /// <summary>
        /// The layers of the slide, the same collection as Children. Hidden from XAML, which writes
        /// the layers once, as Children.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LayerCollection Layers
        {
            get { return Children; }
        }

        [Description("tento override je potrebny, aby sa objekty pridane pod property Children aj zobrazovali na platne")]
        protected override UIElementCollection CreateUIElementCollection(FrameworkElement logicalParent)
        {
            return new LayerCollection(this, logicalParent);
        }

        [Description("Odstrani zo zoznamu vrstvu s danym uid, ak neexistuje vrati false")]
        public bool Remove(int uid)
        {
            // Ak nie je vyplnena aktualna vrstva, nevykonava sa ziadna akcia
            // Uid 0 is no current layer for Remove(), and the background, the first layer of every
            // slide, which is never removed, so the layer below a removed one always exists.
            if (uid == 0)
            {
                return false;
            }

            Layer layer = Children.Find(uid);

            if (layer != null)
            {
                // The removed layer's z-value is kept so that the layer just below it becomes
                // selected and every layer above it moves down one step. For example, removing z 2
                // from 0..4 selects z 1 and renumbers 3 and 4 to 2 and 3.
                int zIndex = layer.ZIndex;
                Children.Remove(layer);

                //nastavenie aktualnej vrtvy
                SelectedUid = Children.FindByZIndex(zIndex - 1).LayerUid;
                RoutedEventArgs args = new RoutedEventArgs(ThumbnailUpdateRequiredEvent, null);


                zIndex++;
                while ((layer = Children.FindByZIndex(zIndex)) != null)
                {
                    // Each decrement raises its own thumbnail event. The slide-level event follows
                    // after renumbering.
                    layer.ZIndex--;
                    zIndex++;
                }
                RaiseEvent(args);
                UpdateThumbnail();

                return true;
            }
            return false;
        }

        [Description("Prida novu textovu vrstvu")]
        public Layer AddTextLayer(string name, string text)
        {
            return AddLayer(new TextLayer(name, text));
        }

        /// <summary>
        /// Adds an empty text layer.
        /// </summary>
        public Layer AddTextLayer(string name)
        {
            return AddTextLayer(name, "");
        }

        /// <summary>
        /// Adds an empty text layer under the id 'layerHashId', as a listener recreates a layer of
        /// the presenter.
        /// </summary>
        public Layer AddTextLayerAndHashId(string name, int layerHashId)
        {
            TextLayer l = new TextLayer(name, "");
            l.setLayerId(layerHashId);
            return AddLayer(l);
        }

        [Description("Prida na slajd novu obrazkovu vrstvu")]
        public Layer AddImageLayer(string name, BitmapSource image)
        {
            return AddLayer(new ImageLayer(name, image));
        }

        /// <summary>
        /// Adds an image layer showing the image file at 'path', under the id 'layerHashId'.
        /// </summary>
        public Layer AddImageLayerAndHashId(string path, string name, int layerHashId)
        {
            ImageLayer l = new ImageLayer(name, new BitmapImage(new Uri(path)));
            l.setLayerId(layerHashId);
            return AddLayer(l);
        }

        /// <summary>
        /// Adds a media layer playing the file at 'path'.
        /// </summary>
        public Layer AddMediaLayer(string name, Uri path)
        {
            return AddLayer(new MediaLayer(name, path));
        }

        [Description("Prida na slajd novy vrstvy vytvorenu z xps suboru")]
        public Layer AddXpsLayer(string name, DocumentPage page)
        {
            return AddPageLayer(new XpsLayer(name, page));
        }

        /// <summary>
        /// Adds the layer of a page of an opened document right above the background, under the
        /// layers (e.g. a program's ink layer) that the slide got before the page arrived.
        /// </summary>
        public Layer AddPageLayer(Layer layer)
        {
            AddLayer(layer);
            Children.Remove(layer);
            Children.Insert(1, layer);
            for (int i = 0; i < Children.Count; i++)
                ((Layer)Children[i]).ZIndex = i;
            return layer;
        }

        [Description("Prida novu textovu vrstvu")]
        public Layer AddInkLayer(string name)
        {
            return AddLayer(new InkLayer(name));
        }

        /// <summary>
        /// Adds an ink layer whose strokes keep their ids under the property 'strokeIdProperty'.
        /// </summary>
        public Layer AddInkLayer(string name, Guid strokeIdProperty)
        {
            return AddLayer(new InkLayer(name, strokeIdProperty));
        }

        /// <summary>
        /// Adds an ink layer under the id 'layerHashId', as a listener recreates a layer of the
        /// presenter.
        /// </summary>
        public Layer AddInkLayerAndHashId(string name, int layerHashId, Guid strokeIdProperty)
        {
            InkLayer l = new InkLayer(name, strokeIdProperty);
            l.setLayerId(layerHashId);
            return AddLayer(l);
        }

        /// <summary>
        /// Adds an image or media layer for the file at 'path', chosen by its extension and named
        /// after the file. Returns null for any other file.
        /// </summary>
        public Layer AddLayerByPath(Uri path)
        {
            string name = System.IO.Path.GetFileName(path.LocalPath);
            switch (SupportedFiles.LayerFromExtension(System.IO.Path.GetExtension(path.LocalPath)))
            {
                case LayerType.ImageLayer:
                    return AddImageLayer(name, new BitmapImage(path));
                case LayerType.MediaLayer:
                    return AddMediaLayer(name, path);
                default:
                    return null;
            }
        }

        [Description("Konvertuje wpf objekt rendertargetbitmap na windows forms objekt - bitmap")]
        private System.Drawing.Bitmap BitmapFromSource(RenderTargetBitmap bitmapsource)
        {
            System.Drawing.Bitmap bitmap;

            using (MemoryStream outStream = new MemoryStream())
            {
                //From System.Media.BitmapImage to System.Drawing.Bitmap 
                BitmapEncoder enc = new JpegBitmapEncoder();
                enc.Frames.Add(BitmapFrame.Create(bitmapsource));
                enc.Save(outStream);
                bitmap = new System.Drawing.Bitmap(outStream);
                // A bitmap read from a stream keeps reading it, so a copy is returned that does
                // not need the stream after it is disposed.
                using (System.Drawing.Bitmap streamBitmap = bitmap)
                    bitmap = new System.Drawing.Bitmap(streamBitmap);
            }
            return bitmap;

        }

        [Description("Posunie vrstvu s danym Uid v Z-osi smerom nahor")]
        public bool BringToFront(int uid)
        {
            
            // uid must belong to an existing layer. The result is used without a null check.
            Layer layer = Children.Find(uid);

            // nalezneme vstvu, ktora by mala byt na mieste aktualnej
            Layer upperLayer = Children.FindByZIndex(layer.ZIndex + 1);
            // ak takata neexistuje, konci sa databa
            if (upperLayer == null)
            {
                return false;
            }
          
            // prehodime zindexe
            layer.ZIndex++;
            upperLayer.ZIndex--;
            return true;

        }

        [Description("Posunie vrstvu s danym Uid v Z-osi smerom nadol")]
        public bool SendToBack(int uid)
        {
            // nalezneme aktualnu vrstvu
            Layer layer = Children.Find(uid);

            // ak je aktulana vrstva bladko nad pozadim, nemozeme ju posunut nizsie
            // Nor the background (z 0) itself, which has no layer below it.
            if (layer.ZIndex <= 1)
            {
                return false;
            }

            // ak je to mozne, najdeme vrstvu na mieste aktualnej
            Layer lowerLayer = Children.FindByZIndex(layer.ZIndex - 1);

            // prehodime zindexe
            layer.ZIndex--;
            lowerLayer.ZIndex++;
            return true;
        }
    }
}
