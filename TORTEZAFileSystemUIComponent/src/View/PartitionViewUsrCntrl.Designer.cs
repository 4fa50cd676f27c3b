namespace TORTEZA.FileSystemUIComponent.View
{
    partial class PartitionViewUsrCntrl
    {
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.topPanel = new System.Windows.Forms.Panel();
            this.tblPartitionView = new System.Windows.Forms.TableLayoutPanel();
            this.pnlPropertyView = new System.Windows.Forms.Panel();
            this.driveLstView = new DriveLstView();
            this.topPanel.SuspendLayout();
            this.tblPartitionView.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.tblPartitionView);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(805, 514);
            this.topPanel.TabIndex = 0;
            // 
            // tblPartitionView
            // 
            this.tblPartitionView.ColumnCount = 2;
            this.tblPartitionView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 68.07453F));
            this.tblPartitionView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.92547F));
            this.tblPartitionView.Controls.Add(this.pnlPropertyView, 1, 0);
            this.tblPartitionView.Controls.Add(this.driveLstView, 0, 0);
            this.tblPartitionView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPartitionView.Location = new System.Drawing.Point(0, 0);
            this.tblPartitionView.Name = "tblPartitionView";
            this.tblPartitionView.RowCount = 1;
            this.tblPartitionView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPartitionView.Size = new System.Drawing.Size(805, 514);
            this.tblPartitionView.TabIndex = 0;
            // 
            // pnlPropertyView
            // 
            this.pnlPropertyView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPropertyView.Location = new System.Drawing.Point(547, 0);
            this.pnlPropertyView.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPropertyView.Name = "pnlPropertyView";
            this.pnlPropertyView.Size = new System.Drawing.Size(258, 514);
            this.pnlPropertyView.TabIndex = 1;
            // 
            // driveLstView
            // 
            this.driveLstView.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.driveLstView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.driveLstView.Location = new System.Drawing.Point(0, 0);
            this.driveLstView.Margin = new System.Windows.Forms.Padding(0);
            this.driveLstView.Name = "driveLstView";
            this.driveLstView.Size = new System.Drawing.Size(547, 514);
            this.driveLstView.TabIndex = 2;
            this.driveLstView.UseCompatibleStateImageBehavior = false;
            this.driveLstView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.driveLstView_Scroll);
            this.driveLstView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.driveLstView_KeyDown);
            this.driveLstView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.driveLstView_KeyUp);
            this.driveLstView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.driveLstView_MouseClick);
            this.driveLstView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.driveLstView_MouseDoubleClick);
            this.driveLstView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.driveLstView_MouseMove);
            this.driveLstView.Resize += new System.EventHandler(this.driveLstView_Resize);
            // 
            // PartitionViewUsrCntrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.topPanel);
            this.Name = "PartitionViewUsrCntrl";
            this.Size = new System.Drawing.Size(805, 514);
            this.topPanel.ResumeLayout(false);
            this.tblPartitionView.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams parameters = base.CreateParams;
                parameters.ExStyle |= 0x02000000;
                return parameters;
            }
        }
        #endregion

        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.TableLayoutPanel tblPartitionView;
        private System.Windows.Forms.Panel pnlPropertyView;
        internal DriveLstView driveLstView;
    }
}
