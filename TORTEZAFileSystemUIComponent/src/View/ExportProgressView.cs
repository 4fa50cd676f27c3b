/*
 * Shows a borderless progress dialog for an export, with the current file name, progress text and
 * destination path, plus a Stop button. The constructor links the form to the presenter instance
 * returned by ExportProgressViewPresenter.GetPresenterInstance, fills the captions from
 * Common.Message and applies the application font. Callers update the display through write-only
 * string properties, and the two value properties wrap long text while keeping the full text in a
 * tooltip. Closing through Stop, or any close while the form is enabled, asks for confirmation.
 * Yes raises eExportStopBtnClicked and No cancels the close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;


using System.Windows.Forms;
using TORTEZA.FileSystemUIComponent.Classes;
using TORTEZA.FileSystemUIComponent.Presenter;
using SysFramework.Tools;

namespace TORTEZA.FileSystemUIComponent.View
{
    public class ExportProgressView : Form
    {
        /// <summary>
        /// Obtained in the constructor, which also sets the presenter's m_objExprtPrgrsView back to
        /// this form.
        /// </summary>
        private ExportProgressViewPresenter m_objPresenter;

        /// <summary>
        /// Belongs to the form directly rather than to components, so Dispose frees it separately.
        /// </summary>
        private ToolTip m_toolTip = new ToolTip();
        /// <summary>
        /// Set by the Stop click and read and cleared by the FormClosing handler, telling that
        /// handler the close came from the button.
        /// </summary>
        private bool m_StopClick;

        private IContainer components = null;
        private SysFramework.Tools.SysTableLayout.SysTableLayoutPanel tblpnlMain;
        private SysFramework.Tools.SysPanel.SysPanel pnlBottom;
        private SysFramework.Tools.SysPanel.SysPanel pnlTop;
        private PictureBox picbxIcon;
        private SysFramework.Tools.SysLabel.SysLabel sysLabel_Title;
        private SysFramework.Tools.SysButton.SysButton sysButton_Stop;
        private SysFramework.Tools.SysTableLayout.SysTableLayoutPanel tblpnlMiddle;
        private SysFramework.Tools.SysPanel.SysPanel pnlImage;
        private SysFramework.Tools.SysTableLayout.SysTableLayoutPanel tblpnlInfo;
        private SysFramework.Tools.SysPanel.SysPanel pnlPath;
        private SysFramework.Tools.SysPanel.SysPanel pnlPercent;
        private SysFramework.Tools.SysPanel.SysPanel pnlName;
        private SysFramework.Tools.SysPictureBox.SysPictureBox pctrProcessing;
        private SysFramework.Tools.SysLabel.SysLabel lblDestPath;
        private SysFramework.Tools.SysLabel.SysLabel lblProgress;
        private SysFramework.Tools.SysLabel.SysLabel lblFileName;
        private SysFramework.Tools.SysLabel.SysLabel lblFileNameVal;
        private SysFramework.Tools.SysLabel.SysLabel lblProgressVal;
        private SysFramework.Tools.SysLabel.SysLabel lblPathVal;

        #region For Constructor

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExportProgressView()
        {
            InitializeComponent();
            // Links the presenter to this view so it can reach the properties below.
            m_objPresenter = ExportProgressViewPresenter.GetPresenterInstance();
            m_objPresenter.m_objExprtPrgrsView = this;
            lblDestPath.Text = Common.Message.EXPORT_PROGRESS_VIEW_DESTINATION_PATH;
            sysButton_Stop.Text = Common.Message.EXPORTPROGRESSVIEW_BTN_STOP;
            lblDestPath.Text = Common.Message.EXPORT_PROGRESS_VIEW_DESTINATION_PATH;
            lblFileName.Text = Common.Message.EXPORT_PROGRESS_VIEW_FILE_NAME;
            lblProgress.Text = Common.Message.EXPORTPROGRESSVIEW_LBL_PROGRESS;
            sysLabel_Title.Text = Common.Message.EXPORTPROGRESSVIEW_LBL_TITLE;
            m_StopClick = false;
            // Runs after the captions are set, so it applies to the final label texts of the whole
            // form.
            ApplicationFontSettings.Instance().ChangeFont(this);
        }

        #endregion

        /// <summary>
        /// Raised only after the user confirms a stop, and always on the UI thread inside
        /// FormClosing.
        /// </summary>
        internal event ExportStopBtnClicked eExportStopBtnClicked;

        internal delegate void ExportStopBtnClicked();

        #region For Properties

        /// <summary>
        /// Writes the caption label lblDestPath, not the value label; DestPathVal writes the path
        /// itself.
        /// </summary>
        internal string DestPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                lblDestPath.Text = value;
            }
        }
        internal string FileNameVal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                string str = value;
                // The tooltip gets the unwrapped value, so the full name stays readable when the
                // label text is cut.
                m_toolTip.SetToolTip(lblFileNameVal, value);
                if (!string.IsNullOrEmpty(str))
                {
                    // For a 120-character name, the label shows characters 0–44, a newline,
                    // characters 45–89, then "...", and the rest is dropped. For a 60-character
                    // name it shows 0–47, a newline, then 48–59. At 48 characters or fewer the
                    // text is unchanged.
                    if (str.Length > 96)
                    {
                        var first = str.Substring(0, 45);
                        var second = str.Substring(45, 45);
                        str = first + "\n" + second + "...";
                    }
                    else if (str.Length > 48)
                    {
                        var first = str.Substring(0, 48);
                        var second = str.Substring(48);
                        str = first + "\n" + second;
                    }
                }
                lblFileNameVal.Text = str;
            }
        }
        internal string FileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                lblFileName.Text = value;
            }
        }
        internal string DestPathVal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                string str = value;
                m_toolTip.SetToolTip(lblPathVal, value);
                // Same wrapping rule as FileNameVal. Null or empty goes through unchanged, and the
                // tooltip keeps the full path.
                if (!string.IsNullOrEmpty(str))
                {
                    if (str.Length > 96)
                    {
                        var first = str.Substring(0, 45);
                        var second = str.Substring(45, 45);
                        str = first + "\n" + second + "...";
                    }
                    else if (str.Length > 48)
                    {
                        var first = str.Substring(0, 48);
                        var second = str.Substring(48);
                        str = first + "\n" + second;
                    }
                }
                lblPathVal.Text = str;
            }
        }
        internal string Progress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                lblProgress.Text = value;
            }
        }
        internal string ProgressVal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                lblProgressVal.Text = value;
            }
        }
        internal string Stop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                sysButton_Stop.Text = value;
            }
        }
        internal string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                sysLabel_Title.Text = value;
            }
        }

        #endregion

        #region For Events

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sysButton_Stop_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing synchronously, so the flag must be set first for the
            // handler to see it.
            m_StopClick = true;
            this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportProgressView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_StopClick)
            {
                // Cleared before the prompt, so that after a No answer a later close is not taken
                // for a Stop click.
                m_StopClick = false;
                DialogResult result = SysUtil.ShowAlert(Common.AppSettings.Company + " " + Common.AppSettings.Product,
                    Common.Message.ASK_EXPORT_STOP, Choice._YesNo, IconType._Question);
                if (DialogResult.Yes == result)
                {
                    stopExport();
                }
                else
                {
                    // Keeps the form open, and no stop event is raised.
                    e.Cancel = true;
                }
            }
            else if (this.Enabled)
            {
                DialogResult result = SysUtil.ShowAlert(Common.AppSettings.Company + " " + Common.AppSettings.Product,
                    Common.Message.ASK_EXPORT_STOP, Choice._YesNo, IconType._Question);
                if (DialogResult.Yes == result)
                {
                    stopExport();
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void stopExport()
        {
            // Any exception from the handlers, including when none is attached, is swallowed, and
            // the form still closes.
            try
            {
                eExportStopBtnClicked();
            }
            catch(Exception)
            {
            }

        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblDestPath_Click(object sender, EventArgs e)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The tooltip is not held by components, so it is freed here on explicit disposal
            // only.
            if (disposing)
                m_toolTip.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-row layout: a movable title panel, a middle row with an image beside a
        /// name/progress/path table, and a bottom bar holding Stop. It also wires the Click and
        /// FormClosing handlers. The default label texts it sets are replaced by the constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportProgressView));
            this.tblpnlMain = new SysFramework.Tools.SysTableLayout.SysTableLayoutPanel();
            this.pnlBottom = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysButton_Stop = new SysFramework.Tools.SysButton.SysButton();
            this.pnlTop = new SysFramework.Tools.SysPanel.SysPanel();
            this.picbxIcon = new System.Windows.Forms.PictureBox();
            this.sysLabel_Title = new SysFramework.Tools.SysLabel.SysLabel();
            this.tblpnlMiddle = new SysFramework.Tools.SysTableLayout.SysTableLayoutPanel();
            this.pnlImage = new SysFramework.Tools.SysPanel.SysPanel();
            this.pctrProcessing = new SysFramework.Tools.SysPictureBox.SysPictureBox();
            this.tblpnlInfo = new SysFramework.Tools.SysTableLayout.SysTableLayoutPanel();
            this.pnlPath = new SysFramework.Tools.SysPanel.SysPanel();
            this.lblPathVal = new SysFramework.Tools.SysLabel.SysLabel();
            this.lblDestPath = new SysFramework.Tools.SysLabel.SysLabel();
            this.pnlPercent = new SysFramework.Tools.SysPanel.SysPanel();
            this.lblProgressVal = new SysFramework.Tools.SysLabel.SysLabel();
            this.lblProgress = new SysFramework.Tools.SysLabel.SysLabel();
            this.pnlName = new SysFramework.Tools.SysPanel.SysPanel();
            this.lblFileNameVal = new SysFramework.Tools.SysLabel.SysLabel();
            this.lblFileName = new SysFramework.Tools.SysLabel.SysLabel();
            this.tblpnlMain.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbxIcon)).BeginInit();
            this.tblpnlMiddle.SuspendLayout();
            this.pnlImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctrProcessing)).BeginInit();
            this.tblpnlInfo.SuspendLayout();
            this.pnlPath.SuspendLayout();
            this.pnlPercent.SuspendLayout();
            this.pnlName.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblpnlMain
            // 
            this.tblpnlMain.ColumnCount = 1;
            this.tblpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnlMain.Controls.Add(this.pnlBottom, 0, 2);
            this.tblpnlMain.Controls.Add(this.pnlTop, 0, 0);
            this.tblpnlMain.Controls.Add(this.tblpnlMiddle, 0, 1);
            this.tblpnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblpnlMain.Location = new System.Drawing.Point(0, 0);
            this.tblpnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblpnlMain.Name = "tblpnlMain";
            this.tblpnlMain.RowCount = 3;
            this.tblpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.89361F));
            this.tblpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65.95744F));
            this.tblpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.14894F));
            this.tblpnlMain.Size = new System.Drawing.Size(500, 189);
            this.tblpnlMain.TabIndex = 0;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackgroundImage = global::TORTEZA.FileSystemUIComponent.Properties.Resources.back3;
            this.pnlBottom.Controls.Add(this.sysButton_Stop);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBottom.DoubleBuffer = false;
            this.pnlBottom.IsCurledEdge = false;
            this.pnlBottom.Location = new System.Drawing.Point(0, 152);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBottom.Movable = false;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.pnlBottom.Size = new System.Drawing.Size(500, 37);
            this.pnlBottom.TabIndex = 2;
            // 
            // sysButton_Stop
            // 
            this.sysButton_Stop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButton_Stop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButton_Stop.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButton_Stop.Location = new System.Drawing.Point(414, 8);
            this.sysButton_Stop.Name = "sysButton_Stop";
            this.sysButton_Stop.Size = new System.Drawing.Size(75, 23);
            this.sysButton_Stop.TabIndex = 1;
            this.sysButton_Stop.Text = "Stop";
            this.sysButton_Stop.UseCompatibleTextRendering = true;
            this.sysButton_Stop.UseVisualStyleBackColor = true;
            this.sysButton_Stop.Click += new System.EventHandler(this.sysButton_Stop_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.BackgroundImage = global::TORTEZA.FileSystemUIComponent.Properties.Resources.TitleBack;
            this.pnlTop.Controls.Add(this.picbxIcon);
            this.pnlTop.Controls.Add(this.sysLabel_Title);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTop.DoubleBuffer = false;
            this.pnlTop.IsCurledEdge = false;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTop.Movable = true;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.pnlTop.Size = new System.Drawing.Size(500, 28);
            this.pnlTop.TabIndex = 0;
            // 
            // picbxIcon
            // 
            this.picbxIcon.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picbxIcon.BackColor = System.Drawing.Color.Transparent;
            this.picbxIcon.Image = ((System.Drawing.Image)(resources.GetObject("picbxIcon.Image")));
            this.picbxIcon.Location = new System.Drawing.Point(5, 5);
            this.picbxIcon.Margin = new System.Windows.Forms.Padding(0);
            this.picbxIcon.Name = "picbxIcon";
            this.picbxIcon.Size = new System.Drawing.Size(15, 15);
            this.picbxIcon.TabIndex = 71;
            this.picbxIcon.TabStop = false;
            // 
            // sysLabel_Title
            // 
            this.sysLabel_Title.AutoSize = true;
            this.sysLabel_Title.BackColor = System.Drawing.Color.Transparent;
            this.sysLabel_Title.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel_Title.ForeColor = System.Drawing.Color.White;
            this.sysLabel_Title.Location = new System.Drawing.Point(21, 6);
            this.sysLabel_Title.Movable = true;
            this.sysLabel_Title.Name = "sysLabel_Title";
            this.sysLabel_Title.Size = new System.Drawing.Size(61, 13);
            this.sysLabel_Title.TabIndex = 70;
            this.sysLabel_Title.Text = "Exporting";
            // 
            // tblpnlMiddle
            // 
            this.tblpnlMiddle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tblpnlMiddle.ColumnCount = 2;
            this.tblpnlMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.2F));
            this.tblpnlMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 74.8F));
            this.tblpnlMiddle.Controls.Add(this.pnlImage, 0, 0);
            this.tblpnlMiddle.Controls.Add(this.tblpnlInfo, 1, 0);
            this.tblpnlMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblpnlMiddle.Location = new System.Drawing.Point(0, 28);
            this.tblpnlMiddle.Margin = new System.Windows.Forms.Padding(0);
            this.tblpnlMiddle.Name = "tblpnlMiddle";
            this.tblpnlMiddle.RowCount = 1;
            this.tblpnlMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblpnlMiddle.Size = new System.Drawing.Size(500, 124);
            this.tblpnlMiddle.TabIndex = 3;
            // 
            // pnlImage
            // 
            this.pnlImage.Controls.Add(this.pctrProcessing);
            this.pnlImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlImage.DoubleBuffer = false;
            this.pnlImage.IsCurledEdge = false;
            this.pnlImage.Location = new System.Drawing.Point(0, 0);
            this.pnlImage.Margin = new System.Windows.Forms.Padding(0);
            this.pnlImage.Movable = false;
            this.pnlImage.Name = "pnlImage";
            this.pnlImage.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.pnlImage.Size = new System.Drawing.Size(126, 124);
            this.pnlImage.TabIndex = 0;
            // 
            // pctrProcessing
            // 
            this.pctrProcessing.BackColor = System.Drawing.Color.Transparent;
            this.pctrProcessing.Image = global::TORTEZA.FileSystemUIComponent.Properties.Resources._350__1_;
            this.pctrProcessing.Location = new System.Drawing.Point(12, 9);
            this.pctrProcessing.Name = "pctrProcessing";
            this.pctrProcessing.Size = new System.Drawing.Size(105, 103);
            this.pctrProcessing.TabIndex = 0;
            this.pctrProcessing.TabStop = false;
            // 
            // tblpnlInfo
            // 
            this.tblpnlInfo.ColumnCount = 1;
            this.tblpnlInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnlInfo.Controls.Add(this.pnlPath, 0, 2);
            this.tblpnlInfo.Controls.Add(this.pnlPercent, 0, 1);
            this.tblpnlInfo.Controls.Add(this.pnlName, 0, 0);
            this.tblpnlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblpnlInfo.Location = new System.Drawing.Point(126, 0);
            this.tblpnlInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tblpnlInfo.Name = "tblpnlInfo";
            this.tblpnlInfo.RowCount = 3;
            this.tblpnlInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30.58823F));
            this.tblpnlInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 36.07843F));
            this.tblpnlInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tblpnlInfo.Size = new System.Drawing.Size(374, 124);
            this.tblpnlInfo.TabIndex = 1;
            // 
            // pnlPath
            // 
            this.pnlPath.Controls.Add(this.lblPathVal);
            this.pnlPath.Controls.Add(this.lblDestPath);
            this.pnlPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPath.DoubleBuffer = false;
            this.pnlPath.IsCurledEdge = false;
            this.pnlPath.Location = new System.Drawing.Point(0, 81);
            this.pnlPath.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPath.Movable = false;
            this.pnlPath.Name = "pnlPath";
            this.pnlPath.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.pnlPath.Size = new System.Drawing.Size(374, 43);
            this.pnlPath.TabIndex = 2;
            // 
            // lblPathVal
            // 
            this.lblPathVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPathVal.Location = new System.Drawing.Point(94, 12);
            this.lblPathVal.Movable = false;
            this.lblPathVal.Name = "lblPathVal";
            this.lblPathVal.Size = new System.Drawing.Size(266, 25);
            this.lblPathVal.TabIndex = 4;
            // 
            // lblDestPath
            // 
            this.lblDestPath.AutoSize = true;
            this.lblDestPath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDestPath.Location = new System.Drawing.Point(13, 12);
            this.lblDestPath.Movable = false;
            this.lblDestPath.Name = "lblDestPath";
            this.lblDestPath.Size = new System.Drawing.Size(42, 13);
            this.lblDestPath.TabIndex = 3;
            this.lblDestPath.Text = "Path : ";
            this.lblDestPath.Click += new System.EventHandler(this.lblDestPath_Click);
            // 
            // pnlPercent
            // 
            this.pnlPercent.Controls.Add(this.lblProgressVal);
            this.pnlPercent.Controls.Add(this.lblProgress);
            this.pnlPercent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPercent.DoubleBuffer = false;
            this.pnlPercent.IsCurledEdge = false;
            this.pnlPercent.Location = new System.Drawing.Point(0, 37);
            this.pnlPercent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPercent.Movable = false;
            this.pnlPercent.Name = "pnlPercent";
            this.pnlPercent.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.pnlPercent.Size = new System.Drawing.Size(374, 44);
            this.pnlPercent.TabIndex = 1;
            // 
            // lblProgressVal
            // 
            this.lblProgressVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgressVal.Location = new System.Drawing.Point(94, 17);
            this.lblProgressVal.Movable = false;
            this.lblProgressVal.Name = "lblProgressVal";
            this.lblProgressVal.Size = new System.Drawing.Size(64, 27);
            this.lblProgressVal.TabIndex = 3;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgress.Location = new System.Drawing.Point(13, 17);
            this.lblProgress.Movable = false;
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(66, 13);
            this.lblProgress.TabIndex = 2;
            this.lblProgress.Text = "Progress : ";
            // 
            // pnlName
            // 
            this.pnlName.Controls.Add(this.lblFileNameVal);
            this.pnlName.Controls.Add(this.lblFileName);
            this.pnlName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlName.DoubleBuffer = false;
            this.pnlName.IsCurledEdge = false;
            this.pnlName.Location = new System.Drawing.Point(0, 0);
            this.pnlName.Margin = new System.Windows.Forms.Padding(0);
            this.pnlName.Movable = false;
            this.pnlName.Name = "pnlName";
            this.pnlName.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.pnlName.Size = new System.Drawing.Size(374, 37);
            this.pnlName.TabIndex = 0;
            // 
            // lblFileNameVal
            // 
            this.lblFileNameVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileNameVal.Location = new System.Drawing.Point(94, 12);
            this.lblFileNameVal.Movable = false;
            this.lblFileNameVal.Name = "lblFileNameVal";
            this.lblFileNameVal.Size = new System.Drawing.Size(269, 16);
            this.lblFileNameVal.TabIndex = 2;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileName.Location = new System.Drawing.Point(13, 12);
            this.lblFileName.Movable = false;
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(70, 13);
            this.lblFileName.TabIndex = 1;
            this.lblFileName.Text = "File Name : ";
            // 
            // ExportProgressView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 189);
            this.Controls.Add(this.tblpnlMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ExportProgressView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Exporting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExportProgressView_FormClosing);
            this.tblpnlMain.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbxIcon)).EndInit();
            this.tblpnlMiddle.ResumeLayout(false);
            this.pnlImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctrProcessing)).EndInit();
            this.tblpnlInfo.ResumeLayout(false);
            this.pnlPath.ResumeLayout(false);
            this.pnlPath.PerformLayout();
            this.pnlPercent.ResumeLayout(false);
            this.pnlPercent.PerformLayout();
            this.pnlName.ResumeLayout(false);
            this.pnlName.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
