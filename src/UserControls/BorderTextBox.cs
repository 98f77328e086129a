/*
 * Wraps a borderless single-line TextBox in a user-painted control whose own BackColor shows as a
 * frame. OnLayout places the inner box, and OnPaint fills all but a 1 px outer ring with the inner
 * box's colour so that only the ring keeps BackColor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvdaNor.UserControls
{
    /// <summary>
    /// 带边框的单行文本框，BackColor 为边框颜色
    /// </summary>
    public class BorderTextBox : UserControl
    {
        private TextBox textBox = new TextBox();

        #region construction functions
        public BorderTextBox()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            textBox.BorderStyle = BorderStyle.None;
            textBox.BackColor = Color.White;
            this.Controls.Add(textBox);
        }
        #endregion

        #region properties
        /// <summary>
        /// 输入的文本
        /// </summary>
        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }
        #endregion

        #region layout/paint
        /// <summary>
        /// 文本框垂直居中，四周留 1 像素边框
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            // Example: a 200x30 control with a 20 px-high inner box puts it at (6, 5) and 188 px
            // wide. The white margin around it comes from OnPaint's fill, not from the box.
            textBox.SetBounds(6, (Height - textBox.Height) / 2, Width - 12, textBox.Height);
            base.OnLayout(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(textBox.BackColor))
            {
                // Leaves the outermost pixel unpainted so the control's BackColor, drawn as its
                // background, stays visible as the border.
                e.Graphics.FillRectangle(brush, 1, 1, Width - 2, Height - 2);
            }
            base.OnPaint(e);
        }
        #endregion
    }
}
