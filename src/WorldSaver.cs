using System;
using System.Globalization;
using System.IO;

namespace EE_FastBuilder
{
    public static class WorldSaver
    {
        /// <summary>
        /// A block world, one block id per (x, y); 0 is an empty block.
        /// </summary>
        public class World
        {
            private readonly int[,] blocks;

            public World(int width, int height)
            {
                Width = width;
                Height = height;
                blocks = new int[width, height];
            }

            public int Width { get; }
            public int Height { get; }

            public int this[int x, int y]
            {
                get { return blocks[x, y]; }
                set { blocks[x, y] = value; }
            }
        }

        /// <summary>
        /// Reads a world file: one line per row, top to bottom, each row its block ids separated by
        /// white space. Every row must hold as many ids as the first.
        /// </summary>
        public static World Load(string path)
        {
            string[] lines = File.ReadAllLines(path);
            string[][] rows = new string[lines.Length][];
            for (int y = 0; y < lines.Length; ++y)
            {
                rows[y] = lines[y].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (rows[y].Length != rows[0].Length)
                    throw new FormatException(string.Format("{0}, line {1}: {2} blocks in a row of {3}", path, y + 1, rows[y].Length, rows[0].Length));
            }
            World w = new World(lines.Length == 0 ? 0 : rows[0].Length, lines.Length);
            for (int y = 0; y < w.Height; ++y)
            {
                for (int x = 0; x < w.Width; ++x)
                {
                    int id;
                    if (!int.TryParse(rows[y][x], NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out id))
                        throw new FormatException(string.Format("{0}, line {1}: \"{2}\" is not a whole number", path, y + 1, rows[y][x]));
                    w[x, y] = id;
                }
            }
            return w;
        }
    }
}
