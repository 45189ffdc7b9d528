using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Designer
{
    /// <summary>
    /// Paints the looks of a SlidePreview: the plain background, the hover look, the look of the
    /// selected slide, and the frame around the thumbnail.
    /// </summary>
    public class StyleRenderer
    {
        private Color _normalColor = SystemColors.Control;
        private Color _hoverTop = Color.FromArgb(232, 242, 254);
        private Color _hoverBottom = Color.FromArgb(196, 221, 250);
        private Color _hoverBorder = Color.FromArgb(153, 193, 241);
        private Color _pressedTop = Color.FromArgb(196, 219, 247);
        private Color _pressedBottom = Color.FromArgb(143, 187, 239);
        private Color _pressedBorder = Color.FromArgb(86, 139, 211);
        private Color _frameColor = Color.FromArgb(120, 120, 120);

        /// <summary>
        /// The background of a slide that is neither selected nor under the mouse.
        /// </summary>
        public void DrawNormal(Graphics g, Rectangle rect)
        {
            using (SolidBrush brush = new SolidBrush(_normalColor))
            {
                g.FillRectangle(brush, rect);
            }
        }

        /// <summary>
        /// The light highlight of a slide under the mouse or being pressed.
        /// </summary>
        public void DrawHoverEffect(Graphics g, Rectangle rect)
        {
            DrawEffect(g, rect, _hoverTop, _hoverBottom, _hoverBorder);
        }

        /// <summary>
        /// The stronger highlight of the selected slide.
        /// </summary>
        public void DrawPressedEffect(Graphics g, Rectangle rect)
        {
            DrawEffect(g, rect, _pressedTop, _pressedBottom, _pressedBorder);
        }

        /// <summary>
        /// A one-pixel frame that lies just inside rect.
        /// </summary>
        public void DrawRectangleBorder(Graphics g, Rectangle rect)
        {
            using (Pen pen = new Pen(_frameColor, 1))
            {
                g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            }
        }

        /// <summary>
        /// Fills rect with a top-to-bottom gradient and draws its edge. A gradient brush cannot be
        /// made for an empty rectangle, so an empty one is left unpainted.
        /// </summary>
        private void DrawEffect(Graphics g, Rectangle rect, Color top, Color bottom, Color border)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
                return;

            using (LinearGradientBrush brush = new LinearGradientBrush(rect, top, bottom, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, rect);
            }
            using (Pen pen = new Pen(border, 1))
            {
                g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            }
        }
    }
}
