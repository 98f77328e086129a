/*
 * Splits its area into two equal halves that act on the containing form: a click in the left half
 * minimizes the form, and one in the right half closes it. OnPaint draws a dash centred in the
 * left half and an X centred in the right half, so the drawing and the hit test share the same
 * Width / 2 split.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvdaNor.UserControls
{
    /// <summary>
    /// 窗体右上角的最小化、关闭按钮，作用于所在的窗体
    /// </summary>
    public class SystemButtons : UserControl
    {
        #region construction functions
        public SystemButtons()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
        }
        #endregion

        #region mouse events
        /// <summary>
        /// 左半边最小化，右半边关闭
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            Form form = this.FindForm();
            // The click's X is in client coordinates, so the test compares it with half the
            // control's own width.
            if (e.X < Width / 2)
            {
                form.WindowState = FormWindowState.Minimized;
            }
            else
            {
                form.Close();
            }
            base.OnMouseClick(e);
        }
        #endregion

        #region paint
        /// <summary>
        /// 画最小化的横线和关闭的叉
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            int half = Width / 2;
            // Example: a 60x24 control gives half 30, cx 15 and cy 12, so the dash runs from x 9
            // to 21 and the X is centred at (45, 12).
            int cx = half / 2, cy = Height / 2;
            using (Pen pen = new Pen(Color.DimGray, 2))
            {
                e.Graphics.DrawLine(pen, cx - 6, cy, cx + 6, cy);
                e.Graphics.DrawLine(pen, half + cx - 5, cy - 5, half + cx + 5, cy + 5);
                e.Graphics.DrawLine(pen, half + cx - 5, cy + 5, half + cx + 5, cy - 5);
            }
            base.OnPaint(e);
        }
        #endregion
    }
}
