/*
 * Names the mouse actions the designer tells apart: move, click, double click.
 */
namespace Designer
{
    internal enum action
    {
        MouseMove,
        MouseClick,
        MouseDobleClick
    }
}
