/*
 * A dialog for choosing a reader and a source path. Picking a reader copies its name and extension
 * into the shared settings, and Browse uses that same reader to decide between a folder picker and
 * a file picker. Add closes the dialog with OK only when the presenter's Validate accepts the
 * choice. Both the reader dictionary and the presenter singleton must be ready before the form is
 * built or shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TORTEZA.FileSystemUIComponent
{
    /// <summary>
    /// Asks which source to open: the reader, from the readers of XML/StorageReader.xml, and the
    /// path of the source, typed or browsed for.
    /// </summary>
    public class AddFileSystemView : Form
    {
        /// <summary>
        /// Each item's Tag holds its Common.DifferentReaders; SelectedReader reads the reader back
        /// from it.
        /// </summary>
        internal ListView lstViewOfreaders = new ListView();
        internal TextBox sysTxtBoxSelectedPath = new TextBox();

        /// <summary>
        /// Sources scanned already, in lower case.
        /// </summary>
        internal List<string> ScannedFilesPath = new List<string>();

        /// <summary>
        /// Sources chosen in this dialog, in lower case.
        /// </summary>
        internal List<string> SelectedFilesPath = new List<string>();

        private readonly Label m_lblTitle = new Label();
        private readonly Label m_lblSelectFile = new Label();
        private readonly Button m_btnBrowse = new Button();
        private readonly Button m_btnAdd = new Button();
        private readonly Button m_btnCancel = new Button();

        public AddFileSystemView()
        {
            Width = 480;
            Height = 320;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            lstViewOfreaders.View = System.Windows.Forms.View.List;
            lstViewOfreaders.MultiSelect = false;
            // Keeps the chosen reader highlighted while focus is in the path box.
            lstViewOfreaders.HideSelection = false;
            // The list is filled only here, in dictionary order. Readers read into the dictionary
            // after construction do not appear.
            foreach (Common.DifferentReaders objReader in Common.m_objDicDifferentReaders.Values)
                lstViewOfreaders.Items.Add(new ListViewItem(objReader.ReaderName) { Tag = objReader });
            lstViewOfreaders.SelectedIndexChanged += lstViewOfreaders_SelectedIndexChanged;

            TableLayoutPanel objLayout = new TableLayoutPanel();
            objLayout.Dock = DockStyle.Fill;
            objLayout.ColumnCount = 3;
            // Column 0 stretches, and the two button columns size to fit. Row 1 takes the spare
            // height, so the reader list gets what the other rows leave.
            objLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            objLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            objLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            objLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            objLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            objLayout.Controls.Add(m_lblTitle, 0, 0);
            objLayout.SetColumnSpan(m_lblTitle, 3);
            objLayout.Controls.Add(lstViewOfreaders, 0, 1);
            objLayout.SetColumnSpan(lstViewOfreaders, 3);
            objLayout.Controls.Add(m_lblSelectFile, 0, 2);
            objLayout.SetColumnSpan(m_lblSelectFile, 3);
            objLayout.Controls.Add(sysTxtBoxSelectedPath, 0, 3);
            objLayout.SetColumnSpan(sysTxtBoxSelectedPath, 2);
            objLayout.Controls.Add(m_btnBrowse, 2, 3);
            objLayout.Controls.Add(m_btnAdd, 1, 4);
            objLayout.Controls.Add(m_btnCancel, 2, 4);
            m_lblTitle.AutoSize = true;
            m_lblSelectFile.AutoSize = true;
            lstViewOfreaders.Dock = DockStyle.Fill;
            sysTxtBoxSelectedPath.Dock = DockStyle.Fill;
            Controls.Add(objLayout);

            m_btnBrowse.Click += m_btnBrowse_Click;
            m_btnAdd.Click += m_btnAdd_Click;
            // Cancel closes the dialog through its DialogResult alone. Add has no DialogResult, so
            // a failed validation leaves the dialog open.
            m_btnCancel.DialogResult = DialogResult.Cancel;
            // Enter runs m_btnAdd_Click, so it goes through the same validation as the button.
            AcceptButton = m_btnAdd;
            CancelButton = m_btnCancel;
            // The view is kept for the next opening: its labels are read in the language of each.
            VisibleChanged += delegate
            {
                // VisibleChanged also fires on hiding, so the labels are reloaded only when the
                // form is shown.
                if (Visible)
                    AddFileSystemViewPresenter.GetPresenterInstance().ReadFormLabelsFromResourceFile();
            };
        }

        internal string LabelTitle
        {
            // Sets both the window caption and the title label.
            set { Text = value; m_lblTitle.Text = value; }
        }

        internal string LabelSelectFile
        {
            set { m_lblSelectFile.Text = value; }
        }

        internal string ButtonAddFile
        {
            set { m_btnAdd.Text = value; }
        }

        internal string ButtonCancel
        {
            set { m_btnCancel.Text = value; }
        }

        internal string ButtonBrowse
        {
            set { m_btnBrowse.Text = value; }
        }

        /// <summary>
        /// Forgets the sources whose scan failed, so that they can be chosen again.
        /// </summary>
        internal void RemoveFailedFiles(List<string> p_lstFiles)
        {
            // SelectedFilesPath holds lower-case paths, so each name is lowered first;
            // "C:\Disk.VHDX" removes "c:\disk.vhdx". Only the first match is removed, and a name
            // that is not in the list is ignored.
            foreach (string strFile in p_lstFiles)
                SelectedFilesPath.Remove(strFile.ToLower());
        }

        private Common.DifferentReaders SelectedReader
        {
            get
            {
                // Null when nothing is selected. Since MultiSelect is off, at most one item can be
                // selected.
                return lstViewOfreaders.SelectedItems.Count == 0 ? null : (Common.DifferentReaders)lstViewOfreaders.SelectedItems[0].Tag;
            }
        }

        private void lstViewOfreaders_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared; the shared settings then keep
            // the last reader chosen.
            if (SelectedReader != null)
            {
                Common.AppSettings.ReaderName = SelectedReader.ReaderName;
                Common._strSelectedFileType = SelectedReader.Extension;
            }
        }

        /// <summary>
        /// Browses for a source of the chosen reader: a file of its extensions, or a folder for a
        /// reader that names none.
        /// </summary>
        private void m_btnBrowse_Click(object sender, EventArgs e)
        {
            // Read once, so the check and the dialog below both use the same reader.
            Common.DifferentReaders objReader = SelectedReader;
            if (objReader == null)
            {
                SysFramework.Tools.SysUtil.ShowAlert(Common.AppSettings.Company + " " + Common.AppSettings.Product, Common.Message.SELECT_INPUT_TYPE,
                    SysFramework.Tools.Choice.OK, SysFramework.Tools.IconType.ERROR);
                return;
            }
            // A null or empty extension means the reader takes a folder.
            if (string.IsNullOrEmpty(objReader.Extension))
            {
                using (FolderBrowserDialog objDialog = new FolderBrowserDialog())
                    if (objDialog.ShowDialog(this) == DialogResult.OK)
                        sysTxtBoxSelectedPath.Text = objDialog.SelectedPath;
            }
            else
            {
                using (OpenFileDialog objDialog = new OpenFileDialog())
                {
                    // A reader "VHDX" with "*.vhdx" gives "VHDX Files(*.vhdx)|*.vhdx", a filter
                    // with one entry. If the dialog is cancelled, the path box is left unchanged.
                    objDialog.Filter = objReader.ReaderName + " Files(" + objReader.Extension + ")|" + objReader.Extension;
                    if (objDialog.ShowDialog(this) == DialogResult.OK)
                        sysTxtBoxSelectedPath.Text = objDialog.FileName;
                }
            }
        }

        private void m_btnAdd_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog, and this happens only after the
            // presenter accepts the choice.
            if (AddFileSystemViewPresenter.GetPresenterInstance().Validate())
                DialogResult = DialogResult.OK;
        }
    }
}
