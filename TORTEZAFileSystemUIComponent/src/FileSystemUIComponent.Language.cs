/*
 * Switches the window's display language when the user picks an entry in the language combo box,
 * then relabels the main form, the partition view, the Explore tab and the Search tab. The chosen
 * enum value is mapped to a culture code and stored in both ApplicationLanguage and
 * Common.AppSettings.AppLanguage. The form presenter then rereads its labels, and the static
 * resource manager is given the same culture. Next, each user control is created if it is missing,
 * switched to its replacement grid when one exists, relabeled, and given new column headers 3 to 8
 * from Common.Message strings. Dispose follows the standard Windows Forms pattern for releasing
 * the designer's components.
 */
using System;
using System.Windows.Forms;
using static TORTEZA.FileSystemUIComponent.Common;
using TORTEZA.FileSystemUIComponent.DataModel;
using TORTEZA.FileSystemUIComponent.View;
using SysFramework.Tools.SysLabel;
using System.Resources;
using SysFramework.Tools.SysMessageBox;
using System.Reflection;

namespace TORTEZA.FileSystemUIComponent
{
    /// <summary>
    /// Main Class- Starting point of this component.
    /// </summary>
    public partial class FileSystemUIComponent : Form
    {
        /// <summary>
        /// Event handler for the ComboBox Selection Change
        /// Handling language selection to chage the language of the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBxListOfLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Gets the shared preview presenter and attaches this form's current preview object to
            // it before any relabeling starts.
            m_objPreviewPresenter = PreviewPresenter.GetPresenterInstance();
            m_objPreviewPresenter.m_objPreview = m_objPreview;
            Common.ListOfLanguages selectedLanguage;
            int indexValue = comboBxListOfLanguages.SelectedIndex;
            // SelectedItem is unboxed straight to the enum, so every combo box item must be a
            // boxed ListOfLanguages value. A null selection, for example SelectedIndex -1, throws
            // here instead of reaching the switch.
            selectedLanguage = (Common.ListOfLanguages)comboBxListOfLanguages.SelectedItem;
            // The base name is built from the namespace of System.Windows.Forms.Message, so it
            // resolves to "System.Windows.Forms.FileSystemUIComponent", looked up in this
            // component's own assembly.
            SYSLocalLibrary.ClassResourceManager objresources = new
                SYSLocalLibrary.ClassResourceManager(typeof(System.Windows.Forms.Message).Namespace + ".FileSystemUIComponent", typeof(FileSystemUIComponent).Assembly);
            // Mapping language selected by user to approprit language code that is required in switch case to take effect 
            // by refreshiing components. All the labels, buttons and widgets should be changed as the installed language
            switch (selectedLanguage)
            {
                // Every case follows the same three steps: set the culture code, copy it into the
                // shared app settings, and have the presenter reread the form labels. An enum
                // value with no case leaves ApplicationLanguage at its previous value, and no
                // labels are reread.
                case ListOfLanguages.English:
                    ApplicationLanguage = "en-US";
                    Common.AppSettings.AppLanguage = ApplicationLanguage;
                    objFSUICompPresenter.ReadFormLabelsFromResourceFile();
                    break;
                // Some codes are region-specific, such as "hi-IN" and "pt-PT", while others are
                // neutral, such as "hu" and "nb". The resource manager has to find satellite
                // resources under exactly these names.
                case ListOfLanguages.हिंदी:
                    ApplicationLanguage = "hi-IN";
                    Common.AppSettings.AppLanguage = ApplicationLanguage;
                    objFSUICompPresenter.ReadFormLabelsFromResourceFile();
                    break;
                case ListOfLanguages.বাংলা:
                    ApplicationLanguage = "bn-IN";
                    Common.AppSettings.AppLanguage = ApplicationLanguage;
                    objFSUICompPresenter.ReadFormLabelsFromResourceFile();
                    break;
                case ListOfLanguages.Magyar:
                    ApplicationLanguage = "hu";
                    Common.AppSettings.AppLanguage = ApplicationLanguage;
                    objFSUICompPresenter.ReadFormLabelsFromResourceFile();
                    break;
                case ListOfLanguages.norsk:
                    ApplicationLanguage = "nb";
                    Common.AppSettings.AppLanguage = ApplicationLanguage;
                    objFSUICompPresenter.ReadFormLabelsFromResourceFile();
                    break;
                case ListOfLanguages.Nederlands:
                    ApplicationLanguage = "nl";
                    Common.AppSettings.AppLanguage = ApplicationLanguage;
                    objFSUICompPresenter.ReadFormLabelsFromResourceFile();
                    break;
                case ListOfLanguages.svenska:
                    ApplicationLanguage = "sv";
                    Common.AppSettings.AppLanguage = ApplicationLanguage;
                    objFSUICompPresenter.ReadFormLabelsFromResourceFile();
                    break;
                case ListOfLanguages.dansk:
                    ApplicationLanguage = "da";
                    Common.AppSettings.AppLanguage = ApplicationLanguage;
                    objFSUICompPresenter.ReadFormLabelsFromResourceFile();
                    break;
                case ListOfLanguages.Polskie:
                    ApplicationLanguage = "pl";
                    Common.AppSettings.AppLanguage = ApplicationLanguage;
                    objFSUICompPresenter.ReadFormLabelsFromResourceFile();
                    break;
                case ListOfLanguages.Portuguesa:
                    ApplicationLanguage = "pt-PT";
                    Common.AppSettings.AppLanguage = ApplicationLanguage;
                    objFSUICompPresenter.ReadFormLabelsFromResourceFile();
                    break;
                case ListOfLanguages.Française:
                    ApplicationLanguage = "fr";
                    Common.AppSettings.AppLanguage = ApplicationLanguage;
                    objFSUICompPresenter.ReadFormLabelsFromResourceFile();
                    break;
                case ListOfLanguages.Italiana:
                    ApplicationLanguage = "it";
                    Common.AppSettings.AppLanguage = ApplicationLanguage;
                    objFSUICompPresenter.ReadFormLabelsFromResourceFile();
                    break;
                case ListOfLanguages.日本語:
                    ApplicationLanguage = "ja";
                    Common.AppSettings.AppLanguage = ApplicationLanguage;
                    objFSUICompPresenter.ReadFormLabelsFromResourceFile();
                    break;
                case ListOfLanguages.русский:
                    ApplicationLanguage = "ru-RU";
                    Common.AppSettings.AppLanguage = ApplicationLanguage;
                    objFSUICompPresenter.ReadFormLabelsFromResourceFile();
                    break;

            }
            // Shows the language label and hides the scanning label, so the status area reflects
            // the language change.
            sysLabelSelectLanguage.Visible = true;
            
