/*
 * Shows partitions as large icons in a drive list, grouped as hard disks, removable storage and
 * network locations, with a property grid beside it for the chosen partition. initialiZePartitions
 * stores the PartitionInfo array, fills the list and tags each hard disk and removable item with
 * its partition's GUID. Every scan and property path later turns a GUID back into a PartitionInfo
 * through getSinglePartition over that stored array. Each item gets a green Scan and a
 * Tomato-coloured Formatted Scan button drawn over the list. The buttons are kept in two lists
 * whose indices match the item indices, and they are disposed and rebuilt on resize, scroll and
 * key events so they follow the items. Scan requests leave only through the eGetPartitionForScan
 * and eGetPartitionFormattedScan events; the control itself starts no scan.
 */
using TORTEZA.FileSystemItems;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TORTEZA.FileSystemUIComponent.View
{
    public partial class PartitionViewUsrCntrl : UserControl
    {
        #region DLL Imports

        /// <summary>
        /// Win32 SendMessage; in this class it is used only to send LVM_SETICONSPACING to the drive
        /// list's window handle.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        #endregion

        #region Member Variable
        /// <summary>
        /// Raised by a Scan button, by the context-menu Scan entry and by a double click, with the
        /// PartitionInfo found for the item's GUID; the argument may be null.
        /// </summary>
        public event GetPartitionForScan eGetPartitionForScan;
        /// <summary>
        /// Raised only by the Formatted Scan buttons, with the same GUID lookup and the same
        /// possible null argument.
        /// </summary>
        public event GetPartitionFormattedScan eGetPartitionFormattedScan;
        /// <summary>
        /// Item under the cursor at the last mouse click, or null after a click on empty space; the
        /// context-menu entry and a double click act on it.
        /// </summary>
        private ListViewItem m_Item = null;
        /// <summary>
        /// Four 125-pixel images whose indices 0 to 3 are the image indices chosen per group in
        /// initialiZePartitions.
        /// </summary>
        public ImageList f_ImgList = null;
        /// <summary>
        /// Array last passed to initialiZePartitions; getSinglePartition searches it, and it may
        /// hold null entries.
        /// </summary>
        public PartitionInfo[] m_PartInfo = null;
        /// <summary>
        /// Property names filled by addPropList, kept in insertion order.
        /// </summary>
        internal List<string> m_ObjPropList = null;
        private PropertyGrid m_objPropertyGrid = null;
        private Button m_ObjBtn = null;
        /// <summary>
        /// True while initialiZePartitions rebuilds the list; its finally block resets it.
        /// </summary>
        private bool m_blCurrentProcess = false;
        /// <summary>
        /// Scan buttons, where button i is paired with driveLstView.Items[i].
        /// </summary>
        private List<Button> m_listButton = null;
        /// <summary>
        /// Formatted Scan buttons, paired with the items by index in the same way.
        /// </summary>
        private List<Button> m_FormateddScanButtonList = null;
        #endregion

        /// <summary>
        /// Both delegates take the partition to scan, which is null when no stored partition
        /// matched the item's GUID.
        /// </summary>
        public delegate void GetPartitionForScan(PartitionInfo p_PartInfo);
        public delegate void GetPartitionFormattedScan(PartitionInfo p_PartInfo);
        #region Constructor
        public PartitionViewUsrCntrl()
        {
            // The button lists come first: the list's Resize handler rebuilds them while
            // InitializeComponent lays the view out. InitializeComponent must run before the
            // helpers below, because they use pnlPropertyView and driveLstView.
            m_listButton = new List<Button>();
            m_FormateddScanButtonList = new List<Button>();
            InitializeComponent();
            // The grid must exist before setPropertyGridView docks it into pnlPropertyView.
            m_objPropertyGrid = new PropertyGrid();
            setPropertyGridView();
            fillImageList();
            m_ObjPropList = new List<string>();
            addPropList();
        }
        #endregion


        /// <summary>
        /// Packs two 16-bit values into one int, low word first, for a Win32 lParam. The ushort
        /// cast stops a negative low part from sign-extending over the high word. MakeLong(190,
        /// 190) is 190 | (190 &lt;&lt; 16) = 12452030 (0x00BE00BE), and MakeLong(-1, 0) gives 65535
        /// rather than -1.
        /// </summary>
        public int MakeLong(short lowPart, short highPart)
        {
            return (ushort)lowPart | highPart << 16;
        }

        /// <summary>
        /// Sets the spacing between large icons in listview: the low word of lParam is the
        /// horizontal spacing and the high word the vertical, both in pixels. Any exception is
        /// logged and not rethrown.
        /// </summary>
        public void ListViewItem_SetSpacing(ListView listview, short leftPadding, short topPadding)
        {
            try
            {
                // LVM_SETICONSPACING, the list-view message LVM_FIRST (0x1000) plus 53.
                int LVM_SETICONSPACING = 0x1035;
                SendMessage(listview.Handle, LVM_SETICONSPACING, IntPtr.Zero, (IntPtr)MakeLong(leftPadding, topPadding));
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        #region SetUp Methods
        /// <summary>
        /// Docks the grid to fill pnlPropertyView, the right-hand column of tblPartitionView, so it
        /// resizes with the control.
        /// </summary>
        private void setPropertyGridView()
        {
            try
            {
                m_objPropertyGrid.Dock = DockStyle.Fill;
                pnlPropertyView.Controls.Add(m_objPropertyGrid);
            }
            catch (Exception e)
            {
                Common.LogFile.Error(e.Message);
                Common.LogFile.Error(e.StackTrace);
            }
        }
        #endregion

        private void ActiveControl_MouseClick(object sender, MouseEventArgs e)
        {
        }
        #region Public Methods

        /// <summary>
        /// Rebuilds the list from p_ObjPartInfo and keeps the array for later GUID lookups.
        /// Extended-type partitions, fixed partitions labelled System Reserved, network shares
        /// without a letter and unknown media types get no item. An exception for one partition is
        /// logged and that partition skipped. An exception outside the loop, such as a null array,
        /// is logged and ends the rebuild.
        /// </summary>
        public void initialiZePartitions(PartitionInfo[] p_ObjPartInfo)
        {
            ListViewGroup f_Grp = null;
            try
            {
                m_blCurrentProcess = true;

                // Old buttons are disposed and both lists emptied before the items are cleared,
                // because buttons are paired with items by index.
                releaseButtonList();
                m_listButton.Clear();
                m_FormateddScanButtonList.Clear();
                driveLstView.Clear();

                //Save all drives
                m_PartInfo = p_ObjPartInfo;

                //Add Grouping in the Drive List view
                driveLstView.Groups.Add(new ListViewGroup("Hard Disk Drives", System.Windows.Forms.HorizontalAlignment.Left));
                // With the line above, this order fixes the group indices read below: 0 hard
                // disks, 1 removable storage, 2 network.
                driveLstView.Groups.Add(new ListViewGroup("Devices With Removable Storage", System.Windows.Forms.HorizontalAlignment.Left));
                driveLstView.Groups.Add(new ListViewGroup("Network Location", System.Windows.Forms.HorizontalAlignment.Left));

                foreach (PartitionInfo f_ObjPartInfo in p_ObjPartInfo)
                {
                    if (f_ObjPartInfo == null)
                        continue;
                    try
                    {

                        // Partitions typed FileSystemType.Extented are left out of the list.
                        if (f_ObjPartInfo.FileSystemType == FileSystemType.Extented)
                            continue;

                        // NUL characters are stripped before the label is shown or compared with
                        // System Reserved; the cleaned label is written back into the
                        // PartitionInfo.
                        if (f_ObjPartInfo.PartitionLabel != null) f_ObjPartInfo.PartitionLabel = f_ObjPartInfo.PartitionLabel.Replace("\0", "");

                        // Media type strings must match exactly, case included. Fixed disks and
                        // SSDs go to group 0 unless their label is exactly System Reserved.
                        if ((string.Equals(f_ObjPartInfo.DeviceMediaType, "Fixed hard disk media") || string.Equals(f_ObjPartInfo.DeviceMediaType, "Solid State Drive")) && !string.Equals(f_ObjPartInfo.PartitionLabel, "System Reserved"))
                        {
                            ListViewItem f_Element = null;
                            f_Grp = driveLstView.Groups[0];

                            // Image 0 marks the C: partition, matched case-insensitively through
                            // ToUpper; other lettered partitions use image 1. For label Data and
                            // letter D: the text is Data (D:).
                            if (!string.IsNullOrEmpty(f_ObjPartInfo.PartitionLetter) && f_ObjPartInfo.PartitionLetter.ToUpper() == @"C:")
                            {
                                f_Element = new ListViewItem(f_ObjPartInfo.PartitionLabel + " (" + f_ObjPartInfo.PartitionLetter + ")", 0, f_Grp);
                                f_Element.ToolTipText = "Right-click a partition to scan";
                            }
                            else if (!string.IsNullOrEmpty(f_ObjPartInfo.PartitionLetter))
                            {
                                f_Element = new ListViewItem(f_ObjPartInfo.PartitionLabel + " (" + f_ObjPartInfo.PartitionLetter + ")", 1, f_Grp);
                                f_Element.ToolTipText = "Right-click a partition to scan";
                            }
                            else
                            {
                                // With no letter the label alone is shown, or Unnamed Partition
                                // when the label is null or empty.
                                string f_strPartitionLabel = (!string.IsNullOrEmpty(f_ObjPartInfo.PartitionLabel)) ? f_ObjPartInfo.PartitionLabel : "Unnamed Partition";

                                f_Element = new ListViewItem(f_strPartitionLabel, 1, f_Grp);
                                f_Element.ToolTipText = "Right-click a partition to scan";
                            }

                            // A PartitionLabelWMI of exactly Lost-Partition draws the item text in
                            // red.
                            if (string.Equals(f_ObjPartInfo.PartitionLabelWMI, "Lost-Partition"))
                            {
                                f_Element.ForeColor = Color.Red;
                            }

                            // A missing GUID is generated and written back into the PartitionInfo,
                            // so the item's Tag and the stored array agree and getSinglePartition
                            // can find the entry later.
                            if (string.IsNullOrEmpty(f_ObjPartInfo.PartitionGUID))
                            {
                                f_ObjPartInfo.PartitionGUID = Guid.NewGuid().ToString();
                            }
                            f_Element.Tag = f_ObjPartInfo.PartitionGUID;
                            driveLstView.Items.Add(f_Element);
                            // Applied after each add: 190 by 190 pixels. With a
                            // driveLstView.position of 0, the buttons span 145 to 168 pixels below
                            // the item's top, which is inside that 190-pixel row.
                            ListViewItem_SetSpacing(driveLstView, 190, 190);
                            // These per-item buttons do not last: driveLstView_Resize at the end
                            // disposes them and rebuilds one pair for every item at its final
                            // position.
                            AddButtonToListView(f_Element);
                            SetFormattedScanButtonStyle(f_Element);
                        }
                        else if (string.Equals(f_ObjPartInfo.DeviceMediaType, "Removable Media") || string.Equals(f_ObjPartInfo.DeviceMediaType, "External hard disk media"))
                        {
                            // Removable and external disks use image 2. Without a letter the label
                            // is shown in brackets after Partition; with neither a letter nor a
                            // label, the text is just Partition.
                            f_Grp = driveLstView.Groups[1];
                            ListViewItem f_Element = null;
                            if (!string.IsNullOrEmpty(f_ObjPartInfo.PartitionLetter))
                            {
                                f_Element = new ListViewItem(f_ObjPartInfo.PartitionLabel + " (" + f_ObjPartInfo.PartitionLetter + ")", 2, f_Grp);
                                f_Element.ToolTipText = "Right-click a partition to scan";
                            }
                            else if (!string.IsNullOrEmpty(f_ObjPartInfo.PartitionLabel))
                            {
                                f_Element = new ListViewItem("Partition " + " (" + f_ObjPartInfo.PartitionLabel + ")", 2, f_Grp);
                                f_Element.ToolTipText = "Right-click a partition to scan";
                            }
                            else
                            {
                                f_Element = new ListViewItem("Partition", 2, f_Grp);
                                f_Element.ToolTipText = "Right-click a partition to scan";
                            }

                            if (string.IsNullOrEmpty(f_ObjPartInfo.PartitionGUID))
                            {
                                f_ObjPartInfo.PartitionGUID = Guid.NewGuid().ToString();
                            }
                            f_Element.Tag = f_ObjPartInfo.PartitionGUID;
                            driveLstView.Items.Add(f_Element);
                            ListViewItem_SetSpacing(driveLstView, 190, 190);
                            AddButtonToListView(f_Element);
                            SetFormattedScanButtonStyle(f_Element);
                        }
                        else if (string.Equals(f_ObjPartInfo.DeviceMediaType, "Network Media"))
                        {
                            // Network shares need a letter to appear and use image 3. They get no
                            // Tag, tooltip or buttons here, so a click on one finds no partition.
                            f_Grp = driveLstView.Groups[2];
                            if (!string.IsNullOrEmpty(f_ObjPartInfo.PartitionLetter))
                                driveLstView.Items.Add(new ListViewItem(f_ObjPartInfo.PartitionLabel + " (" + f_ObjPartInfo.PartitionLetter + ")", 3, f_Grp));
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure on one partition is logged and the remaining partitions are
                        // still listed.
                        Common.LogFile.Error(ex);
                        continue;
                    }
                }
                driveLstView.View = System.Windows.Forms.View.LargeIcon;
                // Selects the first hard disk item and shows its properties. If group 0 is empty
                // nothing is selected, and the buttons are still rebuilt below.
                if (driveLstView.Groups[0].Items.Count > 0)
                    driveLstView.Groups[0].Items[0].Selected = true;

                // Shows the first hard disk item in the property grid. Group 0 items always
                // receive a GUID Tag before they are added.
                if (driveLstView.Groups[0].Items.Count > 0 && driveLstView.Groups[0].Items[0].Tag != null)
                    showPartitionProperties(driveLstView.Groups[0].Items[0].Tag.ToString());

                driveLstView.Refresh();
                // Called directly with null arguments, so both button lists are rebuilt once every
                // item has its final position.
                driveLstView_Resize(null, null);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
            finally
            {
                // Reset even when an exception was logged above.
                m_blCurrentProcess = false;
            }
        }

        /// <summary>
        /// Writes each non-empty descriptive field of info to the log at error level, one line per
        /// field, and leaves the view unchanged. A null info throws inside the try and the
        /// exception is logged.
        /// </summary>
        private void LogPartitionInfo(PartitionInfo info)
        {
            try
            {
                if (!string.IsNullOrEmpty(info.DeviceMediaType))
                    Common.LogFile.Error("Media Type :" + info.DeviceMediaType);

                if (!string.IsNullOrEmpty(info.PartitionLabel))
                    Common.LogFile.Error("PartitionLabel :" + info.PartitionLabel);

                if (!string.IsNullOrEmpty(info.PartitionLabelWMI))
                    Common.LogFile.Error("PartitionLabelWMI :" + info.PartitionLabelWMI);

                if (!string.IsNullOrEmpty(info.PartitionLetter))
                    Common.LogFile.Error("PartitionLetter :" + info.PartitionLetter);

                if (!string.IsNullOrEmpty(info.DeviceModel))
                    Common.LogFile.Error("DeviceModel :" + info.DeviceModel);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }


        #endregion

        #region Private Method
        /// <summary>
        /// Creates one Scan button for f_Item and appends it to m_listButton, so calls must follow
        /// item order to keep the index pairing. An item at (40, 10) with a driveLstView.position
        /// of 0 gets its button at (20, 155), spanning x 20 to 70.
        /// </summary>
        internal void AddButtonToListView(ListViewItem f_Item)
        {
            try
            {
                Point f_Point = f_Item.Position;
                Button btnScan = new Button();
                btnScan.Location = new Point(f_Point.X - 20, (f_Point.Y + 145) - driveLstView.position); //(X, Y)
                btnScan.Text = Common.Message.PARTITIONVIEWUSERCNTRL_SCAN_BUTTON;
                btnScan.FlatStyle = FlatStyle.Flat;
                // Each button gets its own bold Font, which releaseButtonList disposes together
                // with the button.
                btnScan.Font = new Font(btnScan.Font, FontStyle.Bold);
                btnScan.BackColor = Color.Green;
                btnScan.ForeColor = Color.White;
                btnScan.Size = new Size(50, 23);
                btnScan.Click += new EventHandler(btn_Click);

                driveLstView.Controls.Add(btnScan);
                btnScan.BringToFront();
                m_listButton.Add(btnScan);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Formatted Scan counterpart of AddButtonToListView. The button starts 30 pixels right of
        /// the item's X, where the 50-pixel Scan button ends, so the two sit side by side. For the
        /// item at (40, 10) it starts at (70, 155) and ends at x 177.
        /// </summary>
        private void SetFormattedScanButtonStyle(ListViewItem f_Item)
        {
            try
            {
                Point f_Point = f_Item.Position;
                Button btnFormattedScan = new Button();
                btnFormattedScan.Location = new Point(f_Point.X + 30, (f_Point.Y + 145) - driveLstView.position); //(X, Y)
                btnFormattedScan.Text = Common.Message.BUTTON_FORMATED_SCAN;
                btnFormattedScan.FlatStyle = FlatStyle.Flat;
                btnFormattedScan.Font = new Font(btnFormattedScan.Font, FontStyle.Bold);
                btnFormattedScan.BackColor = Color.Tomato;
                btnFormattedScan.ForeColor = Color.White;
                btnFormattedScan.Size = new Size(107, 23);
                btnFormattedScan.Click += new EventHandler(btnFormattedScan_Click);

                driveLstView.Controls.Add(btnFormattedScan);
                btnFormattedScan.BringToFront();
                m_FormateddScanButtonList.Add(btnFormattedScan);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }
        /// <summary>
        /// Maps the clicked button to its paired item's GUID, clears pending context-menu entries,
        /// looks up the partition and raises eGetPartitionFormattedScan.
        /// </summary>
        private void btnFormattedScan_Click(object sender, System.EventArgs e)
        {
            PartitionInfo f_PartInfo = null;

            try
            {
                string f_GUID = getGUIDFromattedDriveText(sender);

                if (driveLstView.ContextMenuStrip != null && driveLstView.ContextMenuStrip.Items.Count > 0)
                    driveLstView.ContextMenuStrip.Items.Clear();


                f_PartInfo = getSinglePartition(ref f_GUID);

                if (m_ObjBtn != null)
                    m_ObjBtn.Dispose();

                // The handler may receive null when no GUID matched a partition.
                if (eGetPartitionFormattedScan != null)
                    eGetPartitionFormattedScan(f_PartInfo);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// The order of Images.Add fixes the indices used in initialiZePartitions: 0 C drive, 1
        /// other disks, 2 removable, 3 network.
        /// </summary>
        private void fillImageList()
        {
            try
            {
                f_ImgList = new ImageList();
                f_ImgList.ImageSize = new Size(125, 125);
           
                f_ImgList.Images.Add(Properties.Resources.CDriveImage);
                f_ImgList.Images.Add(Properties.Resources.DiskDrive);
                f_ImgList.Images.Add(Properties.Resources.removableDisk);
                f_ImgList.Images.Add(Properties.Resources.networkDrive);
                driveLstView.LargeImageList = this.f_ImgList;
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Handles a Scan button click: the sender's index in m_listButton selects the item, its
        /// GUID is looked up in m_PartInfo, and eGetPartitionForScan is raised.
        /// </summary>
        private void btn_Click(object sender, System.EventArgs e)
        {
            PartitionInfo f_PartInfo = null;
            try
            {
                string f_GUID = getGUIDDriveText(sender);
                // Clears pending context-menu entries so no menu built by an earlier right click
                // opens after the button click.
                if (driveLstView.ContextMenuStrip != null && driveLstView.ContextMenuStrip.Items.Count > 0)
                    driveLstView.ContextMenuStrip.Items.Clear();


                f_PartInfo = getSinglePartition(ref f_GUID);

                if (m_ObjBtn != null)
                    m_ObjBtn.Dispose();

                // Raised with the partition of the clicked Scan button; this can be null.
                if (eGetPartitionForScan != null)
                    eGetPartitionForScan(f_PartInfo);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }

        }

        /// <summary>
        /// Returns the GUID Tag of the item paired with the clicked Scan button. It returns an
        /// empty string when the button is not in m_listButton, or when the item has no Tag, in
        /// which case the exception is logged.
        /// </summary>
        private string getGUIDDriveText(object p_objButton)
        {
            string f_strVal = string.Empty;
            try
            {

                // Button index i is taken as an index into driveLstView.Items. This relies on
                // SetButtonStyle creating one button per item, in Items order. The clicked button
                // identifies the item (under Mono a click does not always give it focus).
                for (int i = 0; i < m_listButton.Count; i++)
                {
                    Button btnScan = m_listButton[i];
                    if (btnScan == p_objButton)
                    {
                        f_strVal = driveLstView.Items[i].Tag.ToString();
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
            return f_strVal;
        }
        /// <summary>
        /// Returns the display text, not the GUID, of the item paired with a focused Formatted Scan
        /// button, or an empty string when none has focus.
        /// </summary>
        private string getFromattedDriveText()
        {
            string f_strVal = string.Empty;
            try
            {

                // Same index pairing as getGUIDDriveText, over the formatted-scan buttons. There is no
                // break, so the last focused match is the one kept.
                for (int i = 0; i < m_FormateddScanButtonList.Count; i++)
                {
                    Button btnScan = m_FormateddScanButtonList[i];
                    if (btnScan.Focused)
                    {
                        f_strVal = driveLstView.Items[i].Text;
                    }
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
            return f_strVal;
        }

        /// <summary>
        /// Formatted Scan counterpart of getGUIDDriveText; it returns an empty string when the
        /// sender is not in m_FormateddScanButtonList.
        /// </summary>
        private string getGUIDFromattedDriveText(object p_objButton)
        {
            string f_strVal = string.Empty;
            try
            {

                // Returns the GUID stored in the clicked button's paired item's Tag rather than
                // its display text.
                for (int i = 0; i < m_FormateddScanButtonList.Count; i++)
                {
                    Button btnScan = m_FormateddScanButtonList[i];
                    if (btnScan == p_objButton)
                    {
                        f_strVal = driveLstView.Items[i].Tag.ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
            return f_strVal;
        }

        /// <summary>
        /// Context-menu Scan handler, also run on a double click, acting on m_Item from the last
        /// click. If m_Item is null, the Tag access throws; the exception is logged and no event is
        /// raised.
        /// </summary>
        private void f_ObjToolStrip_Click(object sender, EventArgs e)
        {
            PartitionInfo f_PartInfo = null;
            try
            {
                string f_strGuid = Convert.ToString(m_Item.Tag);
                if (driveLstView.ContextMenuStrip != null && driveLstView.ContextMenuStrip.Items.Count > 0)
                    driveLstView.ContextMenuStrip.Items.Clear();


                f_PartInfo = getSinglePartition(ref f_strGuid);

                if (m_ObjBtn != null)
                    m_ObjBtn.Dispose();

                if (eGetPartitionForScan != null)
                    eGetPartitionForScan(f_PartInfo);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
            finally
            {
            }
        }

        private void DriveLstView_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ObjBtn != null)
                    driveLstView.Controls.Remove(m_ObjBtn);

                if (driveLstView.ContextMenuStrip != null && driveLstView.ContextMenuStrip.Items.Count > 0)
                    driveLstView.ContextMenuStrip.Items.Clear();
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Shows the partition whose GUID is p_strVal in the property grid. An unknown or empty
        /// GUID sets SelectedObject to null, which empties the grid.
        /// </summary>
        private void showPartitionProperties(string p_strVal)
        {
            PartitionInfo f_ObjPartInfo = null;
            try
            {
                f_ObjPartInfo = getSinglePartition(ref p_strVal);

                m_objPropertyGrid.SelectedObject = f_ObjPartInfo;
                m_objPropertyGrid.ToolbarVisible = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns the stored PartitionInfo whose PartitionGUID equals strVal by exact,
        /// case-sensitive comparison, or null. The ref parameter is never changed.
        /// </summary>
        private PartitionInfo getSinglePartition(ref string strVal)
        {
            PartitionInfo f_ObjPartInfo = null;
            try
            {
                // A null or empty value returns null without reading m_PartInfo. A null m_PartInfo
                // throws in the loop, is logged, and also yields null.
                if (!string.IsNullOrEmpty(strVal))
                {
                    // Linear search of the array saved by initialiZePartitions; the first entry
                    // with a matching GUID wins, and null entries, which the list skips, are
                    // passed over. m_PartInfo must already be set.
                    foreach (PartitionInfo ObjItm in m_PartInfo)
                    {
                        if (ObjItm != null && !string.IsNullOrEmpty(ObjItm.PartitionGUID) && ObjItm.PartitionGUID == strVal)
                        {
                            f_ObjPartInfo = ObjItm;
                            break;
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
            return f_ObjPartInfo;
        }
        /// <summary>
        /// Names are kept in this order. DeviceModel is added twice, so the list holds 12 entries
        /// with 11 distinct names.
        /// </summary>
        private void addPropList()
        {
            m_ObjPropList.Add("FileSystemType");
            m_ObjPropList.Add("DeviceModel");
            m_ObjPropList.Add("DeviceMediaType");
            m_ObjPropList.Add("DeviceModel");
            m_ObjPropList.Add("DeviceSize");
            m_ObjPropList.Add("DiskSignature");
            m_ObjPropList.Add("FreeSpace");
            m_ObjPropList.Add("TotalSpace");
            m_ObjPropList.Add("BytesPerCluster");
            m_ObjPropList.Add("BytesPerSectors");
            m_ObjPropList.Add("SectorsPerCluster");
            m_ObjPropList.Add("PartitionLetter");
        }
        #endregion

        /// <summary>
        /// Disposes every button in both lists together with its bold Font; disposing a control
        /// also removes it from driveLstView.Controls. The lists still hold the disposed buttons
        /// afterwards, so callers clear or refill them before their indices are used again.
        /// </summary>
        private void releaseButtonList()
        {
            try
            {
                for (int i = 0; i < m_listButton.Count; i++)
                {
                    Button btnScan = m_listButton[i];

                    btnScan.Font.Dispose();
                    btnScan.Dispose();
                }
                for (int i = 0; i < m_FormateddScanButtonList.Count; i++)
                {
                    Button btnFormattedScan = m_FormateddScanButtonList[i];
                    btnFormattedScan.Font.Dispose();
                    btnFormattedScan.Dispose();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Rebuilds both button sets from the items' current positions: old buttons are released
        /// first, then one Scan and one Formatted Scan button is made per item in Items order.
        /// initialiZePartitions also calls it with null arguments, which it ignores.
        /// </summary>
        internal void driveLstView_Resize(object sender, EventArgs e)
        {
            try
            {
                releaseButtonList();
                SetButtonStyle();
                SetFormattedScanButtonStyle();
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }

        }

        /// <summary>
        /// A double click runs the same path as the context-menu Scan entry.
        /// </summary>
        private void driveLstView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                f_ObjToolStrip_Click(sender, e);
            }
            catch (Exception ex)
            {             
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        private void driveLstView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Moving the mouse drops any pending context-menu entries, so a menu can only
                // appear right after a right click sets it up. An open menu keeps its entries
                // (Mono raises a move on the list once the menu has opened).
                if (driveLstView.ContextMenuStrip != null && driveLstView.ContextMenuStrip.Items.Count > 0 && !driveLstView.ContextMenuStrip.Visible)
                    driveLstView.ContextMenuStrip.Items.Clear();
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// A left or right click on an item records it in m_Item and shows its properties; a right
        /// click also builds and shows the Scan menu.
        /// </summary>
        private void driveLstView_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_ObjBtn != null)
                    driveLstView.Controls.Remove(m_ObjBtn);

                // GetItemAt returns null for a click on empty space, which offers no scan and
                // leaves the properties as they are.
                m_Item = driveLstView.GetItemAt(e.X, e.Y);

                // Mono opens the list's old menu before this handler runs; it is closed.
                if (driveLstView.ContextMenuStrip != null)
                    driveLstView.ContextMenuStrip.Close();
                if (driveLstView.ContextMenuStrip != null && driveLstView.ContextMenuStrip.Items.Count > 0)
                    driveLstView.ContextMenuStrip.Items.Clear();
                if (m_Item == null)
                    return;


                if (e.Button == MouseButtons.Right)
                {
                    // A fresh context menu with a single Scan entry is attached on every right
                    // click, in place of the old one, which is disposed, and shown at the cursor.
                    // The entry acts on m_Item, the item under the cursor.
                    ContextMenuStrip f_ToolStrip = new ContextMenuStrip();
                    if (driveLstView.ContextMenuStrip != null)
                        driveLstView.ContextMenuStrip.Dispose();

                    ToolStripMenuItem _toolStripMenuItem = new ToolStripMenuItem("Scan");
                    _toolStripMenuItem.Image = Properties.Resources.scan;
                    _toolStripMenuItem.Click += new EventHandler(f_ObjToolStrip_Click);

                    driveLstView.ContextMenuStrip = f_ToolStrip;
                    driveLstView.ContextMenuStrip.Items.Add(_toolStripMenuItem);
                    f_ToolStrip.Show(driveLstView, e.Location);

                }

                // Reached for left and right clicks alike, so any click on an item updates the
                // property grid. An item with no Tag throws here, and the exception is logged.
                showPartitionProperties(m_Item.Tag.ToString());
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }
        /// <summary>
        /// Scrolling moves the items, so both button sets are rebuilt. Application.DoEvents then
        /// processes pending messages before the next scroll event is handled.
        /// </summary>
        private void driveLstView_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                releaseButtonList();
                SetButtonStyle();
                SetFormattedScanButtonStyle();
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Creates one Scan button per item, in driveLstView.Items order and at the same offsets as
        /// AddButtonToListView. Clearing m_listButton first keeps button i paired with item i. The
        /// old buttons must already have been disposed by releaseButtonList, since Clear only drops
        /// them from the list.
        /// </summary>
        private void SetButtonStyle()
        {
            try
            {
                m_listButton.Clear();

                foreach (ListViewItem Item in driveLstView.Items)
                {

                    Point f_Point = Item.Position;
                    Button btnScan = new Button();
                    btnScan.Location = new Point(f_Point.X - 20, (f_Point.Y + 145) - driveLstView.position); //(X, Y)
                    btnScan.Text = Common.Message.PARTITIONVIEWUSERCNTRL_SCAN_BUTTON;
                    btnScan.FlatStyle = FlatStyle.Flat;
                    btnScan.Font = new Font(btnScan.Font, FontStyle.Bold);
                    btnScan.BackColor = Color.Green;
                    btnScan.ForeColor = Color.White;
                    btnScan.Size = new Size(50, 23);
                    btnScan.Click += new EventHandler(btn_Click);

                    driveLstView.Controls.Add(btnScan);
                    btnScan.BringToFront();
                    m_listButton.Add(btnScan);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Formatted Scan counterpart of SetButtonStyle, with the same index pairing into
        /// m_FormateddScanButtonList.
        /// </summary>
        private void SetFormattedScanButtonStyle()
        {
            try
            {
                m_FormateddScanButtonList.Clear();

                foreach (ListViewItem Item in driveLstView.Items)
                {
                    Point f_Point = Item.Position;
                    Button btnFormattedScan = new Button();
                    btnFormattedScan.Location = new Point(f_Point.X + 30, (f_Point.Y + 145) - driveLstView.position); //(X, Y)
                    btnFormattedScan.Text = Common.Message.BUTTON_FORMATED_SCAN;
                    btnFormattedScan.FlatStyle = FlatStyle.Flat;
                    btnFormattedScan.Font = new Font(btnFormattedScan.Font, FontStyle.Bold);
                    btnFormattedScan.BackColor = Color.Tomato;
                    btnFormattedScan.ForeColor = Color.White;
                    btnFormattedScan.Size = new Size(107, 23);
                    btnFormattedScan.Click += new EventHandler(btnFormattedScan_Click);

                    driveLstView.Controls.Add(btnFormattedScan);
                    btnFormattedScan.BringToFront();
                    m_FormateddScanButtonList.Add(btnFormattedScan);
                }
                // Mono stacks the button brought to front last under the list's own item area,
                // where it cannot be seen or clicked; adding it back stacks it above that area.
                if (m_FormateddScanButtonList.Count > 0)
                {
                    Button f_LastButton = m_FormateddScanButtonList[m_FormateddScanButtonList.Count - 1];
                    driveLstView.Controls.Remove(f_LastButton);
                    driveLstView.Controls.Add(f_LastButton);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }
        /// <summary>
        /// Key presses can move the selection and scroll the list, so both button sets are rebuilt
        /// and the list repainted. There is no try here because each called method logs its own
        /// exceptions.
        /// </summary>
        private void driveLstView_KeyUp(object sender, KeyEventArgs e)
        {
            releaseButtonList();
            SetButtonStyle();
            SetFormattedScanButtonStyle();
            driveLstView.Refresh();
        }



        /// <summary>
        /// Does the same rebuild on key down, which repeats while a key is held, so the buttons
        /// keep up before the key is released.
        /// </summary>
        private void driveLstView_KeyDown(object sender, KeyEventArgs e)
        {
            releaseButtonList();
            SetButtonStyle();
            SetFormattedScanButtonStyle();
            driveLstView.Refresh();
        }

    }
}
