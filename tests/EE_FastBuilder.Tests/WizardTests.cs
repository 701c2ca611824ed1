using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using EE_FastBuilder;
using Xunit;

/// <summary>
/// Drives a shown TileWizard through its own controls: mouse input goes through the panels'
/// protected On* methods, so the handlers run as InitializeComponent and the constructor wire
/// them. At the start a panel pixel is a block.
/// </summary>
public class WizardTests : IDisposable
{
    // A 12 by 10 world, one block set inside the structure the tests select.
    private readonly WorldSaver.World world = new WorldSaver.World(12, 10);
    private TileWizard wizard;

    public WizardTests()
    {
        world[3, 3] = 1;
    }

    public void Dispose()
    {
        wizard.Dispose();
    }

    private void Open(Rectangle s = new Rectangle())
    {
        wizard = new TileWizard(world, s);
        wizard.Show();
    }

    private T Find<T>(string name) where T : Control
    {
        return (T)wizard.Controls.Find(name, true)[0];
    }

    private static void Raise(Control c, string method, EventArgs e)
    {
        typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
    }

    /// <summary>Press at one point, move to the other unless it is the same, release there.</summary>
    private void Drag(string panel, MouseButtons button, int x1, int y1, int x2, int y2)
    {
        Panel p = Find<Panel>(panel);
        Raise(p, "OnMouseDown", new MouseEventArgs(button, 1, x1, y1, 0));
        if (x1 != x2 || y1 != y2) Raise(p, "OnMouseMove", new MouseEventArgs(button, 0, x2, y2, 0));
        Raise(p, "OnMouseUp", new MouseEventArgs(button, 1, x2, y2, 0));
    }

    private void Click(string button)
    {
        Find<Button>(button).PerformClick();
    }

    private Rectangle Selected()
    {
        return MyFunctions.GetBetterRect(wizard.refRect);
    }

    [Fact]
    public void OutlineIsPaintedOverTheMap()
    {
        Open();
        // The first outline, to block (6, 5), must be gone after the second.
        Drag("wizardPanel1", MouseButtons.Right, 2, 2, 6, 5);
        Drag("wizardPanel1", MouseButtons.Right, 2, 2, 5, 4);
        Panel p = Find<Panel>("wizardPanel1");
        using (Bitmap shot = new Bitmap(p.Width, p.Height))
        using (Graphics g = Graphics.FromImage(shot))
        {
            Raise(p, "OnPaint", new PaintEventArgs(g, p.ClientRectangle));
            Assert.Equal(Color.Blue.ToArgb(), shot.GetPixel(5, 4).ToArgb());
            Assert.Equal(MyFunctions.GetMap(world).GetPixel(3, 3), shot.GetPixel(3, 3));
            Assert.Equal(Color.Black.ToArgb(), shot.GetPixel(6, 5).ToArgb());
        }
    }
}
