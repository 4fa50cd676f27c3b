/*
 * A WinForms user control that shows one file's details as caption and value rows for name, type,
 * path, description and size, with a type icon and a clickable "View Content" label. The
 * constructor builds the controls and hands this instance to the presenter. On Load, the presenter
 * is asked to fill the captions from a resource. The write-only internal properties then set
 * captions and values, and each text setter mirrors its text into a tooltip. A click on the view
 * label passes the stored file and reader id back to the presenter, so those two fields should be
 * assigned before the user can click.
 */
#region Namespace Declaration

using System;
using System.Windows.Forms;
using TORTEZA.FileSystemUIComponent.Classes;

#endregion

namespace TORTEZA.FileSystemUIComponent
{
    /// <summary>
    /// A class for MailFileDataView
    /// </summary>
    public class MailFileDataView : UserControl
    {
        /// <summary>
        /// The file the view label refers to; it is read only when the label is clicked and stays
        /// null until assigned, in which case null is passed on.
        /// </summary>
        internal FileSystemItems.SysFile m_objFile;
        internal FileSystemUIComponentPresenter m_objFSUIComponentPresenter;
        /// <summary>
        /// Passed unchanged to the presenter alongside m_objFile on a view click; null if never
        /// set.
        /// </summary>
        internal string m_strReaderID;
        /// <summary>
        /// Shared by every text setter below. It is created in the constructor, so any setter used
        /// before construction finishes would hit a null reference.
        /// </summary>
        private ToolTip m_objToolTip;
        #region Constructor
        /// <summary>
        /// A Constructor for MailFileDataView
        /// </summary>
        public MailFileDataView()
        {
            InitializeComponent();
            // The control stores the presenter and also writes itself into the presenter's
            // objMailFileDataView, which gives the presenter a route back to the internal setters
            // of this instance.
            m_objFSUIComponentPresenter = FileSystemUIComponentPresenter.GetPresenterInstance();
            m_objFSUIComponentPresenter.objMailFileDataView = this;
            // Created after InitializeComponent. The designer code never references the tooltip,
            // so the order between the two does not matter, but it must exist before any setter
            // runs.
            m_objToolTip = new ToolTip();
            // Runs last so the font change applies to a control whose children are already built.
            ApplicationFontSettings.Instance().ChangeFont(this);
        }
        
        #endregion

        #region User Defined Methods

        /// <summary>
        /// This method set the label for file description
        /// </summary>
        internal string LabelFileDesc
        {
            set
            {
                // The tooltip reads Text back rather than using value. Control.Text turns null
                // into an empty string, so the tooltip always matches what the label actually
                // holds. This lets long captions that are clipped by the fixed label size still be
                // read in full on hover.
                sysLabelFileDesc.Text = value;
                m_objToolTip.SetToolTip(sysLabelFileDesc, sysLabelFileDesc.Text);
            }
        }

        /// <summary>
        /// This method set the label for file info
        /// </summary>
        internal string LabelFileInfo
        {
            set
            {
                sysLabelFileInfo.Text = value;
                m_objToolTip.SetToolTip(sysLabelFileInfo, sysLabelFileInfo.Text);
            }
        }

        /// <summary>
        /// This method set the label for file path
        /// </summary>
        internal string LabelFilePath
        {
            set
            {
                sysLabelFilePath.Text = value;
                m_objToolTip.SetToolTip(sysLabelFilePath, sysLabelFilePath.Text);
            }
        }

        /// <summary>
        /// This method set the label for file name
        /// </summary>
        internal string LabelFileName
        {
            set
            {
                sysLabelFileName.Text = value;
                m_objToolTip.SetToolTip(sysLabelFileName, sysLabelFileName.Text);
            }
        }

        /// <summary>
        /// This method set the label for file type
        /// </summary>
        internal string LabelFileType
        {
            set
            {
                sysLabelFileType.Text = value;
                m_objToolTip.SetToolTip(sysLabelFileType, sysLabelFileType.Text);
            }
        }

        /// <summary>
        /// This method set the label for file size
        /// </summary>
        internal string LabelSizeOnDisk
        {
            set
            {
                sysLabelSizeOnDisk.Text = value;
                m_objToolTip.SetToolTip(sysLabelSizeOnDisk, sysLabelSizeOnDisk.Text);
            }
        }

        /// <summary>
        /// This method set the label for view
        /// </summary>
        internal string LabelView
        {
            set
            {
                sysLabelView.Text = value;
                m_objToolTip.SetToolTip(sysLabelView, sysLabelView.Text);
            }
        }

        /// <summary>
        /// This method set the label filedesc value
        /// </summary>
        internal string FileDescText
        {
            set
            {
                sysLabelFileDescVal.Text = value;
                m_objToolTip.SetToolTip(sysLabelFileDescVal, sysLabelFileDescVal.Text);
            }
        }

        /// <summary>
        /// This method set the label filepath value
        /// </summary>
        internal string FilePathText
        {
            set
            {
                sysLabelFilePathVal.Text = value;
                m_objToolTip.SetToolTip(sysLabelFilePathVal, sysLabelFilePathVal.Text);
            }
        }

