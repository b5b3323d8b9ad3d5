using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace POS.Controls
{
    /// <summary>
    /// Advert slideshow of the customer display: shows the .jpg/.png files of ImagePath in turn.
    /// Timer 1 moves to the next picture; timer 2 fades each new picture in (without it pictures
    /// change at once).
    /// </summary>
    public class SysPosSliderShow : Control
    {
        private readonly Timer timer1 = new Timer { Interval = 5000 };
        private readonly Timer timer2 = new Timer { Interval = 50 };
        private readonly List<string> files = new List<string>();
        private string imagePath = "";
        private int index = -1;
        private Image current;
        private float opacity = 1F;

        public SysPosSliderShow()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Black;
            timer1.Tick += (s, e) => NextImage();
            timer2.Tick += (s, e) =>
            {
                if (opacity >= 1F) return;
                opacity = Math.Min(1F, opacity + 0.1F);
                Invalidate();
            };
        }

        /// <summary>Folder of the pictures; read again whenever it is set.</summary>
        public string ImagePath
        {
            get { return imagePath; }
            set
            {
                imagePath = value ?? "";
                files.Clear();
                index = -1;
                if (Directory.Exists(imagePath))
                    foreach (string f in Directory.GetFiles(imagePath))
                    {
                        string ext = Path.GetExtension(f).ToLowerInvariant();
                        if (ext == ".jpg" || ext == ".jpeg" || ext == ".png") files.Add(f);
                    }
                files.Sort(StringComparer.OrdinalIgnoreCase);
                NextImage();
            }
        }

        public void Start_Stop_Timer_1(bool start)
        {
            timer1.Enabled = start;
        }

        public void Start_Stop_Timer_2(bool start)
        {
            timer2.Enabled = start;
            if (!start) opacity = 1F;
        }

        private void NextImage()
        {
            if (files.Count == 0)
            {
                SetImage(null);
                return;
            }
            index = (index + 1) % files.Count;
            try
            {
                // Read through a copy so that the file stays free for the user to replace.
                using (Image img = Image.FromFile(files[index]))
                    SetImage(new Bitmap(img));
            }
            catch (Exception)
            {
                SetImage(null);
            }
        }

        private void SetImage(Image image)
        {
            Image old = current;
            current = image;
            old?.Dispose();
            opacity = timer2.Enabled ? 0F : 1F;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            if (current == null) return;
            // Fit the picture inside the control, keeping its proportions.
            float scale = Math.Min((float)Width / current.Width, (float)Height / current.Height);
            int w = (int)(current.Width * scale), h = (int)(current.Height * scale);
            Rectangle r = new Rectangle((Width - w) / 2, (Height - h) / 2, w, h);
            using (ImageAttributes attr = new ImageAttributes())
            {
                attr.SetColorMatrix(new ColorMatrix { Matrix33 = opacity });
                e.Graphics.DrawImage(current, r, 0, 0, current.Width, current.Height, GraphicsUnit.Pixel, attr);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer1.Dispose();
                timer2.Dispose();
                current?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