            // the below statement will load an resource from the specified "calling
            // assemblies satelite resource dll". This satelitte resource dll will contain
            // actual lables information i the respective language
            SYSLocalLibrary.ClassResourceManager.setLanguage = ApplicationLanguage;// set the culture of the resource manager

            sysLabelScanning.Visible = false;

            // If no partition view exists, one is created here so the refresh can run. This new
            // view is not added to any container in this method.
            if (m_partView == null) m_partView = new View.PartitionViewUsrCntrl();
            m_partView.driveLstView.Refresh();
            // Calls the resize handler directly with null sender and null arguments, so that
            // handler must not dereference either one. It forces the drive list columns to lay out
            // again for the new label widths.
            m_partView.driveLstView_Resize(null,null);
           

            // Refreshing Explore Tab
            if (m_objExploreUsrCntrl == null) m_objExploreUsrCntrl = new ExploreUsrCntrl();
            // Refresh repaints the whole control. Invalidate followed by Update then forces the
            // grid to repaint right away instead of waiting for the next paint message.
            m_objExploreUsrCntrl.Refresh();
            m_objExploreUsrCntrl.dataGridView.Invalidate();
            m_objExploreUsrCntrl.dataGridView.Update();
            // When a replacement grid exists, it becomes the active dataGridView, so the label and
            // header writes below land on the grid actually in use.
            if (m_objExploreUsrCntrl._newDataGridView != null)
            {
                m_objExploreUsrCntrl.dataGridView = m_objExploreUsrCntrl._newDataGridView;
            }
            m_objExploreUsrCntrl.ReadControlLabelsFromResourceFile();
            // Headers are set by fixed position, so the grid needs at least nine columns or an
            // index exception is thrown. Columns 0 to 2 keep their existing headers.
            m_objExploreUsrCntrl.dataGridView.PrimaryGrid.Columns[3].HeaderText = Common.Message.HELPER_FILE_TAB_COL_NAME;
            m_objExploreUsrCntrl.dataGridView.PrimaryGrid.Columns[4].HeaderText = Common.Message.HELPER_FILE_TAB_COL_CREATED_DATE;
            m_objExploreUsrCntrl.dataGridView.PrimaryGrid.Columns[5].HeaderText = Common.Message.HELPER_FILE_TAB_COL_MODIFIED_DATE;
            m_objExploreUsrCntrl.dataGridView.PrimaryGrid.Columns[6].HeaderText = Common.Message.HELPER_FILE_TAB_COL_LASTACCESSES;
            m_objExploreUsrCntrl.dataGridView.PrimaryGrid.Columns[7].HeaderText = Common.Message.HELPER_FILE_TAB_COL_SIZE;
            m_objExploreUsrCntrl.dataGridView.PrimaryGrid.Columns[8].HeaderText = Common.Message.HELPER_FILE_TAB_COL_FILE_PATH;


