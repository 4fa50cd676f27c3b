/*
 * Shows a scan-options dialog where the user picks one source, either a single file through a file
 * dialog or a folder through a folder browser, and chooses which file-type filters apply. On its
 * first Load the form attaches itself to the shared presenter from
 * AddFileViewPresenter.GetPresenterInstance, has it read label text from a resource set, fills the
 * filter grid from the presenter's filter list, and sizes the window from the primary monitor. If
 * the presenter field is already set when Load runs, the form only resets its controls. The 'All'
 * and 'Selected' radio buttons switch the grid between all-checked and disabled, and all-unchecked
 * and editable. OK asks the presenter to validate, then writes the ALL flag and each row's check
 * state into the presenter's objScanFilter and hides the form, while Cancel clears the selection
 * and closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;

namespace TORTEZA.FileSystemUIComponent
{
    /// <summary>
    /// Most controls are internal rather than private, so any type in this assembly that holds a
    /// reference to the form, such as the presenter that receives it in AddFileView_Load, can reach
    /// them directly.
    /// </summary>
    public class AddFileView : Form
    {
        /// <summary>
        /// Stays null until the first Load, and that null is what sends Load down the first-time
        /// setup path instead of InitializeView.
        /// </summary>
        private AddFileViewPresenter objAddFileViewPresenter;
        /// <summary>
        /// Stores the filenames or folder path,
        /// of files or folders which are selected in Select File View.
        /// </summary>
        internal List<string> SelectedFilesPath;
        /// <summary>
        /// Both path lists are created in the constructor; RemoveFailedFiles prunes entries from
        /// both, while Cancel and file-mode Browse clear only SelectedFilesPath.
        /// </summary>
        internal List<string> ScannedFilesPath;

        /// <summary>
        /// Designer container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Root layout with three stacked rows: title bar in row 0, the filters panel in row 1 and
        /// the browse group in row 2, though the panels are added in a different order.
        /// </summary>
        internal SysFramework.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelMain;
        internal SysFramework.Tools.SysPanel.SysPanel sysPanelTop;
        internal SysFramework.Tools.SysPanel.SysPanel sysPanelMiddle;
        internal SysFramework.Tools.SysPictureBox.SysPictureBox sysPictureBoxTitle;
        internal SysFramework.Tools.SysLabel.SysLabel sysLabelTitle;
        internal SysFramework.Tools.SysLabel.SysLabel sysLabelSelectionMode;
        internal SysFramework.Tools.SysGroupBox.SysGroupBox sysGroupBoxMiddle;
        internal SysFramework.Tools.SysPanel.SysPanel sysPanelFilters;
        internal SysFramework.Tools.SysGroupBox.SysGroupBox sysGroupBoxFilters;
        internal SysFramework.Tools.SysRadioButton.SysRadioButton sysRadioButtonFile;
        internal SysFramework.Tools.SysLabel.SysLabel sysLabelSelectionModeInfo;
        internal SysFramework.Tools.SysRadioButton.SysRadioButton sysRadioButtonFolder;
        private SysFramework.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelGroup;
        private SysFramework.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelGroupTop;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelGroup;
        private SysFramework.Tools.SysRadioButton.SysRadioButton sysRadioButtonSelected;
        private SysFramework.Tools.SysLabel.SysLabel sysLabelAllDesc;
        private SysFramework.Tools.SysLabel.SysLabel sysLabelSelectedDesc;
        /// <summary>
        /// Column 0 holds a bool check state, column 1 the display name and column 2 the
        /// description. The grid is read-only, so check states change only through code such as the
        /// CellClick handler.
        /// </summary>
        internal SysFramework.Tools.SysDataGridView.SysDataGridView sysDataGridViewFilters;
        private SysFramework.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelBottom;
        private SysFramework.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelBottomTop;
        private SysFramework.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelBottomTopMiddle;
        private SysFramework.Tools.SysPanel.SysPanel SelectMode;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelFileOption;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelFolderOption;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelOptionDesc;
        private SysFramework.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelBottomMiddle;
        private SysFramework.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelBottomBottom;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelBrowse;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelTextbox;
        internal SysFramework.Tools.SysButton.SysButton sysButtonBrowse;
        internal SysFramework.Tools.SysTextBox.SysTextBox sysTextBoxPath;
        private SysFramework.Tools.SysRadioButton.SysRadioButton sysRadioButtonAll;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelCancel;
        internal SysFramework.Tools.SysButton.SysButton sysButtonCancel;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelOK;
        internal SysFramework.Tools.SysButton.SysButton sysButtonOK;

        /* Constructor for AddFileView Form */
        public AddFileView()
        {
            // Must run first because it creates every control the lines below touch; before it,
            // sysDataGridViewFilters is null.
            InitializeComponent();
            // Creating the lists here lets Cancel, Browse and RemoveFailedFiles call Clear,
            // Contains and Remove without null checks.
            if (SelectedFilesPath == null)                       // Instantiate the SelectedFilesPath list
                SelectedFilesPath = new List<string>();
            if (ScannedFilesPath == null)
                ScannedFilesPath = new List<string>();
            // InitializeComponent sets sysRadioButtonAll.Checked before it attaches the
            // CheckedChanged handler, so that handler never ran and the grid has to be disabled
            // here to match the default 'All' mode.
            sysDataGridViewFilters.Enabled = false;
            // The form's font is applied through the shared ApplicationFontSettings instance, not
            // through the local ChangeFont method below.
            TORTEZA.FileSystemUIComponent.Classes.ApplicationFontSettings.Instance().ChangeFont(this);
        }
        /// <summary>
        /// Walks the control tree depth first, giving the control and every descendant a new Segoe
        /// UI 9 font.
        /// </summary>
        private void ChangeFont(Control currentControl)
        {
            currentControl.Font = new Font("Segoe UI", 9);
            foreach (Control childControl in currentControl.Controls)
            {
                ChangeFont(childControl);
            }
        }
        #region GETTER SETTER
        /// <summary>
        /// These write-only properties let code holding this form set control captions without
        /// touching the controls; none has a getter.
        /// </summary>
        internal string GroupBoxFilters     // GroupBox title for filters
        {
            set { sysGroupBoxFilters.Text = value; }
        }
        internal string GroupBoxMiddle      // GroupBox title for file/folder selection
        {
            set { sysGroupBoxMiddle.Text = value; }
        }
        internal string LabelSelectionMode  // Selection Mode Label 
        {
            set { sysLabelSelectionMode.Text = value; }
        }
        internal string LabelSelectionModeInfo 
        {
            set { sysLabelSelectionModeInfo.Text = value; }
        }
        internal string LabelTitle          // Select Scan Options title
        {
            set { sysLabelTitle.Text = value; }
        }
        internal string RadioButtonFile     // File option
        {
            set { sysRadioButtonFile.Text = value; }
        }
        internal string RadioButtonFolder   // Folder option
        {
            set { sysRadioButtonFolder.Text = value; }
        }
        internal string ButtonBrowse        // Browse button
        {
            set { sysButtonBrowse.Text = value; }
        }
        internal string ButtonCancel        // Cancel button
        {
            set { sysButtonCancel.Text = value; }
        }
        internal string ButtonOK            // OK button
        {
            set { sysButtonOK.Text = value; }
        }
        internal string RadioBtnAll         // All radiobutton
        {
            set { sysRadioButtonAll.Text = value; }
        }
        internal string RadioBtnSelected    // Selected radiobutton
        {
            set { sysRadioButtonSelected.Text = value; }
        }
        internal string LabelAllDesc        // radiobutton all description
        {
            set { sysLabelAllDesc.Text = value; }
        }
        internal string LabelSelectedDesc   // radiobutton selected description
        {
            set { sysLabelSelectedDesc.Text = value; }
        }
        #endregion GETTER SETTER
        /// <summary>
        /// Logs the message and then the stack trace, and does nothing when given null; the
        /// handlers in this class log inline instead of calling it.
        /// </summary>
        private void LogError(Exception p_objExc)
        {
            if (p_objExc != null)
            {
                Common.LogFile.Error(p_objExc.Message);
                Common.LogFile.Error(p_objExc.StackTrace);
            }
        }
        #region EVENTS
        /// <summary>
        /// Runs the one-time setup when no presenter is attached yet, otherwise resets the view;
        /// every exception is logged and swallowed so the form still appears.
        /// </summary>
        private void AddFileView_Load(object sender, EventArgs e)
        {
            List<String> strlist = null;
            try
            {
                if (objAddFileViewPresenter == null)
                {
                    // Get instance of AddFileViewPresenter
                    objAddFileViewPresenter = AddFileViewPresenter.GetPresenterInstance();
                    // The back-reference is assigned before the presenter calls that follow, so
                    // they run with this form already attached.
                    objAddFileViewPresenter.objAddFileView = this;
                    // With this type in TORTEZA.FileSystemUIComponent, the base name becomes
                    // "TORTEZA.FileSystemUIComponent.FileSystemUIComponent", looked up in the
                    // assembly that defines the FileSystemUIComponent type.
                    objAddFileViewPresenter.ReadFormLabelsFromResourceFile(this.GetType().Namespace +
                        ".FileSystemUIComponent", typeof(FileSystemUIComponent).Assembly);
                    // Get the filters list
                    strlist = objAddFileViewPresenter.GetFiltersList();     // Retunrs filter list from api
                    // Add filters to datagridview of filters
                    AddFiltersToDataGrid(strlist);
                    #region BESTWIN

                    // The window is sized from the primary monitor, so on a two-monitor desktop it
                    // stays on that one. Integer division truncates at each step. At 1920x1080:
                    // Width = 480 + 240 = 720, Height = 360 + 45 = 405, Left = 480 + 60 = 540,
                    // Top = 270 + 30 = 300.
                    if (SystemInformation.PrimaryMonitorSize.Width >= 1280)
                    {
                        // Monitors 1600 pixels wide or more get three eighths of the width, and
                        // those from 1280 to 1599 get half. At exactly 1600: Width = 400 + 200 =
                        // 600, Height = 300 + 37 = 337, Left = 400 + 50 = 450.
                        if (SystemInformation.PrimaryMonitorSize.Width >= 1600)
                        {
                            this.Width = SystemInformation.PrimaryMonitorSize.Width / 2 / 2 + SystemInformation.PrimaryMonitorSize.Width / 2 / 2 / 2;
                            // Height is Width/2 plus Width/16, about nine sixteenths of the width,
                            // truncated at each division.
                            this.Height = this.Width / 2 + this.Width / 2 / 2 / 2 / 2;
                            this.Left = SystemInformation.PrimaryMonitorSize.Width / 2 / 2 + SystemInformation.PrimaryMonitorSize.Width / 2 / 2 / 2 / 2 / 2;
                            this.Top = SystemInformation.PrimaryMonitorSize.Height / 2 / 2 + SystemInformation.PrimaryMonitorSize.Width / 2 / 2 / 2 / 2 / 2 / 2;
                        }
                        else
                        {
                            // Here Width is half the monitor width. At 1366x768: Width = 341 + 341
                            // = 682, Height = 341 + 42 = 383, Left = 341 + 42 = 383, Top = 192 +
                            // 21 = 213. Top adds a share of the width, not the height, in both
                            // branches.
                            this.Width = SystemInformation.PrimaryMonitorSize.Width / 2 / 2 + SystemInformation.PrimaryMonitorSize.Width / 2 / 2;
                            this.Height = this.Width / 2 + this.Width / 2 / 2 / 2 / 2;
                            this.Left = SystemInformation.PrimaryMonitorSize.Width / 2 / 2 + SystemInformation.PrimaryMonitorSize.Width / 2 / 2 / 2 / 2 / 2;
                            this.Top = SystemInformation.PrimaryMonitorSize.Height / 2 / 2 + SystemInformation.PrimaryMonitorSize.Width / 2 / 2 / 2 / 2 / 2 / 2;
                        }
                    }
                    else
                    {
                        // Below 1280 pixels wide the designer size (client 554x353) is kept and
                        // the form is centred, the same start position the designer already sets.
                        this.StartPosition = FormStartPosition.CenterScreen;
                    }
                    #endregion BESTWIN
                }
                else
                {
                    // User has come back in the 'AddFile' form.
                    InitializeView();
                }
            }
            catch (Exception exception)
            {
                // A failure here, for example in the presenter calls, leaves the grid partly or
                // fully empty, but the form still loads.
                Common.LogFile.Error(exception.Message);
                Common.LogFile.Error(exception.StackTrace);
            }
        }       // End AddFileView_Load

        /// <summary>
        /// Initializes the view of this form i.e GUI.
        /// </summary>
        private void InitializeView()
        {
            // Restores the defaults: every filter checked, the path box empty, 'File' mode and
            // 'All' filters.
            try
            {
                // All filters should be checked and current selected row should also be deselected.
                for (int iCount = 0; iCount < sysDataGridViewFilters.Rows.Count; iCount++)
                {
                    // Checked state and selection are cleared row by row before the first row is
                    // reselected below.
                    sysDataGridViewFilters.Rows[iCount].Cells[0].Value = true;
                    sysDataGridViewFilters.Rows[iCount].Selected = false;
                }
                
                // With an empty grid this index throws, the catch logs it, and the path box and
                // radio button resets after it are skipped.
                sysDataGridViewFilters.Rows[0].Selected = true;
                // Select file path textbox should be empty.
                sysTextBoxPath.Text = string.Empty;
                // CheckedChanged fires only when the value actually changes, so the File and All
                // handlers run here only if another option was chosen before.
                sysRadioButtonFile.Checked = true;
                sysRadioButtonFolder.Checked = false;
                // By Default 'All' radio button should be by Default selected
                sysRadioButtonAll.Checked = true;
            }
            catch (Exception exception)
            {
                Common.LogFile.Error(exception.Message);
                Common.LogFile.Error(exception.StackTrace);
            }
        }       // End InitializeView

        /// <summary>
        /// Add filters in data grid.
        /// </summary>
        /// <param name="p_objList">List of filters.</param>
        private void AddFiltersToDataGrid(List<String> p_objList)
        {
            // Builds the three grid columns and one row per filter code; each call appends three
            // more columns, and the only call here is in the first-load branch of
            // AddFileView_Load.
            DataGridViewCheckBoxColumn objCheckBoxColumn = null;
            DataGridViewTextBoxColumn objTextBoxColumn = null;
            DataGridViewRow objDataGridViewRow = null;
            Font objFont = null;

            try
            {
                // Create new font to be applied on text
                objFont = new Font("Segoe UI", 9, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                // Create DataGridView columns
                objCheckBoxColumn = new DataGridViewCheckBoxColumn();

                // Column names come from the resource set through the presenter, so the presenter
                // must already be attached.
                objCheckBoxColumn.Name = objAddFileViewPresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_COL_FILTER");
                objCheckBoxColumn.ValueType = typeof(System.Boolean);
                objCheckBoxColumn.Width = 20;
                // This column is fixed at 20 pixels, and column 1 below is also excluded from auto
                // sizing, so the grid's Fill mode gives the remaining width to the description
                // column only.
                objCheckBoxColumn.AutoSizeMode =    DataGridViewAutoSizeColumnMode.None;
                sysDataGridViewFilters.Columns.Add(objCheckBoxColumn);


                objTextBoxColumn = new DataGridViewTextBoxColumn();
                objTextBoxColumn.DefaultCellStyle.Font = objFont;
                objTextBoxColumn.Name = objAddFileViewPresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_COL_FILTERNAME");
                objTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                sysDataGridViewFilters.Columns.Add(objTextBoxColumn);

                objTextBoxColumn = new DataGridViewTextBoxColumn();
                objTextBoxColumn.DefaultCellStyle.Font = objFont;
                objTextBoxColumn.Name = objAddFileViewPresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_COL_FILTERDESC");
                sysDataGridViewFilters.Columns.Add(objTextBoxColumn);

                // Create DataGridView Rows
                foreach (String strFilter in p_objList)
                {
                    // Each filter has its own try block, so a row that fails is logged and skipped
                    // while the rest are still added.
                    try
                    {
                        objDataGridViewRow = new DataGridViewRow();
                        objDataGridViewRow.CreateCells(sysDataGridViewFilters);
                        // Every row starts checked, which matches the default 'All' mode.
                        objDataGridViewRow.Cells[0].Value = true;

                        // Known codes pick resource keys for the name and description cells; a
                        // code that matches no case still gets a row, with both text cells left
                        // empty.
                        switch (strFilter)
                        {
                            case "ALL":
                                objDataGridViewRow.Cells[1].ValueType = typeof(System.String);
                                objDataGridViewRow.Cells[1].Value =
                                    objAddFileViewPresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_ALL");
                                objDataGridViewRow.Cells[2].ValueType = typeof(System.String);
                                objDataGridViewRow.Cells[2].Value =
                                    objAddFileViewPresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_DESCRPTION_ALL");
                                break;
                            case "EDB":
                                objDataGridViewRow.Cells[1].ValueType = typeof(System.String);
                                objDataGridViewRow.Cells[1].Value =
                                    objAddFileViewPresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_EDB");
                                objDataGridViewRow.Cells[2].ValueType = typeof(System.String);
                                objDataGridViewRow.Cells[2].Value =
                                    objAddFileViewPresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_DESCRPTION_EDB");
                                break;
                            case "PST":
                                objDataGridViewRow.Cells[1].ValueType = typeof(System.String);
                                objDataGridViewRow.Cells[1].Value =
                                    objAddFileViewPresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_PST");
                                objDataGridViewRow.Cells[2].ValueType = typeof(System.String);
                                objDataGridViewRow.Cells[2].Value =
                                    objAddFileViewPresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_DESCRPTION_PST");
                                break;
                            case "OST":
                                objDataGridViewRow.Cells[1].ValueType = typeof(System.String);
                                objDataGridViewRow.Cells[1].Value =
                                    objAddFileViewPresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_OST");
                                objDataGridViewRow.Cells[2].ValueType = typeof(System.String);
                                objDataGridViewRow.Cells[2].Value =
                                    objAddFileViewPresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_DESCRPTION_OST");
                                break;
                            case "MBOX":
                                objDataGridViewRow.Cells[1].ValueType = typeof(System.String);
                                objDataGridViewRow.Cells[1].Value =
                                    objAddFileViewPresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_MBOX");
                                objDataGridViewRow.Cells[2].ValueType = typeof(System.String);
                                objDataGridViewRow.Cells[2].Value =
                                    objAddFileViewPresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_DESCRPTION_MBOX");
                                break;
                            case "EML":
                                objDataGridViewRow.Cells[1].ValueType = typeof(System.String);
                                objDataGridViewRow.Cells[1].Value =
                                    objAddFileViewPresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_EML");
                                objDataGridViewRow.Cells[2].ValueType = typeof(System.String);
                                objDataGridViewRow.Cells[2].Value =
                                    objAddFileViewPresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_DESCRPTION_EML");
                                break;
                            case "EMLX":
                                objDataGridViewRow.Cells[1].ValueType = typeof(System.String);
                                objDataGridViewRow.Cells[1].Value =
                                    objAddFileViewPresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_EMLX");
                                objDataGridViewRow.Cells[2].ValueType = typeof(System.String);
                                objDataGridViewRow.Cells[2].Value =
                                    objAddFileViewPresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_DESCRPTION_EMLX");
                                break;
                        }
                        // Runs for every code, including one that matched no case in the switch.
                        sysDataGridViewFilters.Rows.Add(objDataGridViewRow);
                    }
                    catch (Exception exception)
                    {
                        Common.LogFile.Error("Inner exception while adding filters to grid..!!!");
                        Common.LogFile.Error(exception.Message);
                        Common.LogFile.Error(exception.StackTrace);
                    }
                }
                // Forces a repaint once all rows are in.
                sysDataGridViewFilters.Refresh();
            }
            catch (Exception exception)
            {
                Common.LogFile.Error(exception.Message);
                Common.LogFile.Error(exception.StackTrace);
            }
        }       // End AddFiltersToDataGrid

        /// <summary>
        /// Assigns selected filters.
        /// </summary>
        /// <param name="ref_blVal">ScanFilter Value</param>
        /// <param name="ref_strName">Name of the ScanFilter</param>
        private void AssignFilters(ref bool ref_blVal, ref String ref_strName)
        {
            // Loop throughout each line of dataGrid
            for (int iCount = 0; iCount < sysDataGridViewFilters.Rows.Count; iCount++)
            {
                // Cell 0 is unboxed to bool, so a value that is not a bool throws here;
                // sysButtonOK_Click catches that before hiding the form, and the form stays open.
                ref_blVal = (bool)sysDataGridViewFilters.Rows[iCount].Cells[0].Value;
                ref_strName = (String)sysDataGridViewFilters.Rows[iCount].Cells[1].Value;
                // Because the ref parameters are overwritten on each pass, the caller sees the
                // last row's values after the loop. Names matching no case change nothing; the ALL
                // flag is set by the caller instead.
                switch (ref_strName)
                {
                    case "EDB":
                        objAddFileViewPresenter.objScanFilter.EDB = ref_blVal;
                        break;
                    case "OST":
                        objAddFileViewPresenter.objScanFilter.OST = ref_blVal;
                        break;
                    case "PST":
                        objAddFileViewPresenter.objScanFilter.PST = ref_blVal;
                        break;
                    case "MBOX":
                        objAddFileViewPresenter.objScanFilter.MBOX = ref_blVal;
                        break;
                    case "EML":
                        objAddFileViewPresenter.objScanFilter.EML = ref_blVal;
                        break;
                    case "EMLX":
                        objAddFileViewPresenter.objScanFilter.EMLX = ref_blVal;
                        break;
                }
            }
        }

        /// <summary>
        /// If the user select 'File' option then change the UI text.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void sysRadioButtonFile_CheckedChanged(object sender, EventArgs e)
        {
            // The File and Folder buttons sit in different panels, and WinForms only makes radio
            // buttons exclusive inside one container, so each handler unchecks the other by hand.
            if (sysRadioButtonFile.Checked)
            {
                // Relies on objAddFileViewPresenter, which is set during the first Load; this
                // handler has no try block.
                sysLabelSelectionModeInfo.Text = objAddFileViewPresenter.GetValueFromResourceFile("ADDFILEVIEW_LABEL_FILE_SELECT_INFO");
                sysRadioButtonFolder.Checked = false;
            }
        }

        /// <summary>
        /// If the user select 'Folder' option then change the UI text.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void sysRadioButtonFolder_CheckedChanged(object sender, EventArgs e)
        {
            if (sysRadioButtonFolder.Checked)
            {
                sysLabelSelectionModeInfo.Text = objAddFileViewPresenter.GetValueFromResourceFile("ADDFILEVIEW_LABEL_FOLDER_SELECT_INFO");
                sysRadioButtonFile.Checked = false;
            }
        }

        /// <summary>
        /// If user selecting filter then it should be modify accordingly.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">DataGridViewCellEventArgs</param>
        private void sysDataGridViewFilters_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            // The grid is read-only, so check boxes do not toggle on their own; this handler flips
            // cell 0 itself, for example true to false. While the grid is disabled in 'All' mode,
            // no clicks reach it.
            bool blOriginalValue = (bool)sysDataGridViewFilters.Rows[e.RowIndex].Cells[0].Value;
            try
            {
                // Only a click in the check-box column toggles the value; clicks on the name or
                // description just select the row.
                if (e.ColumnIndex == 0)
                {
                    sysDataGridViewFilters.Rows[e.RowIndex].Cells[0].Value = !blOriginalValue;
                }
            }
            catch (Exception exception)
            {
                Common.LogFile.Error(exception.Message);
                Common.LogFile.Error(exception.StackTrace);
            }
        }

        /// <summary>
        /// Browse button for including file/folder.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void sysButtonBrowse_Click(object sender, EventArgs e)
        {
            // Opens a file dialog or a folder browser depending on the mode and writes the chosen
            // path into sysTextBoxPath.
            try
            {
                #region FOR FILE OPTION
                // If the option is 'File' then open file and set its path to src textbox.
                if (sysRadioButtonFile.Checked)
                {
                    System.Windows.Forms.OpenFileDialog myOpenDialog = new OpenFileDialog();
                    // Builds a "description|pattern" filter from AppSettings; with ReaderName "R"
                    // and ScanFileExt ".abc" it gives "R Files(*.abc)|*.abc". Only "*" is
                    // prepended, so the extension needs its leading dot.
                    myOpenDialog.Filter = "" + Common.AppSettings.ReaderName + " Files(*" + Common.AppSettings.ScanFileExt + ")|*" + Common.AppSettings.ScanFileExt;
                    // Cleared before the dialog opens, so even a cancelled dialog empties the
                    // list, while the text box keeps its old path.
                    SelectedFilesPath.Clear();
                    if (DialogResult.OK == myOpenDialog.ShowDialog())
                    {
                        sysTextBoxPath.Text = myOpenDialog.FileName;
                    }
                }   // End if openType


                #endregion FOR FILE OPTION

                #region FOR FOLDER OPTION
                   // If user wants to open folder
                else if (sysRadioButtonFolder.Checked)
                {
                    System.Windows.Forms.FolderBrowserDialog myFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
                    // Folder mode leaves SelectedFilesPath as it is, and cancelling the browser
                    // leaves the text box unchanged.
                    myFolderBrowserDialog.ShowNewFolderButton = false;
                    if (DialogResult.OK == myFolderBrowserDialog.ShowDialog())
                    {
                        sysTextBoxPath.Text = myFolderBrowserDialog.SelectedPath;
                    }
                }   // End else if (openFolder)
                #endregion FOR FOLDER OPTION
            }   // End try
            catch (Exception exception)
            {
                Common.LogFile.Error(exception.Message);
                Common.LogFile.Error(exception.StackTrace);
            }
        }       // End EventHandler sysButtonBrowse_Click

        /// <summary>
        /// If user selecting 'All' radio button then check all checkboxes and disable the grid.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void sysRadioButtonAll_CheckedChanged(object sender, EventArgs e)
        {
            // All and Selected share one container, so WinForms keeps them exclusive and these
            // handlers need not uncheck each other.
            if (sysRadioButtonAll.Checked)
            {
                for (int iCount = 0; iCount < sysDataGridViewFilters.Rows.Count; iCount++)
                {
                    sysDataGridViewFilters.Rows[iCount].Cells[0].Value = true;
                }
                // Disabling the grid blocks CellClick toggles, so every row stays true while 'All'
                // is chosen.
                sysDataGridViewFilters.Enabled = false;
            }
        }

        /// <summary>
        /// If user selecting 'Selected' radio button then uncheck all checkboxes and enable the grid.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void sysRadioButtonSelected_CheckedChanged(object sender, EventArgs e)
        {
            // Starting from all unchecked, only the rows the user ticks through CellClick end up
            // true when OK reads them.
            if (sysRadioButtonSelected.Checked)
            {
                for (int iCount = 0; iCount < sysDataGridViewFilters.Rows.Count; iCount++)
                {
                    // Uncheck all the checkboxes demanding to select filters manually
                    sysDataGridViewFilters.Rows[iCount].Cells[0].Value = false;
                }
                sysDataGridViewFilters.Enabled = true;
            }
        }

        /// <summary>
        /// clicking ok will start new scan.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void sysButtonOK_Click(object sender, EventArgs e)
        {
            // These locals exist only to satisfy AssignFilters' ref parameters; their final values
            // are not used here.
            bool blval = false;
            String strFilterName = null;
            try
            {
                // When the presenter's Validate returns false, nothing is written to objScanFilter
                // and the form stays visible.
                if (objAddFileViewPresenter.Validate())
                {
                    // The ALL flag comes from the radio button rather than from the 'ALL' grid
                    // row, which AssignFilters ignores.
                    objAddFileViewPresenter.objScanFilter.ALL = sysRadioButtonAll.Checked;
                    AssignFilters(ref blval,ref strFilterName);
                    // The form is hidden, not closed, so the instance and its lists, grid and
                    // presenter link stay intact, unlike Cancel, which closes the form.
                    this.Visible = false;
                }
            }
            catch (Exception exception)
            {
                Common.LogFile.Error(exception.Message);
                Common.LogFile.Error(exception.StackTrace);
            }
        }       // End EventHandler sysButtonOK_Click

        /// <summary>
        /// clicking cancel will come back to scan view.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void sysButtonCancel_Click(object sender, EventArgs e)
        {
            // The form has no control box, so this button and OK are its on-screen exit paths.
            SelectedFilesPath.Clear();
            Close();
        }       // End EventHandler sysButtonCancel_Click

        /// <summary>
        /// Remove path of files which are not validates.
        /// </summary>
        /// <param name="p_strList">list of invalidated files.</param>
        internal void RemoveFailedFiles(List<String> p_strList)
        {
            // A null list is ignored. List.Remove drops only the first matching entry, so a
            // duplicated path keeps its later copies. Failures are swallowed without logging.
            try
            {
                if (p_strList != null)
                {
                    foreach (String strName in p_strList)
                    {
                        try
                        {
                            if (SelectedFilesPath.Contains(strName))
                                SelectedFilesPath.Remove(strName);
                            if (ScannedFilesPath.Contains(strName))
                                ScannedFilesPath.Remove(strName);
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }       // End RemoveFailedFiles
        #endregion EVENTS

        /// <summary>
        /// Releases the designer container when disposing, then lets the base Form release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with layout suspended until the end. OK and Cancel are both added at
        /// cell (0,0), and the table puts OK in the wide left column (427 px) with its button
        /// anchored right and Cancel in the right column; the path box and Browse follow the same
        /// pattern. Checked is set on File and All before their handlers are attached, so no
        /// handler runs during construction.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddFileView));
            this.sysTableLayoutPanelMain = new SysFramework.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelTop = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysLabelTitle = new SysFramework.Tools.SysLabel.SysLabel();
            this.sysPictureBoxTitle = new SysFramework.Tools.SysPictureBox.SysPictureBox();
            this.sysPanelMiddle = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysGroupBoxMiddle = new SysFramework.Tools.SysGroupBox.SysGroupBox();
            this.sysTableLayoutPanelBottom = new SysFramework.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysTableLayoutPanelBottomBottom = new SysFramework.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelCancel = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysButtonCancel = new SysFramework.Tools.SysButton.SysButton();
            this.sysPanelOK = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysButtonOK = new SysFramework.Tools.SysButton.SysButton();
            this.sysTableLayoutPanelBottomTop = new SysFramework.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelFolderOption = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysRadioButtonFolder = new SysFramework.Tools.SysRadioButton.SysRadioButton();
            this.sysTableLayoutPanelBottomTopMiddle = new SysFramework.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelOptionDesc = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysLabelSelectionModeInfo = new SysFramework.Tools.SysLabel.SysLabel();
            this.sysPanelFileOption = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysRadioButtonFile = new SysFramework.Tools.SysRadioButton.SysRadioButton();
            this.SelectMode = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysLabelSelectionMode = new SysFramework.Tools.SysLabel.SysLabel();
            this.sysTableLayoutPanelBottomMiddle = new SysFramework.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelBrowse = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysButtonBrowse = new SysFramework.Tools.SysButton.SysButton();
            this.sysPanelTextbox = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysTextBoxPath = new SysFramework.Tools.SysTextBox.SysTextBox();
            this.sysPanelFilters = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysGroupBoxFilters = new SysFramework.Tools.SysGroupBox.SysGroupBox();
            this.sysTableLayoutPanelGroup = new SysFramework.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelGroup = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysDataGridViewFilters = new SysFramework.Tools.SysDataGridView.SysDataGridView();
            this.sysTableLayoutPanelGroupTop = new SysFramework.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysRadioButtonAll = new SysFramework.Tools.SysRadioButton.SysRadioButton();
            this.sysLabelAllDesc = new SysFramework.Tools.SysLabel.SysLabel();
            this.sysLabelSelectedDesc = new SysFramework.Tools.SysLabel.SysLabel();
            this.sysRadioButtonSelected = new SysFramework.Tools.SysRadioButton.SysRadioButton();
            this.sysTableLayoutPanelMain.SuspendLayout();
            this.sysPanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxTitle)).BeginInit();
            this.sysPanelMiddle.SuspendLayout();
            this.sysGroupBoxMiddle.SuspendLayout();
            this.sysTableLayoutPanelBottom.SuspendLayout();
            this.sysTableLayoutPanelBottomBottom.SuspendLayout();
            this.sysPanelCancel.SuspendLayout();
            this.sysPanelOK.SuspendLayout();
            this.sysTableLayoutPanelBottomTop.SuspendLayout();
            this.sysPanelFolderOption.SuspendLayout();
            this.sysTableLayoutPanelBottomTopMiddle.SuspendLayout();
            this.sysPanelOptionDesc.SuspendLayout();
            this.sysPanelFileOption.SuspendLayout();
            this.SelectMode.SuspendLayout();
            this.sysTableLayoutPanelBottomMiddle.SuspendLayout();
            this.sysPanelBrowse.SuspendLayout();
            this.sysPanelTextbox.SuspendLayout();
            this.sysPanelFilters.SuspendLayout();
            this.sysGroupBoxFilters.SuspendLayout();
            this.sysTableLayoutPanelGroup.SuspendLayout();
            this.sysPanelGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysDataGridViewFilters)).BeginInit();
            this.sysTableLayoutPanelGroupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysTableLayoutPanelMain
            // 
            this.sysTableLayoutPanelMain.ColumnCount = 1;
            this.sysTableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelTop, 0, 0);
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelMiddle, 0, 2);
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelFilters, 0, 1);
            this.sysTableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanelMain.Name = "sysTableLayoutPanelMain";
            this.sysTableLayoutPanelMain.RowCount = 3;
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.806818F));
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45.45454F));
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45.73864F));
            this.sysTableLayoutPanelMain.Size = new System.Drawing.Size(554, 353);
            this.sysTableLayoutPanelMain.TabIndex = 0;
            // 
            // sysPanelTop
            // 
            this.sysPanelTop.BackgroundImage = global::TORTEZA.FileSystemUIComponent.Properties.Resources.TitleBack;
            this.sysPanelTop.Controls.Add(this.sysLabelTitle);
            this.sysPanelTop.Controls.Add(this.sysPictureBoxTitle);
            this.sysPanelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelTop.DoubleBuffer = false;
            this.sysPanelTop.IsCurledEdge = false;
            this.sysPanelTop.Location = new System.Drawing.Point(0, 0);
            this.sysPanelTop.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelTop.Movable = true;
            this.sysPanelTop.Name = "sysPanelTop";
            this.sysPanelTop.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelTop.Size = new System.Drawing.Size(554, 31);
            this.sysPanelTop.TabIndex = 0;
            // 
            // sysLabelTitle
            // 
            this.sysLabelTitle.AutoSize = true;
            this.sysLabelTitle.BackColor = System.Drawing.Color.Transparent;
            this.sysLabelTitle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelTitle.ForeColor = System.Drawing.Color.White;
            this.sysLabelTitle.Location = new System.Drawing.Point(27, 6);
            this.sysLabelTitle.Movable = true;
            this.sysLabelTitle.Name = "sysLabelTitle";
            this.sysLabelTitle.Size = new System.Drawing.Size(117, 15);
            this.sysLabelTitle.TabIndex = 1;
            this.sysLabelTitle.Text = "Select Scan Options";
            // 
            // sysPictureBoxTitle
            // 
            this.sysPictureBoxTitle.BackColor = System.Drawing.Color.Transparent;
            this.sysPictureBoxTitle.BackgroundImage = global::TORTEZA.FileSystemUIComponent.Properties.Resources.prinovex;
            this.sysPictureBoxTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.sysPictureBoxTitle.Location = new System.Drawing.Point(3, 5);
            this.sysPictureBoxTitle.Name = "sysPictureBoxTitle";
            this.sysPictureBoxTitle.Size = new System.Drawing.Size(19, 18);
            this.sysPictureBoxTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.sysPictureBoxTitle.TabIndex = 0;
            this.sysPictureBoxTitle.TabStop = false;
            // 
            // sysPanelMiddle
            // 
            this.sysPanelMiddle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.sysPanelMiddle.Controls.Add(this.sysGroupBoxMiddle);
            this.sysPanelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelMiddle.DoubleBuffer = false;
            this.sysPanelMiddle.IsCurledEdge = false;
            this.sysPanelMiddle.Location = new System.Drawing.Point(0, 191);
            this.sysPanelMiddle.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelMiddle.Movable = false;
            this.sysPanelMiddle.Name = "sysPanelMiddle";
            this.sysPanelMiddle.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelMiddle.Size = new System.Drawing.Size(554, 162);
            this.sysPanelMiddle.TabIndex = 1;
            // 
            // sysGroupBoxMiddle
            // 
            this.sysGroupBoxMiddle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sysGroupBoxMiddle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.sysGroupBoxMiddle.Controls.Add(this.sysTableLayoutPanelBottom);
            this.sysGroupBoxMiddle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysGroupBoxMiddle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysGroupBoxMiddle.Location = new System.Drawing.Point(0, 0);
            this.sysGroupBoxMiddle.Margin = new System.Windows.Forms.Padding(50);
            this.sysGroupBoxMiddle.Name = "sysGroupBoxMiddle";
            this.sysGroupBoxMiddle.Size = new System.Drawing.Size(554, 162);
            this.sysGroupBoxMiddle.TabIndex = 0;
            this.sysGroupBoxMiddle.TabStop = false;
            this.sysGroupBoxMiddle.Text = "Browse File/Folder";
            this.sysGroupBoxMiddle.UseCompatibleTextRendering = true;
            // 
            // sysTableLayoutPanelBottom
            // 
            this.sysTableLayoutPanelBottom.AutoSize = true;
            this.sysTableLayoutPanelBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sysTableLayoutPanelBottom.ColumnCount = 1;
            this.sysTableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelBottom.Controls.Add(this.sysTableLayoutPanelBottomBottom, 0, 2);
            this.sysTableLayoutPanelBottom.Controls.Add(this.sysTableLayoutPanelBottomTop, 0, 0);
            this.sysTableLayoutPanelBottom.Controls.Add(this.sysTableLayoutPanelBottomMiddle, 0, 1);
            this.sysTableLayoutPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelBottom.Location = new System.Drawing.Point(3, 19);
            this.sysTableLayoutPanelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanelBottom.Name = "sysTableLayoutPanelBottom";
            this.sysTableLayoutPanelBottom.RowCount = 3;
            this.sysTableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 42.66667F));
            this.sysTableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.sysTableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.sysTableLayoutPanelBottom.Size = new System.Drawing.Size(548, 140);
            this.sysTableLayoutPanelBottom.TabIndex = 8;
            // 
            // sysTableLayoutPanelBottomBottom
            // 
            this.sysTableLayoutPanelBottomBottom.ColumnCount = 2;
            this.sysTableLayoutPanelBottomBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 78.10219F));
            this.sysTableLayoutPanelBottomBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.89781F));
            this.sysTableLayoutPanelBottomBottom.Controls.Add(this.sysPanelCancel, 0, 0);
            this.sysTableLayoutPanelBottomBottom.Controls.Add(this.sysPanelOK, 0, 0);
            this.sysTableLayoutPanelBottomBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelBottomBottom.Location = new System.Drawing.Point(0, 92);
            this.sysTableLayoutPanelBottomBottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanelBottomBottom.Name = "sysTableLayoutPanelBottomBottom";
            this.sysTableLayoutPanelBottomBottom.RowCount = 1;
            this.sysTableLayoutPanelBottomBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.sysTableLayoutPanelBottomBottom.Size = new System.Drawing.Size(548, 48);
            this.sysTableLayoutPanelBottomBottom.TabIndex = 4;
            // 
            // sysPanelCancel
            // 
            this.sysPanelCancel.Controls.Add(this.sysButtonCancel);
            this.sysPanelCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelCancel.DoubleBuffer = false;
            this.sysPanelCancel.IsCurledEdge = false;
            this.sysPanelCancel.Location = new System.Drawing.Point(427, 0);
            this.sysPanelCancel.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelCancel.Movable = false;
            this.sysPanelCancel.Name = "sysPanelCancel";
            this.sysPanelCancel.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelCancel.Size = new System.Drawing.Size(121, 48);
            this.sysPanelCancel.TabIndex = 5;
            // 
            // sysButtonCancel
            // 
            this.sysButtonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonCancel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButtonCancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysButtonCancel.Location = new System.Drawing.Point(10, 13);
            this.sysButtonCancel.Margin = new System.Windows.Forms.Padding(5);
            this.sysButtonCancel.Name = "sysButtonCancel";
            this.sysButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.sysButtonCancel.TabIndex = 10;
            this.sysButtonCancel.Text = "Cancel";
            this.sysButtonCancel.UseCompatibleTextRendering = true;
            this.sysButtonCancel.UseVisualStyleBackColor = true;
            this.sysButtonCancel.Click += new System.EventHandler(this.sysButtonCancel_Click);
            // 
            // sysPanelOK
            // 
            this.sysPanelOK.Controls.Add(this.sysButtonOK);
            this.sysPanelOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelOK.DoubleBuffer = false;
            this.sysPanelOK.IsCurledEdge = false;
            this.sysPanelOK.Location = new System.Drawing.Point(0, 0);
            this.sysPanelOK.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelOK.Movable = false;
            this.sysPanelOK.Name = "sysPanelOK";
            this.sysPanelOK.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelOK.Size = new System.Drawing.Size(427, 48);
            this.sysPanelOK.TabIndex = 4;
            // 
            // sysButtonOK
            // 
            this.sysButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButtonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonOK.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButtonOK.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysButtonOK.Location = new System.Drawing.Point(339, 13);
            this.sysButtonOK.Margin = new System.Windows.Forms.Padding(5);
            this.sysButtonOK.Name = "sysButtonOK";
            this.sysButtonOK.Size = new System.Drawing.Size(75, 23);
            this.sysButtonOK.TabIndex = 11;
            this.sysButtonOK.Text = "OK";
            this.sysButtonOK.UseCompatibleTextRendering = true;
            this.sysButtonOK.UseVisualStyleBackColor = true;
            this.sysButtonOK.Click += new System.EventHandler(this.sysButtonOK_Click);
            // 
            // sysTableLayoutPanelBottomTop
            // 
            this.sysTableLayoutPanelBottomTop.ColumnCount = 3;
            this.sysTableLayoutPanelBottomTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.47839F));
            this.sysTableLayoutPanelBottomTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.18828F));
            this.sysTableLayoutPanelBottomTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.sysTableLayoutPanelBottomTop.Controls.Add(this.sysPanelFolderOption, 2, 0);
            this.sysTableLayoutPanelBottomTop.Controls.Add(this.sysTableLayoutPanelBottomTopMiddle, 1, 0);
            this.sysTableLayoutPanelBottomTop.Controls.Add(this.SelectMode, 0, 0);
            this.sysTableLayoutPanelBottomTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelBottomTop.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanelBottomTop.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanelBottomTop.Name = "sysTableLayoutPanelBottomTop";
            this.sysTableLayoutPanelBottomTop.RowCount = 1;
            this.sysTableLayoutPanelBottomTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelBottomTop.Size = new System.Drawing.Size(548, 59);
            this.sysTableLayoutPanelBottomTop.TabIndex = 0;
            // 
            // sysPanelFolderOption
            // 
            this.sysPanelFolderOption.Controls.Add(this.sysRadioButtonFolder);
            this.sysPanelFolderOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelFolderOption.DoubleBuffer = false;
            this.sysPanelFolderOption.IsCurledEdge = false;
            this.sysPanelFolderOption.Location = new System.Drawing.Point(365, 0);
            this.sysPanelFolderOption.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelFolderOption.Movable = false;
            this.sysPanelFolderOption.Name = "sysPanelFolderOption";
            this.sysPanelFolderOption.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelFolderOption.Size = new System.Drawing.Size(183, 59);
            this.sysPanelFolderOption.TabIndex = 2;
            // 
            // sysRadioButtonFolder
            // 
            this.sysRadioButtonFolder.AutoSize = true;
            this.sysRadioButtonFolder.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysRadioButtonFolder.Location = new System.Drawing.Point(3, 5);
            this.sysRadioButtonFolder.Name = "sysRadioButtonFolder";
            this.sysRadioButtonFolder.Size = new System.Drawing.Size(56, 21);
            this.sysRadioButtonFolder.TabIndex = 6;
            this.sysRadioButtonFolder.Text = "Folder";
            this.sysRadioButtonFolder.UseCompatibleTextRendering = true;
            this.sysRadioButtonFolder.UseVisualStyleBackColor = true;
            this.sysRadioButtonFolder.CheckedChanged += new System.EventHandler(this.sysRadioButtonFolder_CheckedChanged);
            // 
            // sysTableLayoutPanelBottomTopMiddle
            // 
            this.sysTableLayoutPanelBottomTopMiddle.ColumnCount = 1;
            this.sysTableLayoutPanelBottomTopMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.sysTableLayoutPanelBottomTopMiddle.Controls.Add(this.sysPanelOptionDesc, 0, 1);
            this.sysTableLayoutPanelBottomTopMiddle.Controls.Add(this.sysPanelFileOption, 0, 0);
            this.sysTableLayoutPanelBottomTopMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelBottomTopMiddle.Location = new System.Drawing.Point(123, 0);
            this.sysTableLayoutPanelBottomTopMiddle.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanelBottomTopMiddle.Name = "sysTableLayoutPanelBottomTopMiddle";
            this.sysTableLayoutPanelBottomTopMiddle.RowCount = 2;
            this.sysTableLayoutPanelBottomTopMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.sysTableLayoutPanelBottomTopMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.sysTableLayoutPanelBottomTopMiddle.Size = new System.Drawing.Size(242, 59);
            this.sysTableLayoutPanelBottomTopMiddle.TabIndex = 0;
            // 
            // sysPanelOptionDesc
            // 
            this.sysPanelOptionDesc.Controls.Add(this.sysLabelSelectionModeInfo);
            this.sysPanelOptionDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelOptionDesc.DoubleBuffer = false;
            this.sysPanelOptionDesc.IsCurledEdge = false;
            this.sysPanelOptionDesc.Location = new System.Drawing.Point(0, 29);
            this.sysPanelOptionDesc.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelOptionDesc.Movable = false;
            this.sysPanelOptionDesc.Name = "sysPanelOptionDesc";
            this.sysPanelOptionDesc.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelOptionDesc.Size = new System.Drawing.Size(242, 30);
            this.sysPanelOptionDesc.TabIndex = 1;
            // 
            // sysLabelSelectionModeInfo
            // 
            this.sysLabelSelectionModeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysLabelSelectionModeInfo.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelSelectionModeInfo.Location = new System.Drawing.Point(0, 0);
            this.sysLabelSelectionModeInfo.Margin = new System.Windows.Forms.Padding(5);
            this.sysLabelSelectionModeInfo.Movable = false;
            this.sysLabelSelectionModeInfo.Name = "sysLabelSelectionModeInfo";
            this.sysLabelSelectionModeInfo.Size = new System.Drawing.Size(242, 30);
            this.sysLabelSelectionModeInfo.TabIndex = 7;
            this.sysLabelSelectionModeInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sysLabelSelectionModeInfo.UseCompatibleTextRendering = true;
            // 
            // sysPanelFileOption
            // 
            this.sysPanelFileOption.Controls.Add(this.sysRadioButtonFile);
            this.sysPanelFileOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelFileOption.DoubleBuffer = false;
            this.sysPanelFileOption.IsCurledEdge = false;
            this.sysPanelFileOption.Location = new System.Drawing.Point(0, 0);
            this.sysPanelFileOption.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelFileOption.Movable = false;
            this.sysPanelFileOption.Name = "sysPanelFileOption";
            this.sysPanelFileOption.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelFileOption.Size = new System.Drawing.Size(242, 29);
            this.sysPanelFileOption.TabIndex = 0;
            // 
            // sysRadioButtonFile
            // 
            this.sysRadioButtonFile.Checked = true;
            this.sysRadioButtonFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysRadioButtonFile.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysRadioButtonFile.Location = new System.Drawing.Point(0, 0);
            this.sysRadioButtonFile.Margin = new System.Windows.Forms.Padding(5);
            this.sysRadioButtonFile.Name = "sysRadioButtonFile";
            this.sysRadioButtonFile.Size = new System.Drawing.Size(242, 29);
            this.sysRadioButtonFile.TabIndex = 5;
            this.sysRadioButtonFile.TabStop = true;
            this.sysRadioButtonFile.Text = "File";
            this.sysRadioButtonFile.UseCompatibleTextRendering = true;
            this.sysRadioButtonFile.UseVisualStyleBackColor = true;
            this.sysRadioButtonFile.CheckedChanged += new System.EventHandler(this.sysRadioButtonFile_CheckedChanged);
            // 
            // SelectMode
            // 
            this.SelectMode.Controls.Add(this.sysLabelSelectionMode);
            this.SelectMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectMode.DoubleBuffer = false;
            this.SelectMode.IsCurledEdge = false;
            this.SelectMode.Location = new System.Drawing.Point(0, 0);
            this.SelectMode.Margin = new System.Windows.Forms.Padding(0);
            this.SelectMode.Movable = false;
            this.SelectMode.Name = "SelectMode";
            this.SelectMode.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.SelectMode.Size = new System.Drawing.Size(123, 59);
            this.SelectMode.TabIndex = 1;
            // 
            // sysLabelSelectionMode
            // 
            this.sysLabelSelectionMode.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelSelectionMode.Location = new System.Drawing.Point(0, 6);
            this.sysLabelSelectionMode.Margin = new System.Windows.Forms.Padding(5);
            this.sysLabelSelectionMode.Movable = false;
            this.sysLabelSelectionMode.Name = "sysLabelSelectionMode";
            this.sysLabelSelectionMode.Size = new System.Drawing.Size(100, 19);
            this.sysLabelSelectionMode.TabIndex = 0;
            this.sysLabelSelectionMode.Text = "Selection Mode :";
            this.sysLabelSelectionMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sysLabelSelectionMode.UseCompatibleTextRendering = true;
            // 
            // sysTableLayoutPanelBottomMiddle
            // 
            this.sysTableLayoutPanelBottomMiddle.ColumnCount = 2;
            this.sysTableLayoutPanelBottomMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 77.55474F));
            this.sysTableLayoutPanelBottomMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.44526F));
            this.sysTableLayoutPanelBottomMiddle.Controls.Add(this.sysPanelBrowse, 0, 0);
            this.sysTableLayoutPanelBottomMiddle.Controls.Add(this.sysPanelTextbox, 0, 0);
            this.sysTableLayoutPanelBottomMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelBottomMiddle.Location = new System.Drawing.Point(0, 59);
            this.sysTableLayoutPanelBottomMiddle.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanelBottomMiddle.Name = "sysTableLayoutPanelBottomMiddle";
            this.sysTableLayoutPanelBottomMiddle.RowCount = 1;
            this.sysTableLayoutPanelBottomMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.sysTableLayoutPanelBottomMiddle.Size = new System.Drawing.Size(548, 33);
            this.sysTableLayoutPanelBottomMiddle.TabIndex = 3;
            // 
            // sysPanelBrowse
            // 
            this.sysPanelBrowse.Controls.Add(this.sysButtonBrowse);
            this.sysPanelBrowse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelBrowse.DoubleBuffer = false;
            this.sysPanelBrowse.IsCurledEdge = false;
            this.sysPanelBrowse.Location = new System.Drawing.Point(424, 0);
            this.sysPanelBrowse.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelBrowse.Movable = false;
            this.sysPanelBrowse.Name = "sysPanelBrowse";
            this.sysPanelBrowse.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelBrowse.Size = new System.Drawing.Size(124, 33);
            this.sysPanelBrowse.TabIndex = 3;
            // 
            // sysButtonBrowse
            // 
            this.sysButtonBrowse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sysButtonBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonBrowse.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButtonBrowse.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysButtonBrowse.Location = new System.Drawing.Point(13, 5);
            this.sysButtonBrowse.Margin = new System.Windows.Forms.Padding(5);
            this.sysButtonBrowse.Name = "sysButtonBrowse";
            this.sysButtonBrowse.Size = new System.Drawing.Size(75, 23);
            this.sysButtonBrowse.TabIndex = 9;
            this.sysButtonBrowse.Text = "Browse";
            this.sysButtonBrowse.UseCompatibleTextRendering = true;
            this.sysButtonBrowse.UseVisualStyleBackColor = true;
            this.sysButtonBrowse.Click += new System.EventHandler(this.sysButtonBrowse_Click);
            // 
            // sysPanelTextbox
            // 
            this.sysPanelTextbox.Controls.Add(this.sysTextBoxPath);
            this.sysPanelTextbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelTextbox.DoubleBuffer = false;
            this.sysPanelTextbox.IsCurledEdge = false;
            this.sysPanelTextbox.Location = new System.Drawing.Point(0, 0);
            this.sysPanelTextbox.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelTextbox.Movable = false;
            this.sysPanelTextbox.Name = "sysPanelTextbox";
            this.sysPanelTextbox.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelTextbox.Size = new System.Drawing.Size(424, 33);
            this.sysPanelTextbox.TabIndex = 2;
            // 
            // sysTextBoxPath
            // 
            this.sysTextBoxPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.sysTextBoxPath.Location = new System.Drawing.Point(5, 5);
            this.sysTextBoxPath.Margin = new System.Windows.Forms.Padding(10);
            this.sysTextBoxPath.Name = "sysTextBoxPath";
            this.sysTextBoxPath.Size = new System.Drawing.Size(409, 23);
            this.sysTextBoxPath.TabIndex = 4;
            // 
            // sysPanelFilters
            // 
            this.sysPanelFilters.Controls.Add(this.sysGroupBoxFilters);
            this.sysPanelFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelFilters.DoubleBuffer = false;
            this.sysPanelFilters.IsCurledEdge = false;
            this.sysPanelFilters.Location = new System.Drawing.Point(0, 31);
            this.sysPanelFilters.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelFilters.Movable = false;
            this.sysPanelFilters.Name = "sysPanelFilters";
            this.sysPanelFilters.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelFilters.Size = new System.Drawing.Size(554, 160);
            this.sysPanelFilters.TabIndex = 2;
            // 
            // sysGroupBoxFilters
            // 
            this.sysGroupBoxFilters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sysGroupBoxFilters.Controls.Add(this.sysTableLayoutPanelGroup);
            this.sysGroupBoxFilters.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysGroupBoxFilters.Location = new System.Drawing.Point(0, 0);
            this.sysGroupBoxFilters.Margin = new System.Windows.Forms.Padding(50);
            this.sysGroupBoxFilters.Name = "sysGroupBoxFilters";
            this.sysGroupBoxFilters.Size = new System.Drawing.Size(554, 160);
            this.sysGroupBoxFilters.TabIndex = 0;
            this.sysGroupBoxFilters.TabStop = false;
            this.sysGroupBoxFilters.Text = "Select Filters";
            this.sysGroupBoxFilters.UseCompatibleTextRendering = true;
            // 
            // sysTableLayoutPanelGroup
            // 
            this.sysTableLayoutPanelGroup.ColumnCount = 1;
            this.sysTableLayoutPanelGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.sysTableLayoutPanelGroup.Controls.Add(this.sysPanelGroup, 0, 1);
            this.sysTableLayoutPanelGroup.Controls.Add(this.sysTableLayoutPanelGroupTop, 0, 0);
            this.sysTableLayoutPanelGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelGroup.Location = new System.Drawing.Point(3, 19);
            this.sysTableLayoutPanelGroup.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanelGroup.Name = "sysTableLayoutPanelGroup";
            this.sysTableLayoutPanelGroup.RowCount = 2;
            this.sysTableLayoutPanelGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 42.02898F));
            this.sysTableLayoutPanelGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 57.97102F));
            this.sysTableLayoutPanelGroup.Size = new System.Drawing.Size(548, 138);
            this.sysTableLayoutPanelGroup.TabIndex = 0;
            // 
            // sysPanelGroup
            // 
            this.sysPanelGroup.Controls.Add(this.sysDataGridViewFilters);
            this.sysPanelGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelGroup.DoubleBuffer = false;
            this.sysPanelGroup.IsCurledEdge = false;
            this.sysPanelGroup.Location = new System.Drawing.Point(0, 57);
            this.sysPanelGroup.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelGroup.Movable = false;
            this.sysPanelGroup.Name = "sysPanelGroup";
            this.sysPanelGroup.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelGroup.Size = new System.Drawing.Size(548, 81);
            this.sysPanelGroup.TabIndex = 1;
            // 
            // sysDataGridViewFilters
            // 
            this.sysDataGridViewFilters.AllowUserToAddRows = false;
            this.sysDataGridViewFilters.AllowUserToDeleteRows = false;
            this.sysDataGridViewFilters.AllowUserToResizeColumns = false;
            this.sysDataGridViewFilters.AllowUserToResizeRows = false;
            this.sysDataGridViewFilters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sysDataGridViewFilters.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.sysDataGridViewFilters.BackgroundColor = System.Drawing.Color.White;
            this.sysDataGridViewFilters.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.sysDataGridViewFilters.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.sysDataGridViewFilters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sysDataGridViewFilters.ColumnHeadersVisible = false;
            this.sysDataGridViewFilters.EnableHeadersVisualStyles = false;
            this.sysDataGridViewFilters.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(218)))), ((int)(((byte)(255)))));
            this.sysDataGridViewFilters.Location = new System.Drawing.Point(0, 0);
            this.sysDataGridViewFilters.Margin = new System.Windows.Forms.Padding(50);
            this.sysDataGridViewFilters.Name = "sysDataGridViewFilters";
            this.sysDataGridViewFilters.PagingSize = 0;
            this.sysDataGridViewFilters.ReadOnly = true;
            this.sysDataGridViewFilters.RowHeadersVisible = false;
            this.sysDataGridViewFilters.RowTemplate.Height = 24;
            this.sysDataGridViewFilters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.sysDataGridViewFilters.Size = new System.Drawing.Size(548, 81);
            this.sysDataGridViewFilters.TabIndex = 0;
            this.sysDataGridViewFilters.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.sysDataGridViewFilters_CellClick);
            // 
            // sysTableLayoutPanelGroupTop
            // 
            this.sysTableLayoutPanelGroupTop.ColumnCount = 4;
            this.sysTableLayoutPanelGroupTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.77372F));
            this.sysTableLayoutPanelGroupTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.92701F));
            this.sysTableLayoutPanelGroupTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.28467F));
            this.sysTableLayoutPanelGroupTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.0146F));
            this.sysTableLayoutPanelGroupTop.Controls.Add(this.sysRadioButtonAll, 0, 0);
            this.sysTableLayoutPanelGroupTop.Controls.Add(this.sysLabelAllDesc, 1, 0);
            this.sysTableLayoutPanelGroupTop.Controls.Add(this.sysLabelSelectedDesc, 3, 0);
            this.sysTableLayoutPanelGroupTop.Controls.Add(this.sysRadioButtonSelected, 2, 0);
            this.sysTableLayoutPanelGroupTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelGroupTop.Font = new System.Drawing.Font("Segoe UI", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysTableLayoutPanelGroupTop.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanelGroupTop.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanelGroupTop.Name = "sysTableLayoutPanelGroupTop";
            this.sysTableLayoutPanelGroupTop.RowCount = 1;
            this.sysTableLayoutPanelGroupTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelGroupTop.Size = new System.Drawing.Size(548, 57);
            this.sysTableLayoutPanelGroupTop.TabIndex = 0;
            // 
            // sysRadioButtonAll
            // 
            this.sysRadioButtonAll.Checked = true;
            this.sysRadioButtonAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.sysRadioButtonAll.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysRadioButtonAll.Location = new System.Drawing.Point(5, 5);
            this.sysRadioButtonAll.Margin = new System.Windows.Forms.Padding(5);
            this.sysRadioButtonAll.Name = "sysRadioButtonAll";
            this.sysRadioButtonAll.Size = new System.Drawing.Size(59, 47);
            this.sysRadioButtonAll.TabIndex = 0;
            this.sysRadioButtonAll.TabStop = true;
            this.sysRadioButtonAll.Text = "All";
            this.sysRadioButtonAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.sysRadioButtonAll.UseCompatibleTextRendering = true;
            this.sysRadioButtonAll.UseVisualStyleBackColor = true;
            this.sysRadioButtonAll.CheckedChanged += new System.EventHandler(this.sysRadioButtonAll_CheckedChanged);
            // 
            // sysLabelAllDesc
            // 
            this.sysLabelAllDesc.Dock = System.Windows.Forms.DockStyle.Left;
            this.sysLabelAllDesc.Font = new System.Drawing.Font("Segoe UI", 7.25F);
            this.sysLabelAllDesc.Location = new System.Drawing.Point(74, 5);
            this.sysLabelAllDesc.Margin = new System.Windows.Forms.Padding(5);
            this.sysLabelAllDesc.Movable = false;
            this.sysLabelAllDesc.Name = "sysLabelAllDesc";
            this.sysLabelAllDesc.Size = new System.Drawing.Size(154, 47);
            this.sysLabelAllDesc.TabIndex = 2;
            this.sysLabelAllDesc.Text = "All types of files will get recover";
            this.sysLabelAllDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sysLabelAllDesc.UseCompatibleTextRendering = true;
            // 
            // sysLabelSelectedDesc
            // 
            this.sysLabelSelectedDesc.Dock = System.Windows.Forms.DockStyle.Left;
            this.sysLabelSelectedDesc.Font = new System.Drawing.Font("Segoe UI", 7.25F);
            this.sysLabelSelectedDesc.Location = new System.Drawing.Point(392, 5);
            this.sysLabelSelectedDesc.Margin = new System.Windows.Forms.Padding(5);
            this.sysLabelSelectedDesc.Movable = false;
            this.sysLabelSelectedDesc.Name = "sysLabelSelectedDesc";
            this.sysLabelSelectedDesc.Size = new System.Drawing.Size(151, 47);
            this.sysLabelSelectedDesc.TabIndex = 3;
            this.sysLabelSelectedDesc.Text = "Only selected file types will get recover";
            this.sysLabelSelectedDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sysLabelSelectedDesc.UseCompatibleTextRendering = true;
            // 
            // sysRadioButtonSelected
            // 
            this.sysRadioButtonSelected.Dock = System.Windows.Forms.DockStyle.Left;
            this.sysRadioButtonSelected.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysRadioButtonSelected.Location = new System.Drawing.Point(238, 5);
            this.sysRadioButtonSelected.Margin = new System.Windows.Forms.Padding(5);
            this.sysRadioButtonSelected.Name = "sysRadioButtonSelected";
            this.sysRadioButtonSelected.Size = new System.Drawing.Size(144, 47);
            this.sysRadioButtonSelected.TabIndex = 1;
            this.sysRadioButtonSelected.Text = "Selected File Types";
            this.sysRadioButtonSelected.UseCompatibleTextRendering = true;
            this.sysRadioButtonSelected.UseVisualStyleBackColor = true;
            this.sysRadioButtonSelected.CheckedChanged += new System.EventHandler(this.sysRadioButtonSelected_CheckedChanged);
            // 
            // AddFileView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.ClientSize = new System.Drawing.Size(554, 353);
            this.ControlBox = false;
            this.Controls.Add(this.sysTableLayoutPanelMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddFileView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.AddFileView_Load);
            this.sysTableLayoutPanelMain.ResumeLayout(false);
            this.sysPanelTop.ResumeLayout(false);
            this.sysPanelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxTitle)).EndInit();
            this.sysPanelMiddle.ResumeLayout(false);
            this.sysGroupBoxMiddle.ResumeLayout(false);
            this.sysGroupBoxMiddle.PerformLayout();
            this.sysTableLayoutPanelBottom.ResumeLayout(false);
            this.sysTableLayoutPanelBottomBottom.ResumeLayout(false);
            this.sysPanelCancel.ResumeLayout(false);
            this.sysPanelOK.ResumeLayout(false);
            this.sysTableLayoutPanelBottomTop.ResumeLayout(false);
            this.sysPanelFolderOption.ResumeLayout(false);
            this.sysPanelFolderOption.PerformLayout();
            this.sysTableLayoutPanelBottomTopMiddle.ResumeLayout(false);
            this.sysPanelOptionDesc.ResumeLayout(false);
            this.sysPanelFileOption.ResumeLayout(false);
            this.SelectMode.ResumeLayout(false);
            this.sysTableLayoutPanelBottomMiddle.ResumeLayout(false);
            this.sysPanelBrowse.ResumeLayout(false);
            this.sysPanelTextbox.ResumeLayout(false);
            this.sysPanelTextbox.PerformLayout();
            this.sysPanelFilters.ResumeLayout(false);
            this.sysGroupBoxFilters.ResumeLayout(false);
            this.sysTableLayoutPanelGroup.ResumeLayout(false);
            this.sysPanelGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sysDataGridViewFilters)).EndInit();
            this.sysTableLayoutPanelGroupTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
