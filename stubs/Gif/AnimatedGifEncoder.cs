// Stand-in for MelviniaGifRecoder.Encoding.AnimatedGifEncoder (outside GIF encoding library):
// writes an animated GIF89a. Each frame is coloured and LZW-packed by System.Drawing's GIF
// encoder; this class joins the frames with their delay and the loop count.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace MelviniaGifRecoder.Encoding
{
    public class AnimatedGifEncoder
    {
        private FileStream output;
        private int delay;
        private int repeat = -1;
        private bool firstFrame = true;

        /// <summary>
        /// Starts a GIF file.
        /// </summary>
        public void Start(string file)
        {
            output = new FileStream(file, FileMode.Create, FileAccess.Write);
        }

        /// <summary>
        /// Delay of each following frame in milliseconds.
        /// </summary>
        public void SetDelay(int ms)
        {
            delay = (int)Math.Round(ms / 10.0);
        }

        /// <summary>
        /// Number of times the frames are shown: 0 loops forever, -1 plays once.
        /// </summary>
        public void SetRepeat(int iter)
        {
            repeat = iter;
        }

        /// <summary>
        /// Adds a frame at (x, y); the first frame gives the size of the picture.
        /// </summary>
        public void AddFrame(Bitmap im, int x, int y)
        {
            byte[] gif;
            using (var ms = new MemoryStream())
            {
                im.Save(ms, ImageFormat.Gif);
                gif = ms.ToArray();
            }
            if (firstFrame)
            {
                output.Write(System.Text.Encoding.ASCII.GetBytes("GIF89a"), 0, 6);
                WriteShort(im.Width);
                WriteShort(im.Height);
                output.WriteByte(0);    // no global colour table
                output.WriteByte(0);
                output.WriteByte(0);
                if (repeat >= 0)
                {
                    output.Write(new byte[] { 0x21, 0xFF, 11 }, 0, 3);
                    output.Write(System.Text.Encoding.ASCII.GetBytes("NETSCAPE2.0"), 0, 11);
                    output.Write(new byte[] { 3, 1 }, 0, 2);
                    WriteShort(repeat);
                    output.WriteByte(0);
                }
                firstFrame = false;
            }
            // Graphic control extension: delay, no disposal, no transparency
            output.Write(new byte[] { 0x21, 0xF9, 4, 0 }, 0, 4);
            WriteShort(delay);
            output.Write(new byte[] { 0, 0 }, 0, 2);

            int flags = gif[10];
            int pos = 13;
            int globalStart = pos, globalSize = 0;
            if ((flags & 0x80) != 0)
            {
                globalSize = 3 << ((flags & 7) + 1);
                pos += globalSize;
            }
            while (pos < gif.Length && gif[pos] != 0x3B)
            {
                if (gif[pos] == 0x21)
                {
                    pos += 2;
                    pos = SkipBlocks(gif, pos);
                    continue;
                }
                // Image descriptor: written at (x, y) with the frame's colour table as local table
                int packed = gif[pos + 9];
                output.WriteByte(0x2C);
                WriteShort(x);
                WriteShort(y);
                output.Write(gif, pos + 5, 4);
                pos += 10;
                if ((packed & 0x80) != 0)
                {
                    int localSize = 3 << ((packed & 7) + 1);
                    output.WriteByte((byte)packed);
                    output.Write(gif, pos, localSize);
                    pos += localSize;
                }
                else
                {
                    output.WriteByte((byte)(0x80 | (packed & 0x40) | (flags & 7)));
                    output.Write(gif, globalStart, globalSize);
                }
                int dataStart = pos;
                pos = SkipBlocks(gif, pos + 1);
                output.Write(gif, dataStart, pos - dataStart);
                break;
            }
        }

        /// <summary>
        /// Ends the GIF file and closes it.
        /// </summary>
        public void Finish()
        {
            output.WriteByte(0x3B);
            output.Close();
        }

        private static int SkipBlocks(byte[] gif, int pos)
        {
            while (gif[pos] != 0)
            {
                pos += gif[pos] + 1;
            }
            return pos + 1;
        }

        private void WriteShort(int value)
        {
            output.WriteByte((byte)(value & 0xFF));
            output.WriteByte((byte)((value >> 8) & 0xFF));
        }
    }
}
