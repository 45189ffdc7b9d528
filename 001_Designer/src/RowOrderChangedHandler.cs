/*
 * Declares the callback signature for moving a row uid in a DragDirection.
 */
namespace Designer
{
    public delegate void RowOrderChangedHandler(int uid, DragDirection direction);
}
