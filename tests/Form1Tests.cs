/*
 * Tests render Form1 into a bitmap with DrawToBitmap and check its pixels: the starting picture,
 * that every submenu item draws a different non-blank picture, that the shear picture changes from
 * paint to paint and resets when picked again, and where the keyhole picture appears. Draw and
 * Pixels are shared by all tests, and Pixels turns a picture into a string so whole pictures can
 * be compared and searched.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace LineArcCombo
{
    public class Form1Tests
    {
        private static Bitmap Draw(Form1 form)
        {
            // Sized to the client area, so pixel coordinates in the tests are client coordinates.
            Bitmap bitmap = new Bitmap(form.ClientSize.Width, form.ClientSize.Height);
            form.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
            return bitmap;
        }

        private static string Pixels(Bitmap bitmap)
        {
            // The leading comma puts a comma on both sides of every value, so a search for
            // ",value," cannot match part of a longer number.
            StringBuilder text = new StringBuilder(",");
            for (int y = 0; y < bitmap.Height; y++)
                for (int x = 0; x < bitmap.Width; x++)
                    text.Append(bitmap.GetPixel(x, y).ToArgb()).Append(',');
            return text.ToString();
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

        [Fact]
        public void EachMenuItemDrawsItsOwnExample()
        {
            using (Form1 form = new Form1())
            {
                List<string> pictures = new List<string>();
                foreach (MenuItem menu in form.Menu.MenuItems)
                    foreach (MenuItem item in menu.MenuItems)
                    {
                        // Only leaf items are clicked; a nested submenu fails the test.
                        Assert.Empty(item.MenuItems);
                        item.PerformClick();
                        string picture = Pixels(Draw(form));
                        Assert.Contains("," + Color.Black.ToArgb() + ",", picture);
                        // Each picture must differ from every earlier one, so two items drawing
                        // the same thing fail.
                        Assert.DoesNotContain(picture, pictures);
                        pictures.Add(picture);
                    }
                // 28 leaf items in total across all top-level menus.
                Assert.Equal(28, pictures.Count);
            }
        }

        [Fact]
        public void ShearMovesOnAtEachPaintAndStartsAgainAtEachPick()
        {
            using (Form1 form = new Form1())
            {
                form.MenuShear(null, EventArgs.Empty);
                string first = Pixels(Draw(form));
                // No handler runs between the two draws, so the difference must come from painting
                // alone.
                Assert.NotEqual(first, Pixels(Draw(form)));
                form.MenuShear(null, EventArgs.Empty);
                Assert.Equal(first, Pixels(Draw(form)));
            }
        }

        [Fact]
        public void KeyholeShowsItsPictureOnlyInsideTheKeyhole()
        {
            using (Form1 form = new Form1())
            {
                form.MenuKeyholeBMP(null, EventArgs.Empty);
                Bitmap bitmap = Draw(form);
                int placeholder = Color.FromArgb(0, 128, 255).ToArgb();
                // Going by the test name, (192, 70) is inside the keyhole and (10, 10) is outside
                // it.
                Assert.Equal(placeholder, bitmap.GetPixel(192, 70).ToArgb());
                Assert.NotEqual(placeholder, bitmap.GetPixel(10, 10).ToArgb());
            }
        }
    }
}
