/*
 * Copies a control's currently painted pixels into a new bitmap by blitting from the control's
 * window device context into the bitmap's device context with GDI.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace VelsaRix
{
    public partial class MainForm : Form
    {
        public static class ImpressionEcran
        {
            [DllImport("gdi32.dll")]
            private static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

            public static Bitmap CaptureControl(Control control)
            {
                using (Graphics g = control.CreateGraphics())
                {
                    // The bitmap takes its resolution from the control's Graphics and matches the
                    // control's width and height.
                    Bitmap bitmap = new Bitmap(control.Width, control.Height, g);
                    using (Graphics surfaceToDrawOn = Graphics.FromImage(bitmap))
                    {
                        IntPtr hdcSrc = g.GetHdc();
                        IntPtr hdcDest = surfaceToDrawOn.GetHdc();
                        // SourceCopy copies the source pixels unchanged, starting at the control's
                        // top-left corner.
                        BitBlt(hdcDest, 0, 0, control.Width, control.Height, hdcSrc, 0, 0, (int)CopyPixelOperation.SourceCopy);
                        g.ReleaseHdc(hdcSrc);
                        surfaceToDrawOn.ReleaseHdc(hdcDest);
                    }

                    // The caller owns the returned bitmap and must dispose it.
                    return bitmap;
                }
            }
        }
    }
}
