/*
 * Defines the bottom layer of a slide: it is locked against moving, resizing and rotating, is
 * filled with a back colour and never reports itself as selected.
 */
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;

namespace PresenterCore
{
    public class BackgroundLayer : Layer
    {
        /// <summary>
        /// Only this default constructor turns off hit testing; the colour constructor leaves it
        /// on.
        /// </summary>
        public BackgroundLayer() : this(Colors.White) { IsHitTestVisible = false; }

        public BackgroundLayer(Color backColor) : base(LayerType.BackgroundLayer, "Background")
        {
            _isLayerLocked = true;
            IsPositionLocked = true;
            IsResizeLocked = true;
            IsRotationLocked = true;
            BackColor = backColor;
        }

        public override bool Selected
        {
            get { return false ; }
            set { }
        }
    }
}
