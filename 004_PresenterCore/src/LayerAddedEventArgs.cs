using System;

namespace PresenterCore
{
    /// <summary>
    /// Event data carrying the layer that was just added to a slide.
    /// </summary>
    public class LayerAddedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the added layer.
        /// </summary>
        public Layer Layer
        {
            get { return _layer; }
        }
        private Layer _layer;
        public LayerAddedEventArgs(Layer layer)
        {
            _layer = layer;
        }
    }
}
