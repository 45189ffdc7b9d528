using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using System.Collections.Generic;
using System.ComponentModel;

using CommonClasses;
using System.IO;
using System.Windows.Media.Imaging;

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

        [Description("Preregistrujeme dependency property tak, aby bola typu LayerCollection a nie UIElementCollection")]
        public static readonly DependencyProperty ChildrenProperty = DependencyProperty.Register("Children",
            typeof(Collection<Layer>), typeof(Canvas), new PropertyMetadata(new Collection<Layer>()));

        private Size _thumbnailSize = new Size(PresenterV2.Properties.Settings.Default.DesignScreenWidth, PresenterV2.Properties.Settings.Default.DesignScreenHeight);

        public Slide()
        {
            Background = new SolidColorBrush(Colors.White);
            // Every slide starts with a background layer.
            AddLayer(new BackgroundLayer());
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
        public System.Drawing.Bitmap Thumbnail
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
                return BitmapFromSource(bmp);
            }
        }

        [Description("Index aktualnej vrstvy")]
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
                    SelectedUid = value.Uid;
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
        private LayerHeader AddLayer(Layer layer)
        {
            LayerHeader header = Children.Add(layer).Header;

            // vyvolame event, ze vrstva bola spridana
            RoutedEventArgs args = new RoutedEventArgs(ThumbnailUpdateRequiredEvent, layer);
            RaiseEvent(args);

            return header;
        }

        [Description("Odstrani zo zoznamu danu vtsvu, ak neexistuje vrati false")]
        public bool Remove(Layer layer)
        {
            return Remove(layer.Uid);
        }

        public LayerCollection Children
        {
            get
            {
                return base.Children as LayerCollection;
            }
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
            if (_selectedUid == 0)
            {
                return false;
            }

            Layer layer = Children.Find(uid);

            if (layer != null)
            {
                // The removed layer's z-value is kept so that the layer just below it becomes
                // selected and every layer above it moves down one step. For example, removing z 2
                // from 0..4 selects z 1 and renumbers 3 and 4 to 2 and 3.
                int tmp = layer.ZIndex;
                Children.Remove(layer);

                //nastavenie aktualnej vrtvy
                SelectedUid = Children.FindByZIndex(tmp - 1).Uid;
                RoutedEventArgs args = new RoutedEventArgs(ThumbnailUpdateRequiredEvent, null);


                tmp++;
                while ((layer = Children.FindByZIndex(tmp)) != null)
                {
                    // Each decrement raises its own thumbnail event. The slide-level event follows
                    // after renumbering.
                    layer.ZIndex--;
                    tmp++;
                }
                RaiseEvent(args);

                return true;
            }
            return false;
        }

        [Description("Prida novu textovu vrstvu")]
        public LayerHeader AddTextLayer(string name, string text)
        {
            TextLayer l = new TextLayer(name, text);
            return AddLayer(l);
        }

        [Description("Prida na slajd novu obrazkovu vrstvu")]
        public LayerHeader AddImageLayer(string name, Uri path)
        {
            ImageLayer l = new ImageLayer(name, path);
            return AddLayer(l);
        }

        [Description("Prida na slajd novy vrstvy vytvorenu z xps suboru")]
        public LayerHeader AddXpsLayer(string name, Visual page, Size pageSize)
        {
            XpsLayer l = new XpsLayer(name, page, pageSize);
            return AddLayer(l);
        }

        [Description("Prida novu textovu vrstvu")]
        public LayerHeader AddInkLayer(string name)
        {
            InkLayer l = new InkLayer(name);
            return AddLayer(l);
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
            }
            return bitmap;

        }

        [Description("Vrati zoznam vsetkych hlaviciek vrstiev na danom slajde")]
        public LayerHeaderCollection GetHeaderCollection()
        {
            LayerHeaderCollection retSet = new LayerHeaderCollection();
           
            foreach (Layer l in Children)
            {
                retSet.Add(l.Header);
            }

            return retSet;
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
            if (layer.ZIndex == 1)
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
