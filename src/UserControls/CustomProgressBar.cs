/*
 * Draws a flat progress bar by hand. OnPaint fills a share of the inside from the left in
 * ForeColor, in proportion to Value, then outlines the whole control in BorderColor, and the
 * unfilled part shows BackColor from the background paint. Setting Value invalidates the control
 * so the new width appears on the next paint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvdaNor.UserControls
{
    /// <summary>
    /// 进度条：BackColor 为底色，ForeColor 为进度，BorderColor 为边框
    /// </summary>
    public class CustomProgressBar : Control
    {
        private int value = 0;

        #region construction functions
        public CustomProgressBar()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }
        #endregion

        #region properties
        public Color BorderColor { get; set; }

        /// <summary>
        /// 进度百分比（0-100），改变时重画
        /// </summary>
        public int Value
        {
            get { return value; }
            set
            {
                // Value is stored as given, and the fill width follows it directly through (Width
                // - 2) * value / 100.
                this.value = value;
                this.Invalidate();
            }
        }
        #endregion

        #region paint
        protected override void OnPaint(PaintEventArgs e)
        {
            // Example: Value 25 on a 602 px bar fills 150 of the 600 px inside the border.
            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                // Integer division truncates: Value 33 on a 50 px bar gives 48 * 33 / 100 = 15 px.
                e.Graphics.FillRectangle(brush, 1, 1, (Width - 2) * value / 100, Height - 2);
            }
            using (Pen pen = new Pen(BorderColor))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
            base.OnPaint(e);
        }
        #endregion
    }
}
