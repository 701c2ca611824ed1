/*
 * Tests a TileWizard opened on a 12 by 10 world with one block at (3, 3), driving it only through
 * its own panels and buttons and reading back its refRect, xStep, yStep and DialogResult. Each
 * test calls Open first, then sends mouse input through Drag and Raise and button clicks through
 * Click. Find and Selected work only after Open has set the wizard. xUnit builds a fresh instance
 * for each test, so every test gets a new world and its own wizard, which Dispose closes.
 */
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
    /// <summary>
    /// Set only by Open; Dispose dereferences it, so a test that never calls Open fails in Dispose.
    /// </summary>
    private TileWizard wizard;

    public WizardTests()
    {
        // Block (3, 3) lies in columns 2 to 4 and rows 3 to 4, the structure most tests select.
        world[3, 3] = 1;
    }

    public void Dispose()
    {
        wizard.Dispose();
    }

    /// <summary>
    /// The structure is passed in refRect's end-minus-start form, the form GetBetterRect reads.
    /// </summary>
    private void Open(Rectangle s = new Rectangle())
    {
        wizard = new TileWizard(world, s);
        wizard.Show();
    }

    private T Find<T>(string name) where T : Control
    {
        // Searches nested controls too and takes the first match; a missing name throws.
        return (T)wizard.Controls.Find(name, true)[0];
    }

    private static void Raise(Control c, string method, EventArgs e)
    {
        // Invoking the protected method through reflection still dispatches virtually, so the
        // event fires and every handler wired to it runs.
        typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
    }

    /// <summary>Press at one point, move to the other unless it is the same, release there.</summary>
    private void Drag(string panel, MouseButtons button, int x1, int y1, int x2, int y2)
    {
        Panel p = Find<Panel>(panel);
        Raise(p, "OnMouseDown", new MouseEventArgs(button, 1, x1, y1, 0));
        // Equal points give a plain click, press and release with no move between.
        if (x1 != x2 || y1 != y2) Raise(p, "OnMouseMove", new MouseEventArgs(button, 0, x2, y2, 0));
        Raise(p, "OnMouseUp", new MouseEventArgs(button, 1, x2, y2, 0));
    }

    private void Click(string button)
    {
        Find<Button>(button).PerformClick();
    }

    private Rectangle Selected()
    {
        // A drag from (2, 3) to (4, 4) gives refRect (2, 3, 2, 1), which becomes (2, 3, 3, 2); the
        // reverse drag gives (4, 4, -2, -1), which becomes the same rect.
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
            // Blue marks (5, 4), the far corner of the second outline.
            Assert.Equal(Color.Blue.ToArgb(), shot.GetPixel(5, 4).ToArgb());
            // Inside the outline, the block keeps its map colour.
            Assert.Equal(MyFunctions.GetMap(world).GetPixel(3, 3), shot.GetPixel(3, 3));
            // (6, 5) is an empty block, so black means the first outline's corner was erased.
            Assert.Equal(Color.Black.ToArgb(), shot.GetPixel(6, 5).ToArgb());
        }
    }

    [Fact]
    public void RightDragSelectsTheStructure()
    {
        Open();
        Drag("wizardPanel1", MouseButtons.Right, 2, 3, 4, 4);
        Assert.Equal(new Rectangle(2, 3, 3, 2), Selected());
        Drag("wizardPanel1", MouseButtons.Right, 4, 4, 2, 3);
        Assert.Equal(new Rectangle(2, 3, 3, 2), Selected());
        // Column 20 is past the world's 12.
        Drag("wizardPanel1", MouseButtons.Right, 20, 3, 20, 3);
        // A press and release outside the world leaves the earlier selection in place.
        Assert.Equal(new Rectangle(2, 3, 3, 2), Selected());
    }

    [Fact]
    public void RightDragOnStage2PicksTheXStep()
    {
        Open();
        Drag("wizardPanel1", MouseButtons.Right, 2, 3, 4, 4);
        Click("button2");
        Drag("wizardPanel2", MouseButtons.Right, 3, 3, 8, 3);
        // The expected steps equal the release column minus the structure's left column 2, kept
        // from 0 to 7: 8 gives 6, 30 gives 7, 0 gives 0.
        Assert.Equal(6, wizard.xStep);
        // The copy ends on column 11, the world's last.
        Drag("wizardPanel2", MouseButtons.Right, 3, 3, 30, 3);
        Assert.Equal(7, wizard.xStep);
        Drag("wizardPanel2", MouseButtons.Right, 3, 3, 0, 3);
        Assert.Equal(0, wizard.xStep);
    }

    [Fact]
    public void RightDragOnStage3PicksTheYStep()
    {
        Open();
        Drag("wizardPanel1", MouseButtons.Right, 2, 3, 4, 4);
        Click("button2");
        // The second click moves on to stage 3 without any X drag.
        Click("button2");
        Drag("wizardPanel3", MouseButtons.Right, 3, 3, 3, 7);
        // Likewise, release row 7 minus top row 3 gives 4, and the cap is 5.
        Assert.Equal(4, wizard.yStep);
        // The copy ends on row 9, the world's last.
        Drag("wizardPanel3", MouseButtons.Right, 3, 3, 3, 30);
        Assert.Equal(5, wizard.yStep);
        Drag("wizardPanel3", MouseButtons.Right, 3, 3, 3, 0);
        Assert.Equal(0, wizard.yStep);
    }

    [Fact]
    public void BackNextAndCancelMoveBetweenTheStages()
    {
        Open();
        Button back = Find<Button>("button1");
        Button next = Find<Button>("button2");
        Label label = Find<Label>("label1");
        Assert.False(back.Enabled);
        Assert.Equal("Select the structure you want to tile.", label.Text);
        Drag("wizardPanel1", MouseButtons.Right, 2, 3, 4, 4);
        Click("button2");
        Assert.True(back.Enabled);
        Assert.Equal("Select where the next structure in the X direction (right) is.", label.Text);
        Drag("wizardPanel2", MouseButtons.Right, 3, 3, 8, 3);
        Click("button2");
        Assert.Equal("Done", next.Text);
        Assert.Equal("Select where the next structure in the Y direction (down) is.", label.Text);
        Drag("wizardPanel3", MouseButtons.Right, 3, 3, 3, 7);
        Click("button1");
        // Going back clears the step picked on the stage being left.
        Assert.Equal(0, wizard.yStep);
        Assert.Equal(6, wizard.xStep);
        Assert.Equal("Next", next.Text);
        Click("button1");
        Assert.Equal(0, wizard.xStep);
        Assert.False(back.Enabled);
        Assert.Equal("Select the structure you want to tile.", label.Text);
        Click("button3");
        Assert.Equal(DialogResult.Cancel, wizard.DialogResult);
    }

    [Fact]
    public void LeftDragPansAndTheWheelZoomsAboutTheCursor()
    {
        Open();
        Panel p = Find<Panel>("wizardPanel1");
        // A left drag of 3 pixels right and 1 down shifts the view, so pixel (9, 7) now shows
        // block (6, 6).
        Drag("wizardPanel1", MouseButtons.Left, 6, 6, 9, 7);
        // At one pixel per block a step down changes nothing.
        Raise(p, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 9, 7, -120));
        Drag("wizardPanel1", MouseButtons.Right, 9, 7, 9, 7);
        Assert.Equal(new Rectangle(6, 6, 1, 1), Selected());
        // A step up zooms to two pixels a block, keeping block (6, 6) under the cursor.
        Raise(p, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 9, 7, 120));
        Drag("wizardPanel1", MouseButtons.Right, 9, 7, 9, 7);
        Assert.Equal(new Rectangle(6, 6, 1, 1), Selected());
        // Two pixels a block now: four pixels right is two blocks.
        Drag("wizardPanel1", MouseButtons.Right, 13, 7, 13, 7);
        Assert.Equal(new Rectangle(8, 6, 1, 1), Selected());
    }

    [Fact]
    public void APreselectedStructureIsHandedBackOnDone()
    {
        // The rect (4, 5, -2, -1) covers blocks 2 to 4 across and 4 to 5 down.
        Open(new Rectangle(4, 5, -2, -1));
        Click("button2");
        Click("button2");
        Click("button2");
        Assert.Equal(DialogResult.OK, wizard.DialogResult);
        // Done hands refRect back in the form it was given, not reduced by GetBetterRect.
        Assert.Equal(new Rectangle(4, 5, -2, -1), wizard.refRect);
    }
}
