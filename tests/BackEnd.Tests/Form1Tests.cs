/*
 * Checks that Form1 shows the QR code of the typed text, redraws it when the text changes and
 * clears the image when the text is empty.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RadQRCode;
using Xunit;

namespace BackEnd.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// Reads the bitmap row by row and writes '1' for each pixel whose red value is below 128.
        /// For example, a 2×1 image holding a black pixel and a white pixel gives "10".
        /// </summary>
        static string Pixels(Image image)
        {
            Bitmap bitmap = (Bitmap)image;
            return string.Concat(Enumerable.Range(0, bitmap.Width * bitmap.Height)
                .Select(i => bitmap.GetPixel(i % bitmap.Width, i / bitmap.Width).R < 128 ? '1' : '0'));
        }

        [Fact]
        public void WindowOpensAndShowsTheQrCodeOfTypedTextAndOfEmptyTextNone()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                Assert.Equal("RadQRCode", form.Text);
                TextBox text = form.Controls.OfType<TextBox>().Single();
                PictureBox picture = form.Controls.OfType<PictureBox>().Single();
                Assert.Null(picture.Image);

                text.Text = "hello";
                // The image must contain at least one dark pixel, and "world" must give a
                // different pattern.
                string hello = Pixels(picture.Image);
                Assert.Contains('1', hello);
                text.Text = "world";
                Assert.NotEqual(hello, Pixels(picture.Image));

                text.Text = "";
                Assert.Null(picture.Image);
            }
        }
    }
}
