/*
 * Base of slide layers: a Grid that keeps a layer's uid, name, type, z-order, transparency and
 * visibility. Changes that alter the picture raise a bubbling thumbnail-update event, so the slide
 * can redraw its miniature. Header packs the current values into a LayerHeader. Derived layers put
 * their content in the grid's children and call RaiseThumbnailUpdateEvent when it changes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using CommonClasses;

namespace PresenterV2
{
    public abstract class Layer : Grid
    {
        private int _uid;
        private string _name = "";
        private LayerType _type;
        /// <summary>
        /// A percentage from 0 to 100, where 100 is fully opaque.
        /// </summary>
        private double _transparency = 100;
        private int _zIndex;
        private bool _isVisibleInDualView = true;
        private Color _backColor = Colors.White;

        public int Uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public LayerType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public int ZIndex
        {
            get { return _zIndex; }
            set 
            {
                _zIndex = value;
                // Panel.ZIndex orders drawing inside the parent panel, higher on top; the stored
                // copy feeds Header.
                SetZIndex(this, value);
                RaiseThumbnailUpdateEvent();
            }
        }

        public double Transparency
        {
            get { return _transparency; }
            set 
            {
                // Clamped to 0..100 and mapped to Opacity: 150 gives 100 and opacity 1.0, while 40
                // gives opacity 0.4.
                if (value > 100)
                {
                    value = 100;
                }
                else if (value < 0)
                {
                    value = 0;
                }

                _transparency = value;
                Opacity = value / 100;
                RaiseThumbnailUpdateEvent();
            }
        }

        public bool IsVisible
        {
            get
            {
                if (Visibility == Visibility.Collapsed || Visibility == Visibility.Hidden)
                {
                    return false;
                }
                return true;
            }
            set
            {
                // An unchanged value returns early, so no thumbnail event is raised for it.
                if (IsVisible == value) 
                {
                    return;
                }

                if (value)
                {
                    Visibility = Visibility.Visible;
                }
                else
                {
                    // Hidden, not Collapsed, keeps the layer's space in layout.
                    Visibility = Visibility.Hidden;
                }
                RaiseThumbnailUpdateEvent();

            }
        }

        public bool IsVisibleInDualView
        {
            get
            {
                return _isVisibleInDualView;
            }
            set
            {
                _isVisibleInDualView = value;
            }
        }

        public bool Selected
        {
            get
            {                
                return Selector.GetIsSelected(this);
            }

            set
            {
                Selector.SetIsSelected(this, value);
                // Only the selected layer takes mouse and stylus hits, so input passes through
                // unselected layers stacked above it.
                IsHitTestVisible = value;
            }
        }

        public virtual Color BackColor
        {
            get
            {
                return _backColor;
            }
            set
            {
                // For a layer placed directly on a slide, the slide's own background takes the
                // colour too.
                if (VisualParent is Slide)
                {
                    // Ak sa meni farba prvej vrstvy (pozadie) zmenime aj farbu back slajdu
                    (VisualParent as Slide).Background = new SolidColorBrush(value);
                }
                _backColor = value; 
                RaiseThumbnailUpdateEvent();
            }
        }

        public LayerHeader Header
        {
            get
            {
                // Built anew on every read; later changes to the layer do not alter a header
                // already taken.
                return new LayerHeader(_uid, _type, _name, _transparency, _zIndex, IsVisible, _isVisibleInDualView, BackColor);
            }
        }

        public Layer(LayerType type, string name) : this(type, name, 100, true, true) { }

        public Layer(LayerType type, string name, double transparency, bool isVisible, bool isVisibleInDualView)
        {
            Type = type;
            Name = name;
            // These setters run their side effects here too, so Opacity and Visibility match the
            // arguments from the start; with isVisible true the IsVisible setter returns early.
            Transparency = transparency;
            IsVisible = isVisible;
            IsVisibleInDualView = isVisibleInDualView;
            Background = new SolidColorBrush(Colors.Transparent);
        }

        internal void RaiseThumbnailUpdateEvent()
        {
            // The layer is the source; the event bubbles up through its parents to whatever
            // handles thumbnail updates.
            RoutedEventArgs args = new RoutedEventArgs(Slide.ThumbnailUpdateRequiredEvent, this);
            RaiseEvent(args);
        }
    }
}
