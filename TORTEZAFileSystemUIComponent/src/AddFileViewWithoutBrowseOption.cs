/*
 * Shows a list of scan filters as checked rows and, on OK, copies each row's check state into the
 * presenter's scan filter flags. On first load the form fetches a presenter instance, gives it a
 * reference back to this form, loads resource labels, builds the grid from the presenter's filter
 * list and sizes itself from the primary monitor. The grid's column order (check, name,
 * description) is shared between AddFiltersToDataGrid, InitializeView and the OK handler, which
 * read and write cells by index 0, 1 and 2. Failures in each handler are logged rather than
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TORTEZA.FileSystemUIComponent.Classes;

namespace TORTEZA.FileSystemUIComponent
{
    /// <summary>
    /// Windows Interface for Scan Message Filter window
    /// </summary>
    public partial class AddFileViewWithoutBrowseOption : Form
    {
        /// <summary>
        /// Null until the first Load; Load tests it to choose between building the grid and only
        /// resetting the rows already present.
        /// </summary>
        AddFileViewWithoutBrowseOptionPresenter objAddFVWithoutBrowsePresenter;
        /// <summary>
        /// Constructor
        /// </summary>
        public AddFileViewWithoutBrowseOption()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that every designer-created control already exists
            // when the form is passed to the shared font settings.
            ApplicationFontSettings.Instance().ChangeFont(this);
        }

        /// <summary>
        /// Logs the message and stack trace of an exception
        /// </summary>
        /// <param name="p_objExc"></param>
        private void LogError(System.Exception p_objExc)
        {
            // A null exception is skipped so nothing is logged for it.
            if (p_objExc != null)
            {
                Common.LogFile.Error(p_objExc.Message);
                Common.LogFile.Error(p_objExc.StackTrace);
            }
        }
        /// <summary>
        /// This method is responsible to handle click event of OK button
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">object</param>
        private void sysButtonOK_Click(object sender, EventArgs e)
        {
            bool blnFilterCheckBoxFlag = false;
            string strFilter = null;
            try
            {
                // When validation of the focused control fails, no flag changes and the form stays
                // visible.
                if (this.Validate())
                {
                    for (int i = 0; i < sysDataGridViewFilters.Rows.Count; i++)
                    {
                        // Cell 0 holds a bool, set to true when the row is created and again by
                        // InitializeView.
                        blnFilterCheckBoxFlag = (bool)sysDataGridViewFilters.Rows[i].Cells[0].Value;
                        
                        strFilter = (string)sysDataGridViewFilters.Rows[i].Cells[1].Value;

                        // A row changes a flag only when its name cell holds exactly one of these
                        // five strings. The name cells are filled from resource texts, so any
                        // other text, or null, leaves every flag as it was. For example, a row
                        // named "PST" with its box set to true sets PST to true.
                        switch (strFilter)
                        {
                            case "ALL":
                                    objAddFVWithoutBrowsePresenter.objScanFilter.ALL = blnFilterCheckBoxFlag;
                                break;
                            case "EDB":
                                    objAddFVWithoutBrowsePresenter.objScanFilter.EDB = blnFilterCheckBoxFlag;
                                break;
                            case "OST":
                                    objAddFVWithoutBrowsePresenter.objScanFilter.OST = blnFilterCheckBoxFlag;
                                break;
                            case "PST":
                                    objAddFVWithoutBrowsePresenter.objScanFilter.PST = blnFilterCheckBoxFlag;
                                break;
                            case "MBOX":
                                    objAddFVWithoutBrowsePresenter.objScanFilter.MBOX = blnFilterCheckBoxFlag;
                                break;
                        }

                    }
                    // Reached only after every row is copied, so an exception in the loop leaves
                    // the form visible.
                    this.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Flags already copied from earlier rows keep their new values when a later row
                // fails.
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }
        /// <summary>
        /// This method is responsible to handle load event of this form
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">object</param>
        private void AddFileViewWithoutBrowseOption_Load(object sender, EventArgs e)
        {
            List<string> objList = null;
            try
            {
                if (objAddFVWithoutBrowsePresenter == null)
                {
                    // First load. The back-reference and the resource labels are set before the
                    // grid is built, because the column names and cell texts come from
                    // GetValueFromResourceFile. The resource base name is the namespace plus
                    // ".FileSystemUIComponent", giving
                    // "TORTEZA.FileSystemUIComponent.FileSystemUIComponent".
                    objAddFVWithoutBrowsePresenter = AddFileViewWithoutBrowseOptionPresenter.GetPresenterInstance();
                    objAddFVWithoutBrowsePresenter.objAddFileWithoutBrowse = this;
                    objAddFVWithoutBrowsePresenter.ReadFormLabelsFromResourceFile(this.GetType().Namespace + ".FileSystemUIComponent", typeof(FileSystemUIComponent).Assembly);

                    objList = objAddFVWithoutBrowsePresenter.GetFiltersList();
                    AddFiltersToDataGrid(objList);

                    // The computed size and position are used only on primary monitors at least
                    // 1280 wide. Narrower screens keep the designer's centred start position.
                    if (SystemInformation.PrimaryMonitorSize.Width >= 1280)
                    {
                        // Sizes the dialog from the primary monitor's width, not all monitors',
                        // using integer division at every step. For a width of 1920: 1920/2/2 =
                        // 480, plus 480/2 = 240, so Width = 720.
                        Width = (((SystemInformation.PrimaryMonitorSize.Width) / 2)) / 2 + ((SystemInformation.PrimaryMonitorSize.Width / 2) / 2) / 2;
                        // Height is half the width plus one sixteenth of it. For a width of 720:
                        // 360 + 45 = 405.
                        Height = Width / 2 + (Width / 2) / 2 / 2 / 2;
                        // Left is a quarter of the screen width plus one thirty-second of it. For
                        // 1920: 480 + 60 = 540.
                        Left = (SystemInformation.PrimaryMonitorSize.Width / 2) / 2 + (((SystemInformation.PrimaryMonitorSize.Width / 2) / 2) / 2 / 2) / 2;
                        // Top is a quarter of the screen height plus a term taken from the width,
                        // not the height. For 1920 x 1080: 270 + 30 = 300.
                        Top = (SystemInformation.PrimaryMonitorSize.Height / 2) / 2 + (((SystemInformation.PrimaryMonitorSize.Width / 2) / 2 / 2 / 2)) / 2 / 2;
                    }
                    else
                    {
                        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    }
                }
                else
                {
                    // The presenter already exists, so the existing rows are reset instead of
                    // adding the columns and rows a second time.
                    InitializeView();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }
        /// <summary>
        /// This method is responsible to add filters to datagrid
        /// </summary>
        /// <param name="p_objList">object</param>
        private void AddFiltersToDataGrid(List<string>  p_objList)
        {
            DataGridViewCheckBoxColumn objGridViewCheckBoxColumn  = null;
            DataGridViewTextBoxColumn objGridViewTextBoxColumn = null;
            DataGridViewRow objGridViewRow = null;
            try
            {

                // The checkbox column is added first, at index 0, with a fixed width of 20 so the
                // grid's Fill mode does not stretch it. The OK handler casts its values to bool.
                objGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
                objGridViewCheckBoxColumn.Name = objAddFVWithoutBrowsePresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_COL_FILTER");
                objGridViewCheckBoxColumn.ValueType = typeof(bool);
                objGridViewCheckBoxColumn.Width = 20;
                objGridViewCheckBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                sysDataGridViewFilters.Columns.Add(objGridViewCheckBoxColumn);

                // The name column sits at index 1, which is the cell the OK handler reads as the
                // filter code.
                objGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
                objGridViewTextBoxColumn.Name = objAddFVWithoutBrowsePresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_COL_FILTERNAME");
                objGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                sysDataGridViewFilters.Columns.Add(objGridViewTextBoxColumn);

                // The description column, at index 2, keeps the grid's Fill mode, so it takes up
                // the width left over by the other two.
                objGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
                objGridViewTextBoxColumn.Name = objAddFVWithoutBrowsePresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_COL_FILTERDESC");
                sysDataGridViewFilters.Columns.Add(objGridViewTextBoxColumn);           

                // Each filter gets its own try block, so one failing entry is logged and skipped
                // while the rest are still added.
                foreach (string filter in p_objList)
                {
                    try
                    {
                        objGridViewRow = new DataGridViewRow();
                        // CreateCells makes one cell per existing grid column, so the three
                        // columns must be added before any row is built.
                        objGridViewRow.CreateCells(sysDataGridViewFilters);
                        // Every filter starts out checked. A filter string matching none of the
                        // cases below still gets a row, with empty name and description cells.
                        objGridViewRow.Cells[0].Value = true;
                        switch (filter)
                        {
                            case "ALL":
                                objGridViewRow.Cells[1].ValueType = typeof(string);
                               
                                objGridViewRow.Cells[1].Value = objAddFVWithoutBrowsePresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_ALL");
                                objGridViewRow.Cells[2].ValueType = typeof(string);
                                objGridViewRow.Cells[2].Value = objAddFVWithoutBrowsePresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_DESCRPTION_ALL");

                                break;
                            case "EDB":
                                objGridViewRow.Cells[1].ValueType = typeof(string);
                                objGridViewRow.Cells[1].Value = objAddFVWithoutBrowsePresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_EDB");
                                objGridViewRow.Cells[2].ValueType = typeof(string);
                                objGridViewRow.Cells[2].Value = objAddFVWithoutBrowsePresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_DESCRPTION_EDB");

                                break;
                            case "PST":
                                objGridViewRow.Cells[1].ValueType = typeof(string);
                                objGridViewRow.Cells[1].Value = objAddFVWithoutBrowsePresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_PST");
                                objGridViewRow.Cells[2].ValueType = typeof(string);
                                objGridViewRow.Cells[2].Value = objAddFVWithoutBrowsePresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_DESCRPTION_PST");

                                break;
                            case "OST":
                                objGridViewRow.Cells[1].ValueType = typeof(string);
                                objGridViewRow.Cells[1].Value = objAddFVWithoutBrowsePresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_OST");
                                objGridViewRow.Cells[2].ValueType = typeof(string);
                                objGridViewRow.Cells[2].Value = objAddFVWithoutBrowsePresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_DESCRPTION_OST");

                                break;
                            case "MBOX":
                                objGridViewRow.Cells[1].ValueType = typeof(string);
                                objGridViewRow.Cells[1].Value = objAddFVWithoutBrowsePresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_MBOX");
                                objGridViewRow.Cells[2].ValueType = typeof(string);
                                objGridViewRow.Cells[2].Value = objAddFVWithoutBrowsePresenter.GetValueFromResourceFile("GRIDVIEWFILTERS_DESCRPTION_MBOX");

                                break;

                        }
                        // Not reached if an exception is thrown earlier in the block, so that
                        // filter gets no row.
                        sysDataGridViewFilters.Rows.Add(objGridViewRow);

                    }
                    catch (Exception ex)
                    {
                        Common.LogFile.Error("Inner exception while adding filters to grid..!!!");
                        Common.LogFile.Error(ex.Message);
                        Common.LogFile.Error(ex.StackTrace);
                    }
                }
                sysDataGridViewFilters.Refresh();
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }
        /// <summary>
        /// This method is responsible to initialize view on every load/ page navigation
        /// </summary>
        private void InitializeView()
        {
            try
            {   //Selecting all filter
                // Checks every row again and clears any selection before the first row is
                // selected.
                for (int i = 0; i < sysDataGridViewFilters.Rows.Count; i++)
                {
                    sysDataGridViewFilters.Rows[i].Cells[0].Value = true;
                    sysDataGridViewFilters.Rows[i].Selected = false;
                }
                // Throws on an empty grid; the exception is caught and logged below.
                sysDataGridViewFilters.Rows[0].Selected = true;//Making first filter as default

            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }
    }
}
