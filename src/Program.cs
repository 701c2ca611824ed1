/*
 * Loads the world file named by the first argument, takes an optional starting rectangle from the
 * next four, and shows the TileWizard dialog over that world. After OK it prints the chosen
 * structure and its X and Y steps. It returns 2 for a wrong argument count, 1 when loading fails
 * or the dialog is cancelled, and 0 otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EE_FastBuilder
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length != 1 && args.Length != 5)
            {
                Console.Error.WriteLine("Usage: EE_FastBuilder.exe WORLD [X Y WIDTH HEIGHT]");
                return 2;
            }
            WorldSaver.World world;
            try
            {
                world = WorldSaver.Load(args[0]);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
            Rectangle s = new Rectangle();
            if (args.Length == 5) s = new Rectangle(int.Parse(args[1]), int.Parse(args[2]), int.Parse(args[3]), int.Parse(args[4]));
            using (TileWizard wizard = new TileWizard(world, s))
            {
                if (wizard.ShowDialog() != DialogResult.OK)
                {
                    Console.WriteLine("Cancelled");
                    return 1;
                }
                // GetBetterRect turns a rect such as (5,7,-3,-4) into 2,3 4x5, so the printed size
                // counts both corner blocks.
                Rectangle r = MyFunctions.GetBetterRect(wizard.refRect);
                Console.WriteLine("Structure {0},{1} {2}x{3}, X step {4}, Y step {5}", r.X, r.Y, r.Width, r.Height, wizard.xStep, wizard.yStep);
                return 0;
            }
        }
    }
}
