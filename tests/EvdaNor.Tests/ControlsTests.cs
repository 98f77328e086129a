/*
 * Checks what ImageButton and CustomProgressBar render by drawing an unparented control into a
 * bitmap and reading single pixels. Pixel renders the whole control, Plain makes solid-colour
 * images so image states can be told apart, and Mouse invokes the protected mouse handlers by
 * reflection, so state changes happen without a window or pointer.
 */
using System.Drawing;
using System.Windows.Forms;
using EvdaNor.UserControls;
using Xunit;

namespace EvdaNor.Tests
{
    /// <summary>
    /// What the controls paint, read back from DrawToBitmap.
    /// </summary>
    public class ControlsTests
    {
        private static Color Pixel(Control control, int x, int y)
        {
            using (Bitmap bitmap = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
                return bitmap.GetPixel(x, y);
            }
        }

        private static Bitmap Plain(Color color)
        {
            Bitmap bitmap = new Bitmap(20, 10);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(color);
            }
            return bitmap;
        }

        private static void Mouse(ImageButton button, string name)
        {
            // Enter and leave take plain EventArgs, while down and up take a left-button
            // MouseEventArgs, matching each handler's parameter type for Invoke.
            object args = name == "OnMouseEnter" || name == "OnMouseLeave" ? (object)System.EventArgs.Empty : new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0);
            typeof(ImageButton).GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(button, new object[] { args });
        }

        [Fact]
        public void ImageButtonPaintsTheColourOfItsState()
        {
            ImageButton button = new ImageButton { Size = new Size(20, 10), IsPureColor = true, BackColor = Color.Red, HoverBackColor = Color.Lime, PressedBackColor = Color.Blue };

            Assert.Equal(Color.Red.ToArgb(), Pixel(button, 1, 1).ToArgb());
            Mouse(button, "OnMouseEnter");
            Assert.Equal(Color.Lime.ToArgb(), Pixel(button, 1, 1).ToArgb());
            Mouse(button, "OnMouseDown");
            Assert.Equal(Color.Blue.ToArgb(), Pixel(button, 1, 1).ToArgb());
            Mouse(button, "OnMouseUp");
            Mouse(button, "OnMouseLeave");
            Assert.Equal(Color.Red.ToArgb(), Pixel(button, 1, 1).ToArgb());
        }

        [Fact]
        public void ImageButtonFallsBackToItsImageWithoutAStateImage()
        {
            // With PressedImage null, a press falls back to Image (red) rather than HoverImage,
            // even though the button is still hovered.
            ImageButton button = new ImageButton { Size = new Size(20, 10), Image = Plain(Color.Red), HoverImage = Plain(Color.Lime), PressedImage = null };

            Mouse(button, "OnMouseEnter");
            Assert.Equal(Color.Lime.ToArgb(), Pixel(button, 1, 1).ToArgb());
            Mouse(button, "OnMouseDown");
            Assert.Equal(Color.Red.ToArgb(), Pixel(button, 1, 1).ToArgb());
        }

        [Fact]
        public void CustomProgressBarFillsValuePercentInsideItsBorder()
        {
            // Width 102 leaves 100 px inside the border, so 25 fills x 1 to 25: x 0 is border, x
            // 25 is the last blue column and x 26 is white background.
            CustomProgressBar bar = new CustomProgressBar { Size = new Size(102, 10), BackColor = Color.White, ForeColor = Color.Blue, BorderColor = Color.Red, Value = 25 };

            Assert.Equal(Color.Red.ToArgb(), Pixel(bar, 0, 5).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), Pixel(bar, 25, 5).ToArgb());
            Assert.Equal(Color.White.ToArgb(), Pixel(bar, 26, 5).ToArgb());
        }
    }
}