        /// <summary>
        /// This method set the label nameval label
        /// </summary>
        internal string NameText
        {
            set
            {
                sysLabelNameVal.Text = value;
                m_objToolTip.SetToolTip(sysLabelNameVal, sysLabelNameVal.Text);
            }
        }

        /// <summary>
        /// This method set the label size on disk value label
        /// </summary>
        internal string SizeOnDiskText
        {
            set
            {
                sysLabelSizeOnDiskVal.Text = value;
                m_objToolTip.SetToolTip(sysLabelSizeOnDiskVal, sysLabelSizeOnDiskVal.Text);
            }
        }

        /// <summary>
        /// This method set the type value label label
        /// </summary>
        internal string TypeText
        {
            set
            {
                sysLabelTypeVal.Text = value;
                m_objToolTip.SetToolTip(sysLabelTypeVal, sysLabelTypeVal.Text);
            }
        }

        /// <summary>
        /// This method set the file type icon image
        /// </summary>
        internal System.Drawing.Image IconImage
        {
            set
            {
                // Unlike the text setters, no tooltip is set here. With StretchImage, the image is
                // scaled to the 90 by 72 picture box whatever its own size.
                sysPictureBoxFileTypeIcon.Image = value;
            }
        }

        #endregion

        private void MailFileDataView_Load(object sender, EventArgs e)
        {
            // Runs once, when the control first loads, so the designer texts such as "File Name :"
            // are shown only until then. The base name is the namespace plus
            // ".FileSystemUIComponent", giving
            // "TORTEZA.FileSystemUIComponent.FileSystemUIComponent", and it is looked up in the
            // assembly that defines FileSystemUIComponent.
            m_objFSUIComponentPresenter.ReadMailFileDataViewLabelsFromResource(this.GetType().Namespace + ".FileSystemUIComponent", typeof(FileSystemUIComponent).Assembly);
        }

