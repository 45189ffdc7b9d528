/*
 * Declares the callback signature for moving a layer uid in a DragDirection.
 */
namespace Designer
{
    public delegate void LayerOrderChangedHandler(int uid, DragDirection direction);
}
