/*
 * Tests WorldSaver.Load on temporary text files, and checks the rect and bitmap helpers in
 * MyFunctions against small hand-built inputs.
 */
using System;
using System.Drawing;
using System.IO;
using EE_FastBuilder;
using Xunit;

public class WorldTests
{
    [Fact]
    public void LoadReadsRowsTopToBottom()
    {
        string path = Path.GetTempFileName();
        // Runs of spaces and a tab each count as one separator, so the second row still holds
        // three ids.
        File.WriteAllText(path, "0 1 2\n3  0\t4\n");
        WorldSaver.World w = WorldSaver.Load(path);
        Assert.Equal(3, w.Width);
        Assert.Equal(2, w.Height);
        Assert.Equal(2, w[2, 0]);
        Assert.Equal(3, w[0, 1]);
        Assert.Equal(4, w[2, 1]);
        File.Delete(path);
    }

    [Fact]
    public void LoadNamesTheLineOfABadRow()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "0 1 2\n0 1 2\n3 4\n");
        // The third row has two ids against the first row's three, and the message counts lines
        // from 1.
        Assert.Contains("line 3", Assert.Throws<FormatException>(() => WorldSaver.Load(path)).Message);
        File.WriteAllText(path, "0 1 2\n0 x 2\n");
        Assert.Contains("line 2", Assert.Throws<FormatException>(() => WorldSaver.Load(path)).Message);
        File.Delete(path);
    }

    [Fact]
    public void GetBetterRectHoldsStartAndEndBlock()
    {
        Assert.Equal(new Rectangle(2, 3, 4, 5), MyFunctions.GetBetterRect(new Rectangle(2, 3, 3, 4)));
        // Min(5, 5-3) is 2 and Min(7, 7-4) is 3, and the sizes become 3+1 and 4+1.
        Assert.Equal(new Rectangle(2, 3, 4, 5), MyFunctions.GetBetterRect(new Rectangle(5, 7, -3, -4)));
        Assert.Equal(new Rectangle(5, 7, 1, 1), MyFunctions.GetBetterRect(new Rectangle(5, 7, 0, 0)));
    }

    [Fact]
    public void GetMapHasAPixelPerBlock()
    {
        WorldSaver.World w = new WorldSaver.World(3, 2);
        w[1, 0] = 1;
        w[2, 1] = 2;
        Bitmap map = MyFunctions.GetMap(w);
        Assert.Equal(new Size(3, 2), map.Size);
        Assert.Equal(Color.Black.ToArgb(), map.GetPixel(0, 0).ToArgb());
        Assert.Equal(255, map.GetPixel(1, 0).A);
        Assert.NotEqual(Color.Black.ToArgb(), map.GetPixel(1, 0).ToArgb());
        // Id 1 maps to RGB 161,121,195 and id 2 to 66,178,134, so the two pixels differ.
        Assert.NotEqual(map.GetPixel(1, 0), map.GetPixel(2, 1));
    }
}