        private void sysLabelView_Click(object sender, EventArgs e)
        {
            // Sends the fields as they stand at click time, so the view always acts on the most
            // recently assigned file and reader id.
            m_objFSUIComponentPresenter.MailFileViewClick(m_objFile, m_strReaderID);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null when the designer adds container-owned components. The
            // tooltip made in the constructor is not in it, so it is disposed on its own. The
            // base call must still run in every case so the child controls are released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
                m_objToolTip.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.sysTableLayoutPanelMain = new SysFramework.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelTitle = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysLabelFileInfo = new SysFramework.Tools.SysLabel.SysLabel();
            this.sysPictureBoxTitle = new SysFramework.Tools.SysPictureBox.SysPictureBox();
            this.sysPanelData = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysTableLayoutPanelMainView = new SysFramework.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelRight = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysTableLayoutPanelRight = new SysFramework.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysLabelView = new SysFramework.Tools.SysLabel.SysLabel();
            this.sysPanelViewContent = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysPanelFileIcon = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysPictureBoxFileTypeIcon = new SysFramework.Tools.SysPictureBox.SysPictureBox();
            this.sysPanelLeft = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysTableLayoutPanelLeft = new SysFramework.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelFileSizeVal = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysLabelSizeOnDiskVal = new SysFramework.Tools.SysLabel.SysLabel();
            this.sysPanelFileSize = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysLabelSizeOnDisk = new SysFramework.Tools.SysLabel.SysLabel();
            this.sysPanelFileDescVal = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysLabelFileDescVal = new SysFramework.Tools.SysLabel.SysLabel();
            this.sysPanelFileDesc = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysLabelFileDesc = new SysFramework.Tools.SysLabel.SysLabel();
            this.sysPanelFilePathVal = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysLabelFilePathVal = new SysFramework.Tools.SysLabel.SysLabel();
            this.sysPanelFilePath = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysLabelFilePath = new SysFramework.Tools.SysLabel.SysLabel();
            this.sysPanelFileTypeVal = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysLabelTypeVal = new SysFramework.Tools.SysLabel.SysLabel();
            this.sysPanelFileType = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysLabelFileType = new SysFramework.Tools.SysLabel.SysLabel();
            this.sysPanelFileNameVal = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysLabelNameVal = new SysFramework.Tools.SysLabel.SysLabel();
            this.sysPanelFileName = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysLabelFileName = new SysFramework.Tools.SysLabel.SysLabel();
            this.sysTableLayoutPanelMain.SuspendLayout();
            this.sysPanelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxTitle)).BeginInit();
            this.sysPanelData.SuspendLayout();
            this.sysTableLayoutPanelMainView.SuspendLayout();
            this.sysPanelRight.SuspendLayout();
            this.sysTableLayoutPanelRight.SuspendLayout();
            this.sysPanelFileIcon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxFileTypeIcon)).BeginInit();
            this.sysPanelLeft.SuspendLayout();
            this.sysTableLayoutPanelLeft.SuspendLayout();
            this.sysPanelFileSizeVal.SuspendLayout();
            this.sysPanelFileSize.SuspendLayout();
            this.sysPanelFileDescVal.SuspendLayout();
            this.sysPanelFileDesc.SuspendLayout();
            this.sysPanelFilePathVal.SuspendLayout();
            this.sysPanelFilePath.SuspendLayout();
            this.sysPanelFileTypeVal.SuspendLayout();
            this.sysPanelFileType.SuspendLayout();
            this.sysPanelFileNameVal.SuspendLayout();
            this.sysPanelFileName.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysTableLayoutPanelMain
            // 
            this.sysTableLayoutPanelMain.ColumnCount = 1;
            this.sysTableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelTitle, 0, 0);
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelData, 0, 1);
            this.sysTableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanelMain.Name = "sysTableLayoutPanelMain";
            this.sysTableLayoutPanelMain.RowCount = 2;
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.68831F));
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 88.31169F));
            this.sysTableLayoutPanelMain.Size = new System.Drawing.Size(694, 231);
            this.sysTableLayoutPanelMain.TabIndex = 0;
            // 
            // sysPanelTitle
            // 
            this.sysPanelTitle.BackgroundImage = Properties.Resources.TitleBack;
            this.sysPanelTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.sysPanelTitle.Controls.Add(this.sysLabelFileInfo);
            this.sysPanelTitle.Controls.Add(this.sysPictureBoxTitle);
            this.sysPanelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelTitle.DoubleBuffer = false;
            this.sysPanelTitle.IsCurledEdge = false;
            this.sysPanelTitle.Location = new System.Drawing.Point(0, 0);
            this.sysPanelTitle.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelTitle.Movable = false;
            this.sysPanelTitle.Name = "sysPanelTitle";
            this.sysPanelTitle.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelTitle.Size = new System.Drawing.Size(694, 26);
            this.sysPanelTitle.TabIndex = 0;
            // 
            // sysLabelFileInfo
            // 
            this.sysLabelFileInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.sysLabelFileInfo.AutoSize = true;
            this.sysLabelFileInfo.BackColor = System.Drawing.Color.Transparent;
            this.sysLabelFileInfo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.sysLabelFileInfo.ForeColor = System.Drawing.Color.White;
            this.sysLabelFileInfo.Location = new System.Drawing.Point(32, 5);
            this.sysLabelFileInfo.Margin = new System.Windows.Forms.Padding(0);
            this.sysLabelFileInfo.Movable = false;
            this.sysLabelFileInfo.Name = "sysLabelFileInfo";
            this.sysLabelFileInfo.Size = new System.Drawing.Size(96, 15);
            this.sysLabelFileInfo.TabIndex = 1;
            this.sysLabelFileInfo.Text = "File Information";
            // 
            // sysPictureBoxTitle
            // 
            this.sysPictureBoxTitle.BackColor = System.Drawing.Color.Transparent;
            this.sysPictureBoxTitle.BackgroundImage = Properties.Resources.prinovex;
            this.sysPictureBoxTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.sysPictureBoxTitle.Location = new System.Drawing.Point(8, 5);
            this.sysPictureBoxTitle.Margin = new System.Windows.Forms.Padding(0);
            this.sysPictureBoxTitle.Name = "sysPictureBoxTitle";
            this.sysPictureBoxTitle.Size = new System.Drawing.Size(19, 18);
            this.sysPictureBoxTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.sysPictureBoxTitle.TabIndex = 0;
            this.sysPictureBoxTitle.TabStop = false;
            // 
            // sysPanelData
            // 
            this.sysPanelData.BackColor = System.Drawing.Color.FromArgb(228, 237, 254);
            this.sysPanelData.Controls.Add(this.sysTableLayoutPanelMainView);
            this.sysPanelData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelData.DoubleBuffer = false;
            this.sysPanelData.IsCurledEdge = false;
            this.sysPanelData.Location = new System.Drawing.Point(0, 26);
            this.sysPanelData.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelData.Movable = false;
            this.sysPanelData.Name = "sysPanelData";
            this.sysPanelData.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelData.Size = new System.Drawing.Size(694, 205);
            this.sysPanelData.TabIndex = 1;
            // 
            // sysTableLayoutPanelMainView
            // 
            this.sysTableLayoutPanelMainView.ColumnCount = 2;
            this.sysTableLayoutPanelMainView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 82.70893F));
            this.sysTableLayoutPanelMainView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.29107F));
            this.sysTableLayoutPanelMainView.Controls.Add(this.sysPanelRight, 1, 0);
            this.sysTableLayoutPanelMainView.Controls.Add(this.sysPanelLeft, 0, 0);
            this.sysTableLayoutPanelMainView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelMainView.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanelMainView.Name = "sysTableLayoutPanelMainView";
            this.sysTableLayoutPanelMainView.RowCount = 1;
            this.sysTableLayoutPanelMainView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelMainView.Size = new System.Drawing.Size(694, 205);
            this.sysTableLayoutPanelMainView.TabIndex = 0;
            // 
            // sysPanelRight
            // 
            this.sysPanelRight.Controls.Add(this.sysTableLayoutPanelRight);
            this.sysPanelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelRight.DoubleBuffer = false;
            this.sysPanelRight.IsCurledEdge = false;
            this.sysPanelRight.Location = new System.Drawing.Point(573, 0);
            this.sysPanelRight.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelRight.Movable = false;
            this.sysPanelRight.Name = "sysPanelRight";
            this.sysPanelRight.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelRight.Size = new System.Drawing.Size(121, 205);
            this.sysPanelRight.TabIndex = 1;
            // 
            // sysTableLayoutPanelRight
            // 
            this.sysTableLayoutPanelRight.ColumnCount = 1;
            this.sysTableLayoutPanelRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelRight.Controls.Add(this.sysLabelView, 0, 2);
            this.sysTableLayoutPanelRight.Controls.Add(this.sysPanelViewContent, 0, 1);
            this.sysTableLayoutPanelRight.Controls.Add(this.sysPanelFileIcon, 0, 0);
            this.sysTableLayoutPanelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelRight.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanelRight.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanelRight.Name = "sysTableLayoutPanelRight";
            this.sysTableLayoutPanelRight.RowCount = 3;
            this.sysTableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.8008F));
            this.sysTableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34.26295F));
            this.sysTableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.51276F));
            this.sysTableLayoutPanelRight.Size = new System.Drawing.Size(121, 205);
            this.sysTableLayoutPanelRight.TabIndex = 0;
            // 
            // sysLabelView
            // 
            this.sysLabelView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sysLabelView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysLabelView.Font = new System.Drawing.Font("Segoe UI", 9F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, 0);
            this.sysLabelView.ForeColor = System.Drawing.Color.Maroon;
            this.sysLabelView.Location = new System.Drawing.Point(0, 172);
            this.sysLabelView.Margin = new System.Windows.Forms.Padding(0);
            this.sysLabelView.Movable = false;
            this.sysLabelView.Name = "sysLabelView";
            this.sysLabelView.Size = new System.Drawing.Size(121, 33);
            this.sysLabelView.TabIndex = 9;
            this.sysLabelView.Text = "View Content";
            this.sysLabelView.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.sysLabelView.UseCompatibleTextRendering = true;
            this.sysLabelView.Click += new System.EventHandler(this.sysLabelView_Click);
            // 
            // sysPanelViewContent
            // 
            this.sysPanelViewContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelViewContent.DoubleBuffer = false;
            this.sysPanelViewContent.IsCurledEdge = false;
            this.sysPanelViewContent.Location = new System.Drawing.Point(0, 102);
            this.sysPanelViewContent.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelViewContent.Movable = false;
            this.sysPanelViewContent.Name = "sysPanelViewContent";
            this.sysPanelViewContent.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelViewContent.Size = new System.Drawing.Size(121, 70);
            this.sysPanelViewContent.TabIndex = 8;
            // 
            // sysPanelFileIcon
            // 
            this.sysPanelFileIcon.Controls.Add(this.sysPictureBoxFileTypeIcon);
            this.sysPanelFileIcon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelFileIcon.DoubleBuffer = false;
            this.sysPanelFileIcon.IsCurledEdge = false;
            this.sysPanelFileIcon.Location = new System.Drawing.Point(0, 0);
            this.sysPanelFileIcon.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelFileIcon.Movable = false;
            this.sysPanelFileIcon.Name = "sysPanelFileIcon";
            this.sysPanelFileIcon.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelFileIcon.Size = new System.Drawing.Size(121, 102);
            this.sysPanelFileIcon.TabIndex = 7;
            // 
            // sysPictureBoxFileTypeIcon
            // 
            this.sysPictureBoxFileTypeIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sysPictureBoxFileTypeIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.sysPictureBoxFileTypeIcon.Location = new System.Drawing.Point(18, 14);
            this.sysPictureBoxFileTypeIcon.Margin = new System.Windows.Forms.Padding(0);
            this.sysPictureBoxFileTypeIcon.Name = "sysPictureBoxFileTypeIcon";
            this.sysPictureBoxFileTypeIcon.Size = new System.Drawing.Size(90, 72);
            this.sysPictureBoxFileTypeIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.sysPictureBoxFileTypeIcon.TabIndex = 0;
            this.sysPictureBoxFileTypeIcon.TabStop = false;
            // 
            // sysPanelLeft
            // 
            this.sysPanelLeft.Controls.Add(this.sysTableLayoutPanelLeft);
            this.sysPanelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelLeft.DoubleBuffer = false;
            this.sysPanelLeft.IsCurledEdge = false;
            this.sysPanelLeft.Location = new System.Drawing.Point(0, 0);
            this.sysPanelLeft.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelLeft.Movable = false;
            this.sysPanelLeft.Name = "sysPanelLeft";
            this.sysPanelLeft.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelLeft.Size = new System.Drawing.Size(573, 205);
            this.sysPanelLeft.TabIndex = 0;
            // 
            // sysTableLayoutPanelLeft
            // 
            this.sysTableLayoutPanelLeft.ColumnCount = 2;
            this.sysTableLayoutPanelLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.22222F));
            this.sysTableLayoutPanelLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 77.77778F));
            this.sysTableLayoutPanelLeft.Controls.Add(this.sysPanelFileSizeVal, 1, 4);
            this.sysTableLayoutPanelLeft.Controls.Add(this.sysPanelFileSize, 0, 4);
            this.sysTableLayoutPanelLeft.Controls.Add(this.sysPanelFileDescVal, 1, 3);
            this.sysTableLayoutPanelLeft.Controls.Add(this.sysPanelFileDesc, 0, 3);
            this.sysTableLayoutPanelLeft.Controls.Add(this.sysPanelFilePathVal, 1, 2);
            this.sysTableLayoutPanelLeft.Controls.Add(this.sysPanelFilePath, 0, 2);
            this.sysTableLayoutPanelLeft.Controls.Add(this.sysPanelFileTypeVal, 1, 1);
            this.sysTableLayoutPanelLeft.Controls.Add(this.sysPanelFileType, 0, 1);
            this.sysTableLayoutPanelLeft.Controls.Add(this.sysPanelFileNameVal, 1, 0);
            this.sysTableLayoutPanelLeft.Controls.Add(this.sysPanelFileName, 0, 0);
            this.sysTableLayoutPanelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelLeft.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanelLeft.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanelLeft.Name = "sysTableLayoutPanelLeft";
            this.sysTableLayoutPanelLeft.RowCount = 5;
            this.sysTableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.82692F));
            this.sysTableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.34616F));
            this.sysTableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.78846F));
            this.sysTableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.17308F));
            this.sysTableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.86538F));
            this.sysTableLayoutPanelLeft.Size = new System.Drawing.Size(573, 205);
            this.sysTableLayoutPanelLeft.TabIndex = 0;
            // 
            // sysPanelFileSizeVal
            // 
            this.sysPanelFileSizeVal.Controls.Add(this.sysLabelSizeOnDiskVal);
            this.sysPanelFileSizeVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelFileSizeVal.DoubleBuffer = false;
            this.sysPanelFileSizeVal.IsCurledEdge = false;
            this.sysPanelFileSizeVal.Location = new System.Drawing.Point(127, 171);
            this.sysPanelFileSizeVal.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelFileSizeVal.Movable = false;
            this.sysPanelFileSizeVal.Name = "sysPanelFileSizeVal";
            this.sysPanelFileSizeVal.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelFileSizeVal.Size = new System.Drawing.Size(446, 34);
            this.sysPanelFileSizeVal.TabIndex = 9;
            // 
            // sysLabelSizeOnDiskVal
            // 
            this.sysLabelSizeOnDiskVal.AutoSize = true;
            this.sysLabelSizeOnDiskVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysLabelSizeOnDiskVal.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.sysLabelSizeOnDiskVal.Location = new System.Drawing.Point(0, 0);
            this.sysLabelSizeOnDiskVal.Margin = new System.Windows.Forms.Padding(0);
            this.sysLabelSizeOnDiskVal.Movable = false;
            this.sysLabelSizeOnDiskVal.Name = "sysLabelSizeOnDiskVal";
            this.sysLabelSizeOnDiskVal.Size = new System.Drawing.Size(0, 16);
            this.sysLabelSizeOnDiskVal.TabIndex = 2;
            this.sysLabelSizeOnDiskVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sysLabelSizeOnDiskVal.UseCompatibleTextRendering = true;
            // 
            // sysPanelFileSize
            // 
            this.sysPanelFileSize.Controls.Add(this.sysLabelSizeOnDisk);
            this.sysPanelFileSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelFileSize.DoubleBuffer = false;
            this.sysPanelFileSize.IsCurledEdge = false;
            this.sysPanelFileSize.Location = new System.Drawing.Point(0, 171);
            this.sysPanelFileSize.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelFileSize.Movable = false;
            this.sysPanelFileSize.Name = "sysPanelFileSize";
            this.sysPanelFileSize.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelFileSize.Size = new System.Drawing.Size(127, 34);
            this.sysPanelFileSize.TabIndex = 8;
            // 
            // sysLabelSizeOnDisk
            // 
            this.sysLabelSizeOnDisk.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.sysLabelSizeOnDisk.Location = new System.Drawing.Point(0, 0);
            this.sysLabelSizeOnDisk.Margin = new System.Windows.Forms.Padding(0);
            this.sysLabelSizeOnDisk.Movable = false;
            this.sysLabelSizeOnDisk.Name = "sysLabelSizeOnDisk";
            this.sysLabelSizeOnDisk.Size = new System.Drawing.Size(112, 33);
            this.sysLabelSizeOnDisk.TabIndex = 1;
            this.sysLabelSizeOnDisk.Text = "Size On Disk :";
            this.sysLabelSizeOnDisk.UseCompatibleTextRendering = true;
            // 
            // sysPanelFileDescVal
            // 
            this.sysPanelFileDescVal.Controls.Add(this.sysLabelFileDescVal);
            this.sysPanelFileDescVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelFileDescVal.DoubleBuffer = false;
            this.sysPanelFileDescVal.IsCurledEdge = false;
            this.sysPanelFileDescVal.Location = new System.Drawing.Point(127, 103);
            this.sysPanelFileDescVal.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelFileDescVal.Movable = false;
            this.sysPanelFileDescVal.Name = "sysPanelFileDescVal";
            this.sysPanelFileDescVal.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelFileDescVal.Size = new System.Drawing.Size(446, 68);
            this.sysPanelFileDescVal.TabIndex = 7;
            // 
            // sysLabelFileDescVal
            // 
            this.sysLabelFileDescVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysLabelFileDescVal.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.sysLabelFileDescVal.Location = new System.Drawing.Point(0, 0);
            this.sysLabelFileDescVal.Margin = new System.Windows.Forms.Padding(0);
            this.sysLabelFileDescVal.Movable = false;
            this.sysLabelFileDescVal.Name = "sysLabelFileDescVal";
            this.sysLabelFileDescVal.Size = new System.Drawing.Size(446, 68);
            this.sysLabelFileDescVal.TabIndex = 2;
            // 
            // sysPanelFileDesc
            // 
            this.sysPanelFileDesc.Controls.Add(this.sysLabelFileDesc);
            this.sysPanelFileDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelFileDesc.DoubleBuffer = false;
            this.sysPanelFileDesc.IsCurledEdge = false;
            this.sysPanelFileDesc.Location = new System.Drawing.Point(0, 103);
            this.sysPanelFileDesc.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelFileDesc.Movable = false;
            this.sysPanelFileDesc.Name = "sysPanelFileDesc";
            this.sysPanelFileDesc.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelFileDesc.Size = new System.Drawing.Size(127, 68);
            this.sysPanelFileDesc.TabIndex = 6;
            // 
            // sysLabelFileDesc
            // 
            this.sysLabelFileDesc.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.sysLabelFileDesc.Location = new System.Drawing.Point(0, 0);
            this.sysLabelFileDesc.Margin = new System.Windows.Forms.Padding(0);
            this.sysLabelFileDesc.Movable = false;
            this.sysLabelFileDesc.Name = "sysLabelFileDesc";
            this.sysLabelFileDesc.Size = new System.Drawing.Size(112, 67);
            this.sysLabelFileDesc.TabIndex = 1;
            this.sysLabelFileDesc.Text = "File Description :";
            this.sysLabelFileDesc.UseCompatibleTextRendering = true;
            // 
            // sysPanelFilePathVal
            // 
            this.sysPanelFilePathVal.Controls.Add(this.sysLabelFilePathVal);
            this.sysPanelFilePathVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelFilePathVal.DoubleBuffer = false;
            this.sysPanelFilePathVal.IsCurledEdge = false;
            this.sysPanelFilePathVal.Location = new System.Drawing.Point(127, 67);
            this.sysPanelFilePathVal.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelFilePathVal.Movable = false;
            this.sysPanelFilePathVal.Name = "sysPanelFilePathVal";
            this.sysPanelFilePathVal.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelFilePathVal.Size = new System.Drawing.Size(446, 36);
            this.sysPanelFilePathVal.TabIndex = 5;
            // 
            // sysLabelFilePathVal
            // 
            this.sysLabelFilePathVal.AutoSize = true;
            this.sysLabelFilePathVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysLabelFilePathVal.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.sysLabelFilePathVal.Location = new System.Drawing.Point(0, 0);
            this.sysLabelFilePathVal.Margin = new System.Windows.Forms.Padding(0);
            this.sysLabelFilePathVal.Movable = false;
            this.sysLabelFilePathVal.Name = "sysLabelFilePathVal";
            this.sysLabelFilePathVal.Size = new System.Drawing.Size(0, 16);
            this.sysLabelFilePathVal.TabIndex = 2;
            this.sysLabelFilePathVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sysLabelFilePathVal.UseCompatibleTextRendering = true;
            // 
            // sysPanelFilePath
            // 
            this.sysPanelFilePath.Controls.Add(this.sysLabelFilePath);
            this.sysPanelFilePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelFilePath.DoubleBuffer = false;
            this.sysPanelFilePath.IsCurledEdge = false;
            this.sysPanelFilePath.Location = new System.Drawing.Point(0, 67);
            this.sysPanelFilePath.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelFilePath.Movable = false;
            this.sysPanelFilePath.Name = "sysPanelFilePath";
            this.sysPanelFilePath.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelFilePath.Size = new System.Drawing.Size(127, 36);
            this.sysPanelFilePath.TabIndex = 4;
            // 
            // sysLabelFilePath
            // 
            this.sysLabelFilePath.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.sysLabelFilePath.Location = new System.Drawing.Point(0, 0);
            this.sysLabelFilePath.Margin = new System.Windows.Forms.Padding(0);
            this.sysLabelFilePath.Movable = false;
            this.sysLabelFilePath.Name = "sysLabelFilePath";
            this.sysLabelFilePath.Size = new System.Drawing.Size(123, 19);
            this.sysLabelFilePath.TabIndex = 1;
            this.sysLabelFilePath.Text = "File Path :";
            this.sysLabelFilePath.UseCompatibleTextRendering = true;
            // 
            // sysPanelFileTypeVal
            // 
            this.sysPanelFileTypeVal.Controls.Add(this.sysLabelTypeVal);
            this.sysPanelFileTypeVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelFileTypeVal.DoubleBuffer = false;
            this.sysPanelFileTypeVal.IsCurledEdge = false;
            this.sysPanelFileTypeVal.Location = new System.Drawing.Point(127, 34);
            this.sysPanelFileTypeVal.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelFileTypeVal.Movable = false;
            this.sysPanelFileTypeVal.Name = "sysPanelFileTypeVal";
            this.sysPanelFileTypeVal.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelFileTypeVal.Size = new System.Drawing.Size(446, 33);
            this.sysPanelFileTypeVal.TabIndex = 3;
            // 
            // sysLabelTypeVal
            // 
            this.sysLabelTypeVal.AutoSize = true;
            this.sysLabelTypeVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysLabelTypeVal.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.sysLabelTypeVal.Location = new System.Drawing.Point(0, 0);
            this.sysLabelTypeVal.Margin = new System.Windows.Forms.Padding(0);
            this.sysLabelTypeVal.Movable = false;
            this.sysLabelTypeVal.Name = "sysLabelTypeVal";
            this.sysLabelTypeVal.Size = new System.Drawing.Size(0, 16);
            this.sysLabelTypeVal.TabIndex = 2;
            this.sysLabelTypeVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sysLabelTypeVal.UseCompatibleTextRendering = true;
            // 
            // sysPanelFileType
            // 
            this.sysPanelFileType.Controls.Add(this.sysLabelFileType);
            this.sysPanelFileType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelFileType.DoubleBuffer = false;
            this.sysPanelFileType.IsCurledEdge = false;
            this.sysPanelFileType.Location = new System.Drawing.Point(0, 34);
            this.sysPanelFileType.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelFileType.Movable = false;
            this.sysPanelFileType.Name = "sysPanelFileType";
            this.sysPanelFileType.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelFileType.Size = new System.Drawing.Size(127, 33);
            this.sysPanelFileType.TabIndex = 2;
            // 
            // sysLabelFileType
            // 
            this.sysLabelFileType.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.sysLabelFileType.Location = new System.Drawing.Point(0, 0);
            this.sysLabelFileType.Margin = new System.Windows.Forms.Padding(0);
            this.sysLabelFileType.Movable = false;
            this.sysLabelFileType.Name = "sysLabelFileType";
            this.sysLabelFileType.Size = new System.Drawing.Size(123, 18);
            this.sysLabelFileType.TabIndex = 1;
            this.sysLabelFileType.Text = "File Type :";
            this.sysLabelFileType.UseCompatibleTextRendering = true;
            // 
            // sysPanelFileNameVal
            // 
            this.sysPanelFileNameVal.Controls.Add(this.sysLabelNameVal);
            this.sysPanelFileNameVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelFileNameVal.DoubleBuffer = false;
            this.sysPanelFileNameVal.IsCurledEdge = false;
            this.sysPanelFileNameVal.Location = new System.Drawing.Point(127, 0);
            this.sysPanelFileNameVal.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelFileNameVal.Movable = false;
            this.sysPanelFileNameVal.Name = "sysPanelFileNameVal";
            this.sysPanelFileNameVal.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelFileNameVal.Size = new System.Drawing.Size(446, 34);
            this.sysPanelFileNameVal.TabIndex = 1;
            // 
            // sysLabelNameVal
            // 
            this.sysLabelNameVal.AutoSize = true;
            this.sysLabelNameVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysLabelNameVal.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.sysLabelNameVal.Location = new System.Drawing.Point(0, 0);
            this.sysLabelNameVal.Margin = new System.Windows.Forms.Padding(0);
            this.sysLabelNameVal.Movable = false;
            this.sysLabelNameVal.Name = "sysLabelNameVal";
            this.sysLabelNameVal.Size = new System.Drawing.Size(0, 16);
            this.sysLabelNameVal.TabIndex = 1;
            this.sysLabelNameVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sysLabelNameVal.UseCompatibleTextRendering = true;
            // 
            // sysPanelFileName
            // 
            this.sysPanelFileName.Controls.Add(this.sysLabelFileName);
            this.sysPanelFileName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelFileName.DoubleBuffer = false;
            this.sysPanelFileName.IsCurledEdge = false;
            this.sysPanelFileName.Location = new System.Drawing.Point(0, 0);
            this.sysPanelFileName.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelFileName.Movable = false;
            this.sysPanelFileName.Name = "sysPanelFileName";
            this.sysPanelFileName.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelFileName.Size = new System.Drawing.Size(127, 34);
            this.sysPanelFileName.TabIndex = 0;
            // 
            // sysLabelFileName
            // 
            this.sysLabelFileName.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.sysLabelFileName.Location = new System.Drawing.Point(0, 0);
            this.sysLabelFileName.Margin = new System.Windows.Forms.Padding(0);
            this.sysLabelFileName.Movable = false;
            this.sysLabelFileName.Name = "sysLabelFileName";
            this.sysLabelFileName.Size = new System.Drawing.Size(123, 20);
            this.sysLabelFileName.TabIndex = 0;
            this.sysLabelFileName.Text = "File Name :";
            this.sysLabelFileName.UseCompatibleTextRendering = true;
            // 
            // MailFileDataView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sysTableLayoutPanelMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MailFileDataView";
            this.Size = new System.Drawing.Size(694, 231);
            this.Load += new System.EventHandler(this.MailFileDataView_Load);
            this.sysTableLayoutPanelMain.ResumeLayout(false);
            this.sysPanelTitle.ResumeLayout(false);
            this.sysPanelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxTitle)).EndInit();
            this.sysPanelData.ResumeLayout(false);
            this.sysTableLayoutPanelMainView.ResumeLayout(false);
            this.sysPanelRight.ResumeLayout(false);
            this.sysTableLayoutPanelRight.ResumeLayout(false);
            this.sysPanelFileIcon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxFileTypeIcon)).EndInit();
            this.sysPanelLeft.ResumeLayout(false);
            this.sysTableLayoutPanelLeft.ResumeLayout(false);
            this.sysPanelFileSizeVal.ResumeLayout(false);
            this.sysPanelFileSizeVal.PerformLayout();
            this.sysPanelFileSize.ResumeLayout(false);
            this.sysPanelFileDescVal.ResumeLayout(false);
            this.sysPanelFileDesc.ResumeLayout(false);
            this.sysPanelFilePathVal.ResumeLayout(false);
            this.sysPanelFilePathVal.PerformLayout();
            this.sysPanelFilePath.ResumeLayout(false);
            this.sysPanelFileTypeVal.ResumeLayout(false);
            this.sysPanelFileTypeVal.PerformLayout();
            this.sysPanelFileType.ResumeLayout(false);
            this.sysPanelFileNameVal.ResumeLayout(false);
            this.sysPanelFileNameVal.PerformLayout();
            this.sysPanelFileName.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The outer table splits the height roughly 11.7 to 88.3 between the title strip and the
        /// data panel. At the designer size of 694 by 231 that gives 26 and 205 pixels.
        /// </summary>
        private SysFramework.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelMain;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelTitle;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelData;
        private SysFramework.Tools.SysPictureBox.SysPictureBox sysPictureBoxTitle;
        private SysFramework.Tools.SysLabel.SysLabel sysLabelFileInfo;
        /// <summary>
        /// Divides the data area 82.7 to 17.3 percent, which is 573 pixels for the left details
        /// grid and 121 for the right icon column at a width of 694.
        /// </summary>
        private SysFramework.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelMainView;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelLeft;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelRight;
        /// <summary>
        /// Two columns, about 22 to 78 percent (127 and 446 pixels), hold caption panels on the
        /// left and value panels on the right across five rows. The description row gets about 33
        /// percent of the height so that it can show wrapped text.
        /// </summary>
        private SysFramework.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelLeft;
        /// <summary>
        /// Three rows, about 50, 34 and 16 percent, hold the icon panel, an empty spacer panel and
        /// the view label, from top to bottom.
        /// </summary>
        private SysFramework.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelRight;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelFileName;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelFileDescVal;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelFileDesc;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelFilePathVal;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelFilePath;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelFileTypeVal;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelFileType;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelFileNameVal;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelFileSize;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelFileSizeVal;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelViewContent;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelFileIcon;
        private SysFramework.Tools.SysLabel.SysLabel sysLabelFileName;
        private SysFramework.Tools.SysLabel.SysLabel sysLabelFilePath;
        private SysFramework.Tools.SysLabel.SysLabel sysLabelFileType;
        private SysFramework.Tools.SysLabel.SysLabel sysLabelFileDesc;
        private SysFramework.Tools.SysLabel.SysLabel sysLabelSizeOnDisk;
        /// <summary>
        /// The value labels for name, path, type and size use AutoSize with Dock Fill and
        /// MiddleLeft alignment. The description value label is not auto-sized, so it wraps within
        /// its 446 by 68 cell instead.
        /// </summary>
        private SysFramework.Tools.SysLabel.SysLabel sysLabelNameVal;
        private SysFramework.Tools.SysLabel.SysLabel sysLabelFileDescVal;
        private SysFramework.Tools.SysLabel.SysLabel sysLabelFilePathVal;
        private SysFramework.Tools.SysLabel.SysLabel sysLabelTypeVal;
        private SysFramework.Tools.SysLabel.SysLabel sysLabelSizeOnDiskVal;
        private SysFramework.Tools.SysPictureBox.SysPictureBox sysPictureBoxFileTypeIcon;
        /// <summary>
        /// The only control with a click handler in this view. The hand cursor and the underlined
        /// maroon font present it as a link.
        /// </summary>
        private SysFramework.Tools.SysLabel.SysLabel sysLabelView;

        #endregion
    }
}
