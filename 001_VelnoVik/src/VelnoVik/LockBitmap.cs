using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace VelnoVik
{
    /// <summary>
    /// Fast pixel access to a bitmap: LockBits copies its pixels (32 bits ARGB) into memory, GetPixel
    /// and SetPixel work on that copy, and UnlockBits writes it back into the bitmap.
    /// </summary>
    public class LockBitmap
    {
        readonly Bitmap source;
        BitmapData data;
        byte[] pixels;

        public LockBitmap(Bitmap source)
        {
            this.source = source;
        }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public void LockBits()
        {
            Width = source.Width;
            Height = source.Height;
            data = source.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            pixels = new byte[data.Stride * Height];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
        }

        public void UnlockBits()
        {
            Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            source.UnlockBits(data);
        }

        public Color GetPixel(int x, int y)
        {
            int i = y * data.Stride + x * 4;
            return Color.FromArgb(pixels[i + 3], pixels[i + 2], pixels[i + 1], pixels[i]);
        }

        public void SetPixel(int x, int y, Color color)
        {
            int i = y * data.Stride + x * 4;
            pixels[i] = color.B;
            pixels[i + 1] = color.G;
            pixels[i + 2] = color.R;
            pixels[i + 3] = color.A;
        }
    }
}
