using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace LineArcCombo
{
    public class Form1Tests
    {
        // Under Mono, DrawToBitmap draws the client area, so bitmap and client coordinates agree.
        private static Bitmap Draw(Form1 form)
        {
            Bitmap bitmap = new Bitmap(form.ClientSize.Width, form.ClientSize.Height);
            form.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
            return bitmap;
        }

        [Fact]
        public void StartShowsLineArcCombo()
        {
            using (Form1 form = new Form1())
            {
                Bitmap bitmap = Draw(form);
                Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(50, 150).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(175, 100).ToArgb());
            }
        }
    }
}