            // Refreshing Search Tab
            if (m_objSrchUsrCntrl == null) InitSearchControl();
            if (m_objSrchUsrCntrl._newDataGridView != null)
            {
                m_objSrchUsrCntrl.dataGridView = m_objSrchUsrCntrl._newDataGridView;
            }
            // ResetSearch runs after any grid swap and before the labels are reread, so it acts on
            // the grid that is about to receive the new headers.
            m_objSrchUsrCntrl.ResetSearch();
            m_objSrchUsrCntrl.ReadControlLabelsFromResourceFile();
            // Same column mapping as the Explore grid: 3 name, 4 created, 5 modified, 6 last
            // access, 7 size, 8 file path.
            m_objSrchUsrCntrl.dataGridView.PrimaryGrid.Columns[3].HeaderText = Common.Message.HELPER_FILE_TAB_COL_NAME;
            m_objSrchUsrCntrl.dataGridView.PrimaryGrid.Columns[4].HeaderText = Common.Message.HELPER_FILE_TAB_COL_CREATED_DATE;
            m_objSrchUsrCntrl.dataGridView.PrimaryGrid.Columns[5].HeaderText = Common.Message.HELPER_FILE_TAB_COL_MODIFIED_DATE;
            m_objSrchUsrCntrl.dataGridView.PrimaryGrid.Columns[6].HeaderText = Common.Message.HELPER_FILE_TAB_COL_LASTACCESSES;
            m_objSrchUsrCntrl.dataGridView.PrimaryGrid.Columns[7].HeaderText = Common.Message.HELPER_FILE_TAB_COL_SIZE;
            m_objSrchUsrCntrl.dataGridView.PrimaryGrid.Columns[8].HeaderText = Common.Message.HELPER_FILE_TAB_COL_FILE_PATH;
        }

        /// <summary>
        /// Function to Dispose unused class member variables 
        /// </summary>
        /// <param name="disposing">A boolean variable to indicate whether the component is to be disposed or not</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call (disposing true),
            // not on the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is always called, whatever the value of disposing, so the form's own
            // handles are released.
            base.Dispose(disposing);
        }
    }
}
