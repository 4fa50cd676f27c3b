/*
 * Shows a loading placeholder: a fixed 240 by 60 panel with a caption label above a marquee
 * progress bar, kept in the middle of the control by moving it on every resize.
 */
using System.Windows.Forms;

namespace TORTEZA.FileSystemUIComponent
{
    /// <summary>
    /// Shown in place of the partition view while the partitions are read.
    /// </summary>
    public class PartitionViewBusyControl : UserControl
    {
        public PartitionViewBusyControl()
        {
            Label lblLoading = new Label();
            lblLoading.Text = Common.Message.FILESYSTEMUICOMPONENT_NAVIGATION_TOOLTIP_LOADING;
            lblLoading.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            lblLoading.Dock = DockStyle.Fill;

            ProgressBar objProgress = new ProgressBar();
            objProgress.Style = ProgressBarStyle.Marquee;
            objProgress.Dock = DockStyle.Bottom;

            Panel pnlCentre = new Panel();
            pnlCentre.Size = new System.Drawing.Size(240, 60);
            pnlCentre.Anchor = AnchorStyles.None;
            pnlCentre.Controls.Add(lblLoading);
            // The bar is added after the label, so it is docked first and takes the bottom edge,
            // and the Fill label takes the space above it.
            pnlCentre.Controls.Add(objProgress);
            Controls.Add(pnlCentre);
            // The panel's location is computed from the control's size, so a 400 by 300 control
            // puts the panel at (80, 120).
            Resize += delegate { pnlCentre.Location = new System.Drawing.Point((Width - pnlCentre.Width) / 2, (Height - pnlCentre.Height) / 2); };
        }
    }
}
