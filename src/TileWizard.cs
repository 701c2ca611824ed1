/*
 * Runs a three-stage dialog over a world map in which the user outlines a structure, then sets how
 * far its copies sit to the right and downward, leaving the result in refRect, xStep and yStep.
 * The map bitmap and a mask bitmap of the world's size are drawn at one shared zoom and offset on
 * whichever stage panel is visible. The mask holds outlines: blue for the structure, red for the X
 * copy and green for the Y copy. Left-drag pans, the wheel zooms and right-drag edits the current
 * stage's value, while Back and Next swap panels from the stages list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EE_FastBuilder
{
    public partial class TileWizard : Form
    {
        /// <summary>
        /// Each entry pairs a stage panel with the text shown in label1, in stage order;
        /// currentStage indexes this list.
        /// </summary>
        private List<Tuple<Panel,string>> stages;
        private int currentStage;
        /// <summary>
        /// Holds the anchor block plus a signed extent to the far corner, so Width or Height turn
        /// negative when dragging left or up; the drawing code passes it through GetBetterRect
        /// before using it.
        /// </summary>
        public Rectangle refRect;
        public int xStep;
        public int yStep;
        /// <summary>
        /// Last cursor position in panel pixels, shared by all panels; pan deltas are measured
        /// against it.
        /// </summary>
        private Point mousePos = new Point(0, 0);
        /// <summary>
        /// Screen pixels per world block; the wheel never takes it below 1.
        /// </summary>
        private int pixelsPerBlock = 1;
        /// <summary>
        /// Measured in blocks, not pixels: screen x = (block + mapOffset.X) * pixelsPerBlock, so
        /// the mouse handlers find the block as e.X / pixelsPerBlock - mapOffset.X.
        /// </summary>
        private PointF mapOffset = new PointF(0, 0);
        private int worldWidth;
        private int worldHeight;
        private Bitmap map;
        /// <summary>
        /// One pixel per block, painted over the map at the same scale.
        /// </summary>
        private Bitmap mask;
        private bool leftMousePressed;
        private bool rightMousePressed;

        /// <summary>
        /// An empty rectangle for s means no preselected structure.
        /// </summary>
        public TileWizard(WorldSaver.World w, Rectangle s = new Rectangle())
        {
            worldWidth = w.Width;
            worldHeight = w.Height;
            map = MyFunctions.GetMap(w);
            mask = new Bitmap(w.Width, w.Height);

            // A preselected outline is written straight with SetPixel in blue rather than through
            // addColor.
            if(s != new Rectangle())
            {
                refRect = s;
                clearMask();
                Rectangle betterRect = MyFunctions.GetBetterRect(refRect);
                for (int i = 0; i < betterRect.Width; ++i)
                {
                    mask.SetPixel(betterRect.X + i, betterRect.Y, Color.Blue);
                    mask.SetPixel(betterRect.X + i, betterRect.Y + betterRect.Height - 1, Color.Blue);
                }
                for (int i = 0; i < betterRect.Height; ++i)
                {

                    mask.SetPixel(betterRect.X, betterRect.Y + i, Color.Blue);
                    mask.SetPixel(betterRect.X + betterRect.Width - 1, betterRect.Y + i, Color.Blue);
                }
            }

            InitializeComponent();

            // The wheel handler and double buffering are added here for all three panels; double
            // buffering stops flicker on the frequent repaints while dragging and zooming.
            wizardPanel1.MouseWheel += wizardPanel_MouseWheel;
            SetDoubleBuffered(wizardPanel1);
            wizardPanel2.MouseWheel += wizardPanel_MouseWheel;
            SetDoubleBuffered(wizardPanel2);
            wizardPanel3.MouseWheel += wizardPanel_MouseWheel;
            SetDoubleBuffered(wizardPanel3);
            stages = new List<Tuple<Panel, string>>
            {
                new Tuple<Panel, string>(wizardPanel1, "Select the structure you want to tile."),
                new Tuple<Panel, string>(wizardPanel2, "Select where the next structure in the X direction (right) is."),
                new Tuple<Panel, string>(wizardPanel3, "Select where the next structure in the Y direction (down) is.")
            };
            currentStage = 0;
            label1.Text = stages[currentStage].Item2;
        }

        private void SetDoubleBuffered(Panel p)
        {
            // DoubleBuffered is a protected property, so it is set through reflection.
            typeof(Panel).InvokeMember("DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                null,
                p,
                new object[] { true });
        }

        private void TileWizard_Load(object sender, EventArgs e)
        {

        }

        private void button3_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void wizardPanel_Paint(object sender, PaintEventArgs e)
        {
            // Nearest-neighbour sampling with a half-pixel offset draws each block as a sharp
            // square instead of a blurred one.
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
            e.Graphics.DrawImage(map, (int)(mapOffset.X * pixelsPerBlock), (int)(mapOffset.Y * pixelsPerBlock), map.Width * pixelsPerBlock, map.Height * pixelsPerBlock);
            // The mask uses the same destination rectangle as the map, so each mask pixel lands
            // over its block.
            e.Graphics.DrawImage(mask, (int)(mapOffset.X * pixelsPerBlock), (int)(mapOffset.Y * pixelsPerBlock), map.Width * pixelsPerBlock, map.Height * pixelsPerBlock);
        }

        private void wizardPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) leftMousePressed = false;
            if (e.Button == MouseButtons.Right) rightMousePressed = false;
            mousePos = e.Location;
        }

        private void wizardPanel_MouseDown(object sender, MouseEventArgs e)
        {
            (sender as Panel).Focus();
            // Used by panels two and three, where a press only sets flags; taking focus lets the
            // panel receive wheel events.
            if (e.Button == MouseButtons.Left) leftMousePressed = true;
            if (e.Button == MouseButtons.Right) rightMousePressed = true;
            mousePos = e.Location;
        }

        private void wizardPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            // Zooming keeps the block under the cursor fixed. At pixelsPerBlock 2, e.X 100 and
            // offset 0, the block is 50; the offset becomes -50, then -50 + 100/3 ≈ -16.67 at zoom
            // 3, and 100/3 + 16.67 is again 50.
            if(e.Delta > 0)
            {
                mapOffset.X -= e.X / (float)pixelsPerBlock;
                mapOffset.Y -= e.Y / (float)pixelsPerBlock;
                ++pixelsPerBlock;
                mapOffset.X += e.X / (float)pixelsPerBlock;
                mapOffset.Y += e.Y / (float)pixelsPerBlock;
            }
            else if(e.Delta < 0)
            {
                // Zoom out stops at one pixel per block.
                if (pixelsPerBlock == 1) return;
                mapOffset.X -= e.X / (float)pixelsPerBlock;
                mapOffset.Y -= e.Y / (float)pixelsPerBlock;
                --pixelsPerBlock;
                mapOffset.X += e.X / (float)pixelsPerBlock;
                mapOffset.Y += e.Y / (float)pixelsPerBlock;
            }
            else
            {
                // A zero delta changes nothing and skips the repaint.
                return;
            }
            (sender as Panel).Invalidate();
        }

        private void wizardPanel1_MouseDown(object sender, MouseEventArgs e)
        {
            wizardPanel1.Focus();
            if (e.Button == MouseButtons.Left) leftMousePressed = true;
            if (e.Button == MouseButtons.Right)
            {
                rightMousePressed = true;
                // A right click in stage one starts a new rectangle with zero extent at the
                // clicked block.
                Rectangle r = new Rectangle((int)(e.X / (float)pixelsPerBlock - mapOffset.X), (int)(e.Y / (float)pixelsPerBlock - mapOffset.Y), 0, 0);
                // A click outside the world leaves refRect unchanged.
                if (r.X < 0 || r.Y < 0 || r.X >= worldWidth || r.Y >= worldHeight) return;
                refRect = r;
                clearMask();
                mask.SetPixel(refRect.X, refRect.Y, Color.Blue);
                wizardPanel1.Invalidate();
            }
            mousePos = e.Location;
        }

        private void wizardPanel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftMousePressed)
            {
                // The pixel delta divided by the zoom gives the pan in blocks; mousePos then moves
                // so the next event measures from here.
                mapOffset.X += (e.X - mousePos.X) / (float)pixelsPerBlock;
                mapOffset.Y += (e.Y - mousePos.Y) / (float)pixelsPerBlock;
                mousePos = e.Location;
                wizardPanel1.Invalidate();
            }
            if (rightMousePressed)
            {
                // The extent is the bounded cursor block minus the anchor, e.g. anchor X 10 and
                // cursor block 4 give Width -6.
                refRect.Width = MyFunctions.Constrain((int)(e.X / (float)pixelsPerBlock - mapOffset.X), 0, worldWidth - 1) - refRect.X;
                refRect.Height = MyFunctions.Constrain((int)(e.Y / (float)pixelsPerBlock - mapOffset.Y), 0, worldHeight - 1) - refRect.Y;
                clearMask();
                drawRect(refRect, Color.FromArgb(0, 0, 255));
                wizardPanel1.Invalidate();
            }
        }

        private void wizardPanel2_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftMousePressed)
            {
                mapOffset.X += (e.X - mousePos.X) / (float)pixelsPerBlock;
                mapOffset.Y += (e.Y - mousePos.Y) / (float)pixelsPerBlock;
                mousePos = e.Location;
                wizardPanel2.Invalidate();
            }
            if (rightMousePressed)
            {
                Rectangle r = MyFunctions.GetBetterRect(refRect);
                // With a 100-wide world and r at X 10, width 20, the bounds r.X and worldWidth -
                // r.Width keep xStep between 0 and 70, so the red copy ends no further right than
                // column 99.
                xStep = MyFunctions.Constrain((int)(e.X / (float)pixelsPerBlock - mapOffset.X), r.X, worldWidth - r.Width) - r.X;
                clearMask();
                drawRect(refRect, Color.FromArgb(0, 0, 255));
                // The red copy is the structure shifted by xStep only.
                drawRect(moveRect(refRect, xStep, 0), Color.FromArgb(255, 0, 0));
                wizardPanel2.Invalidate();
            }
        }

        /// <summary>
        /// The mask is shared by all three panels, so it is redrawn whenever this stage's panel is
        /// shown or hidden, to drop the marks of the stage before. The X copy is only drawn while
        /// the panel shows, so going back to stage 1 leaves the structure's outline alone.
        /// </summary>
        private void wizardPanel2_VisibleChanged(object sender, EventArgs e)
        {
            clearMask();
            drawRect(refRect, Color.FromArgb(0, 0, 255));
            if (wizardPanel2.Visible) drawRect(moveRect(refRect, xStep, 0), Color.FromArgb(255, 0, 0));
            wizardPanel2.Invalidate();
        }

        private void wizardPanel3_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftMousePressed)
            {
                mapOffset.X += (e.X - mousePos.X) / (float)pixelsPerBlock;
                mapOffset.Y += (e.Y - mousePos.Y) / (float)pixelsPerBlock;
                mousePos = e.Location;
                wizardPanel3.Invalidate();
            }
            if (rightMousePressed)
            {
                Rectangle r = MyFunctions.GetBetterRect(refRect);
                // Same bounding as xStep, on the Y axis against the world height.
                yStep = MyFunctions.Constrain((int)(e.Y / (float)pixelsPerBlock - mapOffset.Y), r.Y, worldHeight - r.Height) - r.Y;
                clearMask();
                drawRect(refRect, Color.FromArgb(0, 0, 255));
                // All three outlines are redrawn because the mask was just cleared; overlapping
                // edges mix through addColor.
                drawRect(moveRect(refRect, xStep, 0), Color.FromArgb(255, 0, 0));
                drawRect(moveRect(refRect, 0, yStep), Color.FromArgb(0, 255, 0));
                wizardPanel3.Invalidate();
            }
        }

        private void wizardPanel3_VisibleChanged(object sender, EventArgs e)
        {
            clearMask();
            drawRect(refRect, Color.FromArgb(0, 0, 255));
            // Stage three shows the X copy from stage two alongside the Y copy.
            drawRect(moveRect(refRect, xStep, 0), Color.FromArgb(255, 0, 0));
            drawRect(moveRect(refRect, 0, yStep), Color.FromArgb(0, 255, 0));
            wizardPanel3.Invalidate();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Leaving the last stage restores the Next label that was changed to Done.
            if (currentStage == stages.Count - 1) button2.Text = "Next";
            stages[currentStage].Item1.Visible = false;
            stages[currentStage].Item1.Enabled = false;
            // The step of the stage being left goes back to 0, so returning to that stage starts
            // with its copy on the structure.
            if (currentStage == 2) yStep = 0;
            if (currentStage == 1) xStep = 0;
            --currentStage;
            stages[currentStage].Item1.Visible = true;
            stages[currentStage].Item1.Enabled = true;
            label1.Text = stages[currentStage].Item2;
            // Back has nowhere to go from the first stage.
            if (currentStage == 0) button1.Enabled = false;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Leaving the last stage with OK is the only path that returns refRect, xStep and
            // yStep as a result.
            if(currentStage == stages.Count - 1) //Done
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            // Back becomes usable once past the first stage.
            if (currentStage == 0) button1.Enabled = true;
            stages[currentStage].Item1.Visible = false;
            stages[currentStage].Item1.Enabled = false;
            ++currentStage;
            stages[currentStage].Item1.Visible = true;
            stages[currentStage].Item1.Enabled = true;
            label1.Text = stages[currentStage].Item2;
            // On the last stage the same button finishes the dialog.
            if (currentStage == stages.Count - 1) button2.Text = "Done";
        }

        private void drawRect(Rectangle r, Color c)
        {
            // Both loops visit the four corners, so a corner gets the colour added twice; the 255
            // bound keeps a pure colour unchanged there.
            Rectangle r2 = MyFunctions.GetBetterRect(r);
            for (int i = 0; i < r2.Width; ++i)
            {
                addColor(r2.X + i, r2.Y, c);
                addColor(r2.X + i, r2.Y + r2.Height - 1, c);
            }
            for (int i = 0; i < r2.Height; ++i)
            {

                addColor(r2.X, r2.Y + i, c);
                addColor(r2.X + r2.Width - 1, r2.Y + i, c);
            }
        }

        private void addColor(int x, int y, Color c)
        {
            // Channels are added, so overlaps mix: blue (0,0,255) over red (255,0,0) gives magenta
            // (255,0,255). An untouched pixel is transparent black, so it takes c as is, and
            // FromArgb with three values makes the result fully opaque.
            Color origColor = mask.GetPixel(x, y);
            mask.SetPixel(x, y, Color.FromArgb(
                MyFunctions.Constrain(c.R + origColor.R, 0, 255),
                MyFunctions.Constrain(c.G + origColor.G, 0, 255),
                MyFunctions.Constrain(c.B + origColor.B, 0, 255)));
        }

        /// <summary>
        /// Starts the mask over as a new, fully transparent bitmap. Clearing it through
        /// Graphics.Clear(Color.Transparent) fails under Mono: libgdiplus then draws the mask as
        /// empty whatever SetPixel writes into it, and skips any later clear to transparent, so
        /// old outlines would stay in its pixels.
        /// </summary>
        private void clearMask()
        {
            mask.Dispose();
            mask = new Bitmap(worldWidth, worldHeight);
        }

        private Rectangle moveRect(Rectangle r, int x, int y)
        {
            // Shifts the position and keeps the signed Width and Height as they are.
            return new Rectangle(r.X + x, r.Y + y, r.Width, r.Height);
        }
    }
}
