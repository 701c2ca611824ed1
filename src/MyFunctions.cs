using System;
using System.Drawing;

namespace EE_FastBuilder
{
    public static class MyFunctions
    {
        public static int Constrain(int value, int min, int max)
        {
            return value < min ? min : value > max ? max : value;
        }

        /// <summary>
        /// Turns a rect whose Width and Height are end block minus start block (0 or negative after
        /// a drag up or left) into a plain rect holding both the start and the end block.
        /// </summary>
        public static Rectangle GetBetterRect(Rectangle r)
        {
            return new Rectangle(Math.Min(r.X, r.X + r.Width), Math.Min(r.Y, r.Y + r.Height), Math.Abs(r.Width) + 1, Math.Abs(r.Height) + 1);
        }

        /// <summary>
        /// One pixel per block: an empty block is black, any other id an opaque colour of its own.
        /// </summary>
        public static Bitmap GetMap(WorldSaver.World w)
        {
            Bitmap map = new Bitmap(w.Width, w.Height);
            for (int y = 0; y < w.Height; ++y)
            {
                for (int x = 0; x < w.Width; ++x)
                {
                    // 97, 57 and 131 share no factor with 192, so ids 1 to 191 differ in each channel.
                    uint id = unchecked((uint)w[x, y]);
                    map.SetPixel(x, y, id == 0 ? Color.Black : Color.FromArgb((int)(64 + id * 97 % 192), (int)(64 + id * 57 % 192), (int)(64 + id * 131 % 192)));
                }
            }
            return map;
        }
    }
}
