using System.Windows.Controls;
using System.Windows;

namespace PresenterCore
{
    /// <summary>
    /// Element collection that gives each added layer a unique UID and a stacking index.
    /// </summary>
    public class LayerCollection : UIElementCollection
    {
        public Layer Add(Layer layer)
        {
            // The UID must be computed before base.Add, or Find would see the new layer with its
            // default UID.
            layer.LayerUid = CalculateNewUid();
            // ZIndex equals the count before adding, so the layers are numbered 0, 1, 2 in the
            // order they were added.
            layer.ZIndex = Count; // For now, always add topmost .. but have ZIndex just in case we wanna insert behind too
            base.Add(layer);
            return layer;

        }
        /// <summary>
        /// Returns the layer object with the specified UID.
        /// </summary>
        /// <param name="uid">The UID of the layer to find.</param>
        /// <returns>The layer.</returns>
        public Layer Find(int uid)
        {
            foreach(Layer layer in this)
            {
                if (layer.LayerUid == uid) return layer;
            }
            // Returns null when no layer has this UID, including when the collection is empty.
            return null;
        }
        /// <summary>
        /// Calculates a new, unused UID.
        /// </summary>
        /// <returns>A new UID.</returns>
        private int CalculateNewUid()
        {
            // Takes the lowest free UID, so freed numbers are reused. With UIDs 0, 1 and 3 in use,
            // this returns 2. The search is quadratic in the number of layers.
            int availableUid = 0;
            while (Find(availableUid) != null)
            {
                availableUid++;
            }
            return availableUid;
        }
        public Layer FindByZIndex(int zIndex)
        {
            foreach(Layer layer in this)
            {
                if (layer.ZIndex == zIndex) return layer;
            }
            // Returns null when no layer has this ZIndex.
            return null;
        }
        public LayerCollection(UIElement visualParent, FrameworkElement logicalParent) : base (visualParent, logicalParent){}
    }
}
