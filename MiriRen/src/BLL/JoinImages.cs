/*
 * Stacks image files vertically into one bitmap of a given width and scales each image in
 * proportion. A first pass loads every image and works out its scaled height, so the result can be
 * sized. A second pass draws each image under the one before it and disposes it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MiriRen.BLL
{
    /// <summary>
    /// 拼接图片
    /// </summary>
    public static class JoinImages
    {
        /// <summary>
        /// 把图片从上到下拼成一张长图，每张图片按比例缩放到指定宽度
        /// </summary>
        /// <param name="files">按顺序排列的图片文件</param>
        /// <param name="width">长图的宽度（像素）</param>
        /// <returns>拼接得到的图片</returns>
        public static Image Merge(string[] files, int width)
        {
            Image[] images = new Image[files.Length];
            int[] heights = new int[files.Length];
            int height = 0;
            for (int i = 0; i < files.Length; i++)
            {
                images[i] = Image.FromFile(files[i]);
                // The scaled height is height × width / original width, computed in double and
                // then truncated. For example, a 400×300 image at width 800 gives 600.
                heights[i] = (int)((double)images[i].Height * width / images[i].Width);
                height += heights[i];
            }
            Bitmap result = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                int top = 0;
                for (int i = 0; i < images.Length; i++)
                {
                    // top adds up the truncated heights, so the images meet with no gap, and the
                    // last one ends exactly at the bitmap's height.
                    g.DrawImage(images[i], 0, top, width, heights[i]);
                    top += heights[i];
                    // Each source image is disposed as soon as it has been drawn. The returned
                    // bitmap belongs to the caller.
                    images[i].Dispose();
                }
            }
            return result;
        }
    }
}
