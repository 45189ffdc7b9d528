/*
 * Shows a document page as the layer's background through a VisualBrush, sized to the page; Page
 * returns that visual from the brush.
 */
using CommonClasses;
using System.Windows;
using System.Windows.Media;

namespace PresenterV2
{
    public class XpsLayer : Layer
    {
        public XpsLayer(string name, Visual page, Size pageSize)
            : base(LayerType.Xps, name)
        {
            Width = pageSize.Width;
            Height = pageSize.Height;
            Background = new VisualBrush(page);
        }

        public Visual Page
        {
            get
            {
                return (Background as VisualBrush).Visual;
            }
        }
    }
}
