/*
 * Shows a borderless progress dialog for a partition scan, whose label texts callers set through
 * write-only properties. Long file names and paths are wrapped onto two lines, and the full text
 * stays in a tooltip. Progress text may arrive from another thread, so ProgressVal marshals it to
 * the label's thread with Invoke. Closing the form asks the user to confirm, both after a Stop
 * click and on any other close while the form is enabled. On Yes it raises
 * eScanningStopBtnClicked, and on No it cancels the close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static TORTEZA.FileSystemUIComponent.Common;
using SysFramework.Tools;
using SysFramework.Tools.SysButton;
using SysFramework.Tools.SysPanel;
using SysFramework.Tools.SysLabel;
using SysFramework.Tools.SysTableLayout;
using SysFramework.Tools.SysPictureBox;
using TORTEZA.FileSystemUIComponent.Properties;
using Message = TORTEZA.FileSystemUIComponent.Common.Message;
namespace TORTEZA.FileSystemUIComponent.View
{
	public class PartitionScanningProgressView : Form
	{
		/// <summary>
		/// Raised from stopScan once the user has confirmed stopping the scan.
		/// </summary>
		internal event PartitionScanningProgressView.PartitionScanningStopBtnClicked eScanningStopBtnClicked;

		public PartitionScanningProgressView()
		{
			this.m_toolTip = new ToolTip();
			this.m_StopClick = false;
			this.components = null;
			this.InitializeComponent();
			// Runs after InitializeComponent so these texts from Message replace the designer
			// defaults.
			this.sysButton_Stop.Text = Message.PARTITIONSCANNINGPROGRESSVIEW_STOP;
			this.sysLabel_Title.Text = Message.PARTITIONSCANNINGPROGRESSVIEW_TITLE;
			this.lblDestPath.Text = Message.PARTITIONSCANNINGPROGRESSVIEW_DESTPATH;
			this.lblFileName.Text = Message.PARTITIONSCANNINGPROGRESSVIEW_FILENAME;
			this.lblProgress.Text = Message.PARTITIONSCANNINGPROGRESSVIEW_PROGRESS;
			this.m_StopClick = false;
		}

		internal string DestPath
		{
			set
			{
				this.lblDestPath.Text = value;
			}
		}

		internal string FileNameVal
		{
			set
			{
				string text = value;
				// The tooltip gets the unwrapped value, including null or empty, before any
				// wrapping.
				this.m_toolTip.SetToolTip(this.lblFileNameVal, value);
				if (!string.IsNullOrEmpty(text))
				{
					// Example: a 100-char name becomes chars 0–44, a newline, chars 45–89 and
					// "...", so the last 10 chars are dropped. A 60-char name becomes 48 chars, a
					// newline and the remaining 12. Names of 48 chars or fewer are shown
					// unchanged.
					if (text.Length > 96)
					{
						string first = text.Substring(0, 45);
						string second = text.Substring(45, 45);
						text = first + "\n" + second + "...";
					}
					else if (text.Length > 48)
					{
						string first = text.Substring(0, 48);
						string second = text.Substring(48);
						text = first + "\n" + second;
					}
				}
				this.lblFileNameVal.Text = text;
			}
		}

		internal string FileName
		{
			set
			{
				this.lblFileName.Text = value;
			}
		}

		internal string DestPathVal
		{
			set
			{
				string text = value;
				this.m_toolTip.SetToolTip(this.lblPathVal, value);
				if (!string.IsNullOrEmpty(text))
				{
					// Same wrapping as FileNameVal: over 96 chars gives 45 + 45 + "...", and 49 to 96
					// chars are split after char 48.
					if (text.Length > 96)
					{
						string first = text.Substring(0, 45);
						string second = text.Substring(45, 45);
						text = first + "\n" + second + "...";
					}
					else if (text.Length > 48)
					{
						string first = text.Substring(0, 48);
						string second = text.Substring(48);
						text = first + "\n" + second;
					}
				}
				this.lblPathVal.Text = text;
			}
		}

		internal string Progress
		{
			set
			{
				this.lblProgress.Text = value;
			}
		}

		internal string ProgressVal
		{
			set
			{
				// Invoke calls back through SetUpdatePercentage, which sets this property again on
				// the label's thread. There InvokeRequired is false, so the text is written once,
				// and the calling thread waits until that is done.
				if (this.lblProgressVal.InvokeRequired)
				{
					this.lblProgressVal.Invoke(new PartitionScanningProgressView.SetTextPercentage(this.SetUpdatePercentage), new object[]
					{
						value
					});
					return;
				}
				this.lblProgressVal.Text = value;
			}
		}

		internal string Stop
		{
			set
			{
				this.sysButton_Stop.Text = value;
			}
		}

		/// <summary>
		/// Sets the Title
		/// </summary>
		/// <value>The Title.</value>
		internal string Title
		{
			set
			{
				this.sysLabel_Title.Text = value;
			}
		}

		private void ScanProgressView_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The flag is cleared before the prompt, so if the user answers No, a later close
			// takes the other branch.
			if (this.m_StopClick)
			{
				this.m_StopClick = false;
				DialogResult dialogResult = SysUtil.ShowAlert(AppSettings.Company + " " + AppSettings.Product, Message.FILESYSTEMUICOMPONENT_STOP_CURRENT_PROCESS, Choice.YesNo, IconType.Question);
				if (DialogResult.Yes == dialogResult)
				{
					this.stopScan();
					return;
				}
				e.Cancel = true;
				return;
			}
			else
			{
				// A close not started by Stop prompts only while the form is enabled. A disabled
				// form closes without asking and without raising the event.
				if (base.Enabled)
				{
					DialogResult dialogResult = SysUtil.ShowAlert(AppSettings.Company + " " + AppSettings.Product, Message.FILESYSTEMUICOMPONENT_STOP_CURRENT_PROCESS, Choice.YesNo, IconType.Question);
					if (DialogResult.Yes == dialogResult)
					{
						this.stopScan();
						return;
					}
					e.Cancel = true;
				}
				return;
			}
		}

		private void stopScan()
		{
			// Exceptions from the stop handler are logged, and the dialog still closes.
			try
			{
				this.eScanningStopBtnClicked();
			}
			catch (Exception ex)
			{
				LogFile.Error(ex.Message);
				LogFile.Error(ex.StackTrace);
			}
		}

		private void sysButton_Stop_Click(object sender, EventArgs e)
		{
			// The flag must be set before Close, because Close runs FormClosing, which reads it.
			this.m_StopClick = true;
			base.Close();
		}

		internal void SetUpdatePercentage(string p_Percentage)
		{
			this.ProgressVal = p_Percentage;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			// The tooltip is created in the constructor outside the components container, so it is
			// disposed here separately.
			if (disposing)
				this.m_toolTip.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(PartitionScanningProgressView));
			this.tblpnlMain = new SysTableLayoutPanel();
			this.pnlBottom = new SysPanel();
			this.sysButton_Stop = new SysButton();
			this.pnlTop = new SysPanel();
			this.picbxIcon = new PictureBox();
			this.sysLabel_Title = new SysLabel();
			this.tblpnlMiddle = new SysTableLayoutPanel();
			this.pnlImage = new SysPanel();
			this.pctrProcessing = new SysPictureBox();
			this.tblpnlInfo = new SysTableLayoutPanel();
			this.pnlPath = new SysPanel();
			this.lblPathVal = new SysLabel();
			this.lblDestPath = new SysLabel();
			this.pnlPercent = new SysPanel();
			this.lblProgressVal = new SysLabel();
			this.lblProgress = new SysLabel();
			this.pnlName = new SysPanel();
			this.lblFileNameVal = new SysLabel();
			this.lblFileName = new SysLabel();
			this.tblpnlMain.SuspendLayout();
			this.pnlBottom.SuspendLayout();
			this.pnlTop.SuspendLayout();
			((ISupportInitialize)this.picbxIcon).BeginInit();
			this.tblpnlMiddle.SuspendLayout();
			this.pnlImage.SuspendLayout();
			((ISupportInitialize)this.pctrProcessing).BeginInit();
			this.tblpnlInfo.SuspendLayout();
			this.pnlPath.SuspendLayout();
			this.pnlPercent.SuspendLayout();
			this.pnlName.SuspendLayout();
			base.SuspendLayout();
			this.tblpnlMain.ColumnCount = 1;
			this.tblpnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tblpnlMain.Controls.Add(this.pnlBottom, 0, 2);
			this.tblpnlMain.Controls.Add(this.pnlTop, 0, 0);
			this.tblpnlMain.Controls.Add(this.tblpnlMiddle, 0, 1);
			this.tblpnlMain.Dock = DockStyle.Fill;
			this.tblpnlMain.Location = new Point(0, 0);
			this.tblpnlMain.Margin = new Padding(0);
			this.tblpnlMain.Name = "tblpnlMain";
			this.tblpnlMain.RowCount = 3;
			this.tblpnlMain.RowStyles.Add(new RowStyle(SizeType.Percent, 14.89361f));
			this.tblpnlMain.RowStyles.Add(new RowStyle(SizeType.Percent, 65.95744f));
			this.tblpnlMain.RowStyles.Add(new RowStyle(SizeType.Percent, 19.14894f));
			this.tblpnlMain.Size = new Size(500, 189);
			this.tblpnlMain.TabIndex = 1;
			this.pnlBottom.BackgroundImage = Resources.back3;
			this.pnlBottom.Controls.Add(this.sysButton_Stop);
			this.pnlBottom.Dock = DockStyle.Fill;
			this.pnlBottom.DoubleBuffer = false;
			this.pnlBottom.IsCurledEdge = false;
			this.pnlBottom.Location = new Point(0, 152);
			this.pnlBottom.Margin = new Padding(0);
			this.pnlBottom.Movable = false;
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.PanelBorderColor = SysPanel.MyEnum.STRAIGHT4SIDE;
			this.pnlBottom.Size = new Size(500, 37);
			this.pnlBottom.TabIndex = 2;
			this.sysButton_Stop.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.sysButton_Stop.FlatStyle = FlatStyle.Flat;
			this.sysButton_Stop.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.sysButton_Stop.Location = new Point(414, 8);
			this.sysButton_Stop.Name = "sysButton_Stop";
			this.sysButton_Stop.Size = new Size(75, 23);
			this.sysButton_Stop.TabIndex = 1;
			this.sysButton_Stop.Text = "Stop";
			this.sysButton_Stop.UseCompatibleTextRendering = true;
			this.sysButton_Stop.UseVisualStyleBackColor = true;
			this.sysButton_Stop.Click += this.sysButton_Stop_Click;
			this.pnlTop.BackgroundImage = Resources.TitleBack;
			this.pnlTop.Controls.Add(this.picbxIcon);
			this.pnlTop.Controls.Add(this.sysLabel_Title);
			this.pnlTop.Dock = DockStyle.Fill;
			this.pnlTop.DoubleBuffer = false;
			this.pnlTop.IsCurledEdge = false;
			this.pnlTop.Location = new Point(0, 0);
			this.pnlTop.Margin = new Padding(0);
			this.pnlTop.Movable = true;
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.PanelBorderColor = SysPanel.MyEnum.STRAIGHT4SIDE;
			this.pnlTop.Size = new Size(500, 28);
			this.pnlTop.TabIndex = 0;
			this.picbxIcon.Anchor = AnchorStyles.None;
			this.picbxIcon.BackColor = Color.Transparent;
			this.picbxIcon.Image = (Image)componentResourceManager.GetObject("picbxIcon.Image");
			this.picbxIcon.Location = new Point(5, 5);
			this.picbxIcon.Margin = new Padding(0);
			this.picbxIcon.Name = "picbxIcon";
			this.picbxIcon.Size = new Size(15, 15);
			this.picbxIcon.TabIndex = 71;
			this.picbxIcon.TabStop = false;
			this.sysLabel_Title.AutoSize = true;
			this.sysLabel_Title.BackColor = Color.Transparent;
			this.sysLabel_Title.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.sysLabel_Title.ForeColor = Color.White;
			this.sysLabel_Title.Location = new Point(21, 6);
			this.sysLabel_Title.Movable = true;
			this.sysLabel_Title.Name = "sysLabel_Title";
			this.sysLabel_Title.Size = new Size(110, 13);
			this.sysLabel_Title.TabIndex = 70;
			this.sysLabel_Title.Text = "Partition Scanning";
			this.tblpnlMiddle.BackColor = Color.FromArgb(228, 237, 254);
			this.tblpnlMiddle.ColumnCount = 2;
			this.tblpnlMiddle.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.2f));
			this.tblpnlMiddle.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 74.8f));
			this.tblpnlMiddle.Controls.Add(this.pnlImage, 0, 0);
			this.tblpnlMiddle.Controls.Add(this.tblpnlInfo, 1, 0);
			this.tblpnlMiddle.Dock = DockStyle.Fill;
			this.tblpnlMiddle.Location = new Point(0, 28);
			this.tblpnlMiddle.Margin = new Padding(0);
			this.tblpnlMiddle.Name = "tblpnlMiddle";
			this.tblpnlMiddle.RowCount = 1;
			this.tblpnlMiddle.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.tblpnlMiddle.Size = new Size(500, 124);
			this.tblpnlMiddle.TabIndex = 3;
			this.pnlImage.Controls.Add(this.pctrProcessing);
			this.pnlImage.Dock = DockStyle.Fill;
			this.pnlImage.DoubleBuffer = false;
			this.pnlImage.IsCurledEdge = false;
			this.pnlImage.Location = new Point(0, 0);
			this.pnlImage.Margin = new Padding(0);
			this.pnlImage.Movable = false;
			this.pnlImage.Name = "pnlImage";
			this.pnlImage.PanelBorderColor = SysPanel.MyEnum.STRAIGHT4SIDE;
			this.pnlImage.Size = new Size(126, 124);
			this.pnlImage.TabIndex = 0;
			this.pctrProcessing.BackColor = Color.Transparent;
			this.pctrProcessing.Image = Resources._350__1_;
			this.pctrProcessing.Location = new Point(12, 9);
			this.pctrProcessing.Name = "pctrProcessing";
			this.pctrProcessing.Size = new Size(105, 103);
			this.pctrProcessing.TabIndex = 0;
			this.pctrProcessing.TabStop = false;
			this.tblpnlInfo.ColumnCount = 1;
			this.tblpnlInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tblpnlInfo.Controls.Add(this.pnlPath, 0, 2);
			this.tblpnlInfo.Controls.Add(this.pnlPercent, 0, 1);
			this.tblpnlInfo.Controls.Add(this.pnlName, 0, 0);
			this.tblpnlInfo.Dock = DockStyle.Fill;
			this.tblpnlInfo.Location = new Point(126, 0);
			this.tblpnlInfo.Margin = new Padding(0);
			this.tblpnlInfo.Name = "tblpnlInfo";
			this.tblpnlInfo.RowCount = 3;
			this.tblpnlInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 30.58823f));
			this.tblpnlInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 36.07843f));
			this.tblpnlInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334f));
			this.tblpnlInfo.Size = new Size(374, 124);
			this.tblpnlInfo.TabIndex = 1;
			this.pnlPath.Controls.Add(this.lblPathVal);
			this.pnlPath.Controls.Add(this.lblDestPath);
			this.pnlPath.Dock = DockStyle.Fill;
			this.pnlPath.DoubleBuffer = false;
			this.pnlPath.IsCurledEdge = false;
			this.pnlPath.Location = new Point(0, 81);
			this.pnlPath.Margin = new Padding(0);
			this.pnlPath.Movable = false;
			this.pnlPath.Name = "pnlPath";
			this.pnlPath.PanelBorderColor = SysPanel.MyEnum.STRAIGHT4SIDE;
			this.pnlPath.Size = new Size(374, 43);
			this.pnlPath.TabIndex = 2;
			this.lblPathVal.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblPathVal.Location = new Point(94, 12);
			this.lblPathVal.Movable = false;
			this.lblPathVal.Name = "lblPathVal";
			this.lblPathVal.Size = new Size(266, 25);
			this.lblPathVal.TabIndex = 4;
			this.lblDestPath.AutoSize = true;
			this.lblDestPath.Enabled = false;
			this.lblDestPath.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblDestPath.Location = new Point(13, 12);
			this.lblDestPath.Movable = false;
			this.lblDestPath.Name = "lblDestPath";
			this.lblDestPath.Size = new Size(42, 13);
			this.lblDestPath.TabIndex = 3;
			this.lblDestPath.Text = "Path : ";
			this.lblDestPath.Visible = false;
			this.pnlPercent.Controls.Add(this.lblProgressVal);
			this.pnlPercent.Controls.Add(this.lblProgress);
			this.pnlPercent.Dock = DockStyle.Fill;
			this.pnlPercent.DoubleBuffer = false;
			this.pnlPercent.IsCurledEdge = false;
			this.pnlPercent.Location = new Point(0, 37);
			this.pnlPercent.Margin = new Padding(0);
			this.pnlPercent.Movable = false;
			this.pnlPercent.Name = "pnlPercent";
			this.pnlPercent.PanelBorderColor = SysPanel.MyEnum.STRAIGHT4SIDE;
			this.pnlPercent.Size = new Size(374, 44);
			this.pnlPercent.TabIndex = 1;
			this.lblProgressVal.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblProgressVal.Location = new Point(94, 17);
			this.lblProgressVal.Movable = false;
			this.lblProgressVal.Name = "lblProgressVal";
			this.lblProgressVal.Size = new Size(64, 27);
			this.lblProgressVal.TabIndex = 3;
			this.lblProgress.AutoSize = true;
			this.lblProgress.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblProgress.Location = new Point(13, 17);
			this.lblProgress.Movable = false;
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new Size(66, 13);
			this.lblProgress.TabIndex = 2;
			this.lblProgress.Text = "Progress : ";
			this.pnlName.Controls.Add(this.lblFileNameVal);
			this.pnlName.Controls.Add(this.lblFileName);
			this.pnlName.Dock = DockStyle.Fill;
			this.pnlName.DoubleBuffer = false;
			this.pnlName.IsCurledEdge = false;
			this.pnlName.Location = new Point(0, 0);
			this.pnlName.Margin = new Padding(0);
			this.pnlName.Movable = false;
			this.pnlName.Name = "pnlName";
			this.pnlName.PanelBorderColor = SysPanel.MyEnum.STRAIGHT4SIDE;
			this.pnlName.Size = new Size(374, 37);
			this.pnlName.TabIndex = 0;
			this.lblFileNameVal.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblFileNameVal.Location = new Point(94, 12);
			this.lblFileNameVal.Movable = false;
			this.lblFileNameVal.Name = "lblFileNameVal";
			this.lblFileNameVal.Size = new Size(269, 16);
			this.lblFileNameVal.TabIndex = 2;
			this.lblFileName.AutoSize = true;
			this.lblFileName.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblFileName.Location = new Point(13, 12);
			this.lblFileName.Movable = false;
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new Size(70, 13);
			this.lblFileName.TabIndex = 1;
			this.lblFileName.Text = "File Name : ";
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(500, 189);
			base.Controls.Add(this.tblpnlMain);
			this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.FormBorderStyle = FormBorderStyle.None;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "PartitionScanningProgressView";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "PartitionScanningProgressView";
			base.FormClosing += this.ScanProgressView_FormClosing;
			this.tblpnlMain.ResumeLayout(false);
			this.pnlBottom.ResumeLayout(false);
			this.pnlTop.ResumeLayout(false);
			this.pnlTop.PerformLayout();
			((ISupportInitialize)this.picbxIcon).EndInit();
			this.tblpnlMiddle.ResumeLayout(false);
			this.pnlImage.ResumeLayout(false);
			((ISupportInitialize)this.pctrProcessing).EndInit();
			this.tblpnlInfo.ResumeLayout(false);
			this.pnlPath.ResumeLayout(false);
			this.pnlPath.PerformLayout();
			this.pnlPercent.ResumeLayout(false);
			this.pnlPercent.PerformLayout();
			this.pnlName.ResumeLayout(false);
			this.pnlName.PerformLayout();
			base.ResumeLayout(false);
		}

		private PartitionScanningProgressViewPresenter m_objPresenter;

		private ToolTip m_toolTip;

		/// <summary>
		/// True only between a Stop click and the FormClosing handler that clears it.
		/// </summary>
		private bool m_StopClick;

		private IContainer components;

		private SysTableLayoutPanel tblpnlMain;

		private SysPanel pnlBottom;

		private SysButton sysButton_Stop;

		private SysPanel pnlTop;

		private PictureBox picbxIcon;

		private SysLabel sysLabel_Title;

		private SysTableLayoutPanel tblpnlMiddle;

		private SysPanel pnlImage;

		private SysPictureBox pctrProcessing;

		private SysTableLayoutPanel tblpnlInfo;

		private SysPanel pnlPath;

		private SysLabel lblPathVal;

		private SysLabel lblDestPath;

		private SysPanel pnlPercent;

		private SysLabel lblProgressVal;

		private SysLabel lblProgress;

		private SysPanel pnlName;

		private SysLabel lblFileNameVal;

		private SysLabel lblFileName;

		internal delegate void PartitionScanningStopBtnClicked();

		/// <summary>
		/// Signature used by ProgressVal to marshal SetUpdatePercentage onto the label's thread.
		/// </summary>
		private delegate void SetTextPercentage(string text);
	}
}
