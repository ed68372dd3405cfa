using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EVMETOR.Core.Utils
{
    public static class ImageHelper
    {
        /// <summary>
        /// 等比缩放到 maxWidth x maxHeight 以内；水印文字与图片为空时不加
        /// </summary>
        public static Image ZoomAuto(Image source, int maxWidth, int maxHeight, string waterText, string waterImage)
        {
            double scale = Math.Min((double)maxWidth / source.Width, (double)maxHeight / source.Height);
            int w = Math.Max(1, (int)(source.Width * scale)), h = Math.Max(1, (int)(source.Height * scale));
            Bitmap result = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(source, 0, 0, w, h);
                if (!string.IsNullOrEmpty(waterText))
                    using (Font font = new Font(FontFamily.GenericSansSerif, 10))
                        g.DrawString(waterText, font, Brushes.White, 2, h - 16);
            }
            return result;
        }
    }
}
