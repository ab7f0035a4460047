/*
 * Stand-in for the CoenM.ImageHash package, which the package registry here does not serve. It
 * holds only what main_loop_class.table_insert calls: Hash(Stream) of the average, perceptual and
 * difference hashes. Each decodes the image with System.Drawing, scales it down to grey levels and
 * hashes it for real; a stream that is no image throws.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace CoenM.ImageHash.HashAlgorithms
{
    internal static class GreyImage
    {
        /// <summary>
        /// Decodes the image and returns it scaled to width x height, as grey levels by row.
        /// </summary>
        public static double[,] Read(Stream stream, int width, int height)
        {
            var grey = new double[height, width];
            using (var image = Image.FromStream(stream))
            using (var small = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            using (var graphics = Graphics.FromImage(small))
            using (var attributes = new ImageAttributes())
            {
                attributes.SetWrapMode(WrapMode.TileFlipXY);
                graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
                graphics.DrawImage(image, new Rectangle(0, 0, width, height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        Color c = small.GetPixel(x, y);
                        grey[y, x] = (c.R * 299 + c.G * 587 + c.B * 114) / 1000;
                    }
                }
            }
            return grey;
        }
    }

    /// <summary>
    /// 8x8 grey levels; a bit for each pixel at or above their mean.
    /// </summary>
    public class AverageHash
    {
        public ulong Hash(Stream stream)
        {
            double[,] grey = GreyImage.Read(stream, 8, 8);
            double mean = grey.Cast<double>().Average();
            ulong hash = 0;
            int bit = 0;
            foreach (double level in grey)
            {
                if (level >= mean)
                {
                    hash |= 1UL << bit;
                }
                bit++;
            }
            return hash;
        }
    }

    /// <summary>
    /// 9x8 grey levels; a bit for each pair of neighbours in a row where the right one is brighter.
    /// </summary>
    public class DifferenceHash
    {
        public ulong Hash(Stream stream)
        {
            double[,] grey = GreyImage.Read(stream, 9, 8);
            ulong hash = 0;
            int bit = 0;
            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    if (grey[y, x] < grey[y, x + 1])
                    {
                        hash |= 1UL << bit;
                    }
                    bit++;
                }
            }
            return hash;
        }
    }

    /// <summary>
    /// 32x32 grey levels, a 2-D discrete cosine transform, and a bit for each of the 8x8 lowest
    /// frequencies above their median.
    /// </summary>
    public class PerceptualHash
    {
        private const int Size = 32;

        public ulong Hash(Stream stream)
        {
            double[,] grey = GreyImage.Read(stream, Size, Size);
            var low = new double[64];
            for (int v = 0; v < 8; v++)
            {
                for (int u = 0; u < 8; u++)
                {
                    double sum = 0;
                    for (int y = 0; y < Size; y++)
                    {
                        for (int x = 0; x < Size; x++)
                        {
                            sum += grey[y, x] * Math.Cos((2 * x + 1) * u * Math.PI / (2 * Size)) * Math.Cos((2 * y + 1) * v * Math.PI / (2 * Size));
                        }
                    }
                    low[v * 8 + u] = sum;
                }
            }
            double[] sorted = low.OrderBy(c => c).ToArray();
            double median = (sorted[31] + sorted[32]) / 2;
            ulong hash = 0;
            for (int bit = 0; bit < 64; bit++)
            {
                if (low[bit] > median)
                {
                    hash |= 1UL << bit;
                }
            }
            return hash;
        }
    }
}
