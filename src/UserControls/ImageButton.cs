/*
 * Draws a button with three looks. Mouse enter and leave set isHover, a left-button press sets
 * isPressed, and any button release clears it, and each change invalidates the control so that
 * OnPaint redraws. OnPaint picks a solid colour or an image by state, then draws Text over it with
 * an alignment derived from TextAlign's bit pattern. Pressed wins over hover, and leaving the
 * control while the button is held keeps the pressed look until release.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaNor.UserControls
{
    /// <summary>
    /// 图片按钮：按普通、鼠标悬停、按下三种状态显示图片或纯色背景
    /// </summary>
    public class ImageButton : Control
    {
        private bool isHover = false;
        private bool isPressed = false;

        #region construction functions
        public ImageButton()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            // TextAlign is this control's own auto-property, so this default sets the value
            // OnPaint reads.
            this.TextAlign = ContentAlignment.MiddleCenter;
        }
        #endregion

        #region properties
        /// <summary>
        /// 为 true 时画纯色背景，否则画图片
        /// </summary>
        public bool IsPureColor { get; set; }

        public Color HoverBackColor { get; set; }

        public Color PressedBackColor { get; set; }

        public Image Image { get; set; }

        public Image HoverImage { get; set; }

        public Image PressedImage { get; set; }

        public ContentAlignment TextAlign { get; set; }
        #endregion

        #region mouse events
        protected override void OnMouseEnter(EventArgs e)
        {
            isHover = true;
            this.Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            isHover = false;
            this.Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A right or middle press sets isPressed to false, so only the left button shows the
            // pressed state.
            isPressed = e.Button == MouseButtons.Left;
            this.Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            isPressed = false;
            this.Invalidate();
            base.OnMouseUp(e);
        }
        #endregion

        #region paint
        /// <summary>
        /// 按下优先于悬停；没有悬停或按下的图片时画普通图片
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (IsPureColor)
            {
                using (SolidBrush brush = new SolidBrush(isPressed ? PressedBackColor : isHover ? HoverBackColor : BackColor))
                {
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }
            }
            else
            {
                // A missing state image falls back to Image. If Image is also null nothing is
                // drawn and the background shows through.
                Image image = (isPressed ? PressedImage : isHover ? HoverImage : null) ?? Image;
                if (image != null)
                {
                    e.Graphics.DrawImage(image, this.ClientRectangle);
                }
            }

            // ContentAlignment: 0x1/0x2/0x4 top left/center/right, 0x10.. middle, 0x100.. bottom.
            int align = (int)TextAlign;
            using (StringFormat format = new StringFormat())
            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                // Each column's bit appears in all three rows, so 0x444 matches any Right value
                // and 0x222 any Center value; for example, MiddleRight 0x40 gives Far.
                format.Alignment = (align & 0x444) != 0 ? StringAlignment.Far : (align & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Near;
                // Rows grow by a factor of 16, so magnitude picks the row: BottomLeft 0x100 gives
                // Far, MiddleCenter 0x20 gives Center and TopRight 0x4 gives Near.
                format.LineAlignment = align >= 0x100 ? StringAlignment.Far : align >= 0x10 ? StringAlignment.Center : StringAlignment.Near;
                e.Graphics.DrawString(Text, Font, brush, this.ClientRectangle, format);
            }
            base.OnPaint(e);
        }
        #endregion
    }
}
