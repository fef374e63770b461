using System;
using System.Drawing;
using System.Windows.Forms;
using QRCoder;

namespace RadQRCode
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            Image old = pictureBox1.Image;
            pictureBox1.Image = null;
            if (textBox1.Text.Length > 0)
            {
                using (QRCodeGenerator generator = new QRCodeGenerator())
                using (QRCodeData data = generator.CreateQrCode(textBox1.Text, QRCodeGenerator.ECCLevel.Q))
                using (QRCode code = new QRCode(data))
                {
                    pictureBox1.Image = code.GetGraphic(5);
                }
            }
            if (old != null)
                old.Dispose();
        }
    }
}
