/*
 * Defines the painting states of custom controls and the two drag directions.
 */
namespace Designer
{
    public enum ControlState
    {
        Normal = 0,
        MouseEnter = 1 << 1,
        MouseUp = 1 << 2,
        MouseDown = 1 << 3,
        Disabled = 1 << 4
    }

    public enum DragDirection { Up, Down }
}
