/*
 * Checks that, with the promoting-view setting turned on, starting the window opens one side
 * window owned by it, placed against its right edge with the same top and height, and that the
 * side window's bounds keep matching after the main window is moved and then resized. The setting
 * is saved when the test class is built and put back on Dispose, which also disposes any side
 * window still open so the next test starts without one.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TORTEZA.FileSystemUIComponent;
using Xunit;

namespace WindowTests
{
    /// <summary>
    /// With IsPromotingViewShown set, a side window opens against the main window's right edge
    /// and follows the main window when it moves or is resized.
    /// </summary>
    public class PromotingViewTests : WindowTestBase
    {
        /// <summary>
        /// Read at construction, before the test changes the setting, so Dispose can restore it.
        /// </summary>
        private readonly bool _oldSetting = Common.AppSettings.IsPromotingViewShown;

        public override void Dispose()
        {
            Common.AppSettings.IsPromotingViewShown = _oldSetting;
            base.Dispose();
            // ToList copies the open forms first, because disposing a form removes it from
            // Application.OpenForms while it would still be enumerated.
            foreach (PromotingView side in Application.OpenForms.OfType<PromotingView>().ToList())
                side.Dispose();
        }

        private Rectangle Expected
        {
            // The side window keeps its own width, so only its position and height are checked;
            // e.g. a main window at left 100 with width 800 expects the side window at x 900.
            get { return new Rectangle(Window.Right, Window.Top, Side.Width, Window.Height); }
        }

        private PromotingView Side
        {
            // SingleOrDefault throws if two side windows are open, so every use of Side also
            // checks that only one opened.
            get { return Application.OpenForms.OfType<PromotingView>().SingleOrDefault(); }
        }

        [Fact]
        public void TheSideWindowOpensBesideTheMainWindowAndFollowsItWhenItMovesOrIsResized()
        {
            DiskFile(@"Data\readme.txt", "hello");
            Common.AppSettings.IsPromotingViewShown = true;

            StartWindow();
            PumpUntil(() => Side != null && Side.Visible);
            Assert.Same(Window, Side.Owner);
            Assert.Equal(Expected, Side.Bounds);

            Point location = new Point(Window.Left + 40, Window.Top + 30);
            Window.Location = location;
            // Waits on both conditions, since the side window's bounds are only updated as
            // messages are pumped after the move.
            PumpUntil(() => Window.Location == location && Side.Bounds == Expected);

            Size size = new Size(Window.Width - 60, Window.Height - 50);
            Window.Size = size;
            PumpUntil(() => Window.Size == size && Side.Bounds == Expected);
        }
    }
}
