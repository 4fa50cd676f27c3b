/*
 * Shows a preview window that displays either a mail item or a file-system document, each in its
 * own tab control stacked in the middle panel. The constructor builds the controls, sets which
 * document tabs are visible, turns the configured preview folder into a local path (creating it if
 * needed) and gives it to the tab controls. It then links the form to the shared presenter, which
 * reads the form's labels from resources. ShowMail stores the mail in m_objMail so the attachment
 * request handler can look up attachments by ID, and ShowPreview builds a DocumentItem from a
 * SysFile and hands it to the document control.
 */
using System;
using System.Windows.Forms;
using System.IO;
using TORTEZA.SysMessagingItems;
using TORTEZA.FileSystemUIComponent.Classes;
using TORTEZA.FileSystemItems;
using SysFramework.Widgets.SysMessagingPreviewList.TabControls;


namespace TORTEZA.FileSystemUIComponent
{

    #region Preview Form
    public partial class Preview : Form
    {
        #region Construmethods
        public Preview()
        {
            // Dispose only disposes components when it is non-null, and InitializeComponent does
            // not assign it, so it stays null here.
            components = null;
            InitializeComponent();
            // Document tab visibility is set once at construction; ShowPreview applies it again
            // before each document is shown.
            InitializeDocumentCntrl();
            
            string strDirPath = Common.PreViewFolderPath;

            strDirPath = new Uri(strDirPath).LocalPath;

            // CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(strDirPath))
                Directory.CreateDirectory(strDirPath);

            // These are set through the type name, so they are static and shared by every preview
            // tab control, not just this form's two.
            SysPreviewTabControl.PreviewFolderPath = strDirPath;
            SysPreviewTabControl.AppDestinationPath = strDirPath;
            
            // The presenter is a shared instance, and its back-reference is assigned before the
            // labels are read, so the presenter holds this form during that call; the resource
            // base name resolves to "TORTEZA.FileSystemUIComponent.FileSystemUIComponent".
            this.m_objPresenter = PreviewPresenter.GetPresenterInstance();
            this.m_objPresenter.m_objPreview = this;
            this.m_objPresenter.ReadFormLabelsFromResourceFile(this.GetType().Namespace + ".FileSystemUIComponent", typeof(FileSystemUIComponent).Assembly);
            // Fonts are changed last, after every control exists.
            ApplicationFontSettings.Instance().ChangeFont(this);            
        }
         
        /// <summary>
        /// Leaves only the attachment, hex and attachment-properties tabs on; any exception is
        /// swallowed silently, so a failure keeps whatever tabs the control already had.
        /// </summary>
        private void InitializeDocumentCntrl()
        {
            try
            {
                m_objDocPreviewVisibility = new SysPreviewTabControl.TabsVisibilityDetails();
                m_objDocPreviewVisibility.AttachmentView = true;
                m_objDocPreviewVisibility.HexView = true;
                m_objDocPreviewVisibility.AttachmentPropertiesView = true;
                m_objDocPreviewVisibility.CalendarPropertiesView = false;
                m_objDocPreviewVisibility.CalendarView = false;
                m_objDocPreviewVisibility.CommentsView = false;
                m_objDocPreviewVisibility.ContactPropertyView = false;
                m_objDocPreviewVisibility.ContactView = false;
                m_objDocPreviewVisibility.EmailHopView = false;
                m_objDocPreviewVisibility.GPSLocationView = false;
                m_objDocPreviewVisibility.HierarchicalView = false;
                m_objDocPreviewVisibility.HTMLView = false;
                m_objDocPreviewVisibility.ImportanceView = false;
                m_objDocPreviewVisibility.MailPropertiesView = false;
                m_objDocPreviewVisibility.MessageHeaderView = false;
                m_objDocPreviewVisibility.MIMEView = false;
                m_objDocPreviewVisibility.NormalMailView = false;
                m_objDocPreviewVisibility.RTFView = false;

                tbcntrlDocumentPreview.TabsVisibility = m_objDocPreviewVisibility;

                // Assigning TabsVisibility stores the settings, and ShowTabs applies them at once.
                tbcntrlDocumentPreview.ShowTabs(m_objDocPreviewVisibility);

            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Returns the first attachment of the current mail whose string ID equals the requested
        /// one. It returns null when there is no mail or no attachments, when nothing matches, or
        /// when objID is not exactly an AttachmentID, because GetType rejects subclasses.
        /// </summary>
        object tbcntrlDocumentPreview_OnRequestItem(object objID)
        {

            Attachment objAttachment = null;
            AttachmentID objAttachmentID = null;

            if (objID == null || m_objMail == null
                    || m_objMail.Attachments == null ||
                    m_objMail.Attachments.Count <= 0
                    || objID.GetType() != typeof(AttachmentID))
            {
                return null;
            }

            objAttachmentID = (AttachmentID)objID;

            foreach (Attachment objTempAttach in m_objMail.Attachments)
            {
                if (objTempAttach.Attachment_ID.m_strAttachmentID.Equals(objAttachmentID.m_strAttachmentID))
                {
                    objAttachment = objTempAttach;
                    break;
                }
            }

            return objAttachment;
        }
        #endregion

        #region Variables

        /// <summary>
        /// Mail tab visibility, rebuilt on every ShowMail call.
        /// </summary>
        SysPreviewTabControl.TabsVisibilityDetails m_objTabs;
        SysPreviewTabControl.TabsVisibilityDetails m_objDocPreviewVisibility;
        /// <summary>
        /// The last mail passed to ShowMail; the attachment lookups read it.
        /// </summary>
        private Mail m_objMail;
        /// <summary>
        /// ShowMail only hides it when it is non-null.
        /// </summary>
        private WebBrowser m_objBrowser;
        private PreviewPresenter m_objPresenter = null;
        #endregion

        #region Properties
        /// <summary>
        /// Write-only, so outside code can set the caption without reaching btnClose.
        /// </summary>
        internal string CloseBtn
        {
            set
            {
                btnClose.Text = value;

            }
        }
        internal string PreviewLabel
        {
            set
            {
                lblPreview.Text = value;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// A null mail is ignored and the current view stays as it is. Exceptions are logged, not
        /// rethrown.
        /// </summary>
        internal void ShowMail(Mail p_objMail)
        {
            try
            {
                if (p_objMail == null)
                    return;
                
                picbxImage.Visible = false;
                if (m_objBrowser != null)
                    m_objBrowser.Visible = false;
                InitializeMailCntrl();
                tbcntrlMailTabCntrl.Visible = true;

                // Stored before SetObjectToView, so any attachment request the control raises
                // while loading resolves against this mail.
                m_objMail = p_objMail;

                tbcntrlMailTabCntrl.SetObjectToView(p_objMail);

                tbcntrlMailTabCntrl.Refresh();

            }
            catch (Exception e)
            {
                Common.LogFile.Error(e.Message);
                Common.LogFile.Error(e.StackTrace);
            }
        }

        /// <summary>
        /// Subscribes the attachment request handler and sets mail, HTML, RTF, header and
        /// attachment tabs on; unlike the document control, ShowTabs is not called here, only
        /// TabsVisibility is assigned.
        /// </summary>
        private void InitializeMailCntrl()
        {
            this.tbcntrlMailTabCntrl.OnRequestItem += 
                new SysPreviewTabControl.RequestItem(tbcntrlMailTabCntrl_OnRequestItem);

            m_objTabs = new SysPreviewTabControl.TabsVisibilityDetails();
            m_objTabs.AttachmentPropertiesView = true;
            m_objTabs.AttachmentView = true;
            m_objTabs.HexView = true;
            m_objTabs.MailPropertiesView = true;
            m_objTabs.HTMLView = true;
            m_objTabs.MessageHeaderView = true;
            m_objTabs.NormalMailView = true;
            m_objTabs.RTFView = true;

            m_objTabs.CalendarPropertiesView = false;
            m_objTabs.CalendarView = false;
            m_objTabs.CommentsView = false;
            m_objTabs.ContactPropertyView = false;
            m_objTabs.ContactView = false;
            m_objTabs.EmailHopView = false;
            m_objTabs.ImportanceView = false;
            m_objTabs.MIMEView = false;
            m_objTabs.HierarchicalView = false;


            tbcntrlMailTabCntrl.TabsVisibility = m_objTabs;

        }
             
        /// <summary>
        /// Returns the raw bytes of the attachment whose ID matches the tag, or null for a null tag
        /// or no match. A tag that is not an AttachmentID throws InvalidCastException, which is
        /// logged, and null is returned.
        /// </summary>
        private byte[] MailControl_EventGetSelectedAttachmentData(object p_selectedAttachmentTag)
        {
            byte[] byData = null;

            try
            {
               

                if (p_selectedAttachmentTag == null)
                    return null;

                AttachmentID objAttachmentID = (AttachmentID)p_selectedAttachmentTag;

                if (m_objMail != null && m_objMail.Attachments != null && m_objMail.Attachments.Count > 0)
                {
                    foreach (Attachment objAttachment in m_objMail.Attachments)
                    {
                        // Attachments or IDs that are null are skipped rather than compared.
                        if (objAttachment != null && objAttachment.Attachment_ID != null &&
                            objAttachment.Attachment_ID.m_strAttachmentID.Equals(objAttachmentID.m_strAttachmentID))
                        {
                            byData = objAttachment.AsArray;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Common.LogFile.Error(e.Message);
                Common.LogFile.Error(e.StackTrace);
            }
            finally
            {
                p_selectedAttachmentTag = null;
            }
            return byData;
        }

        #endregion

        /// <summary>
        /// Shows a file-system file in the document tab control. Any exception, such as a null
        /// SysFile, is logged and the view is left unchanged.
        /// </summary>
        internal void ShowPreview(string p_strPath, SysFile p_objSysFile)
        {
            try
            {
                InitializeDocumentCntrl();

                DocumentItem objDocumentItem = new DocumentItem();

                FileID objSysFileID = p_objSysFile.FileID;
                // The document ID is four strings: reader ID, partition ID or offset, parent
                // folder node number and file node number.
                DocumentID objDocumentID = new DocumentID(objSysFileID.ParentFolderID.ReaderID.ToString(),
                    objSysFileID.ParentFolderID.PartitionID.PartitionIdOrOffset.ToString(),
                    objSysFileID.ParentFolderID.FolderNodeNumber.ToString(), objSysFileID.FileNodeNumber.ToString());

                objDocumentItem.Doc_ID = objDocumentID;

                objDocumentItem.MetaData = new MetaDataProperties();   

                objDocumentItem.MetaData.FileName = p_objSysFile.Name;
                // The metadata size is the size on disk, while FileSize below uses the actual
                // size, so the two can differ.
                objDocumentItem.MetaData.Size = p_objSysFile.SizeOnDisk;
                objDocumentItem.MetaData.LastModifiedDate = p_objSysFile.Modified;
                objDocumentItem.MetaData.LastAccessTimeDate = p_objSysFile.LastAccess;
                objDocumentItem.FileName = p_objSysFile.Name;
                objDocumentItem.FilePath = p_strPath;
                objDocumentItem.SourceFilePath = p_strPath;
                objDocumentItem.IsDeleted = p_objSysFile.Deleted;
                objDocumentItem.FileSize = p_objSysFile.ActualSize;
                objDocumentItem.MetaData.CreationDate = p_objSysFile.Created;
                objDocumentItem.MetaData.Extension = TORTEZA.FileSystemUIComponent.Classes.Settings.GetExtension(p_objSysFile.Name);

                // Bits 1, 2 and 32 are the Windows read-only, hidden and archive attribute flags;
                // for example, Attributes 33 gives read-only true, hidden false and archive true.
                objDocumentItem.MetaData.IsReadOnly = (p_objSysFile.Attributes & 1) == 1; 
                objDocumentItem.MetaData.IsHidden = (p_objSysFile.Attributes & 2) == 2;   
                objDocumentItem.MetaData.IsArchive = (p_objSysFile.Attributes & 32) == 32; 
                string strFolderPath = p_strPath.Substring(0, p_strPath.LastIndexOf("\\") + 1);

                tbcntrlDocumentPreview.SetObjectToView(objDocumentItem);

                tbcntrlDocumentPreview.Refresh();
            }
            catch (Exception e)
            {
                Common.LogFile.Error(e.Message);
                Common.LogFile.Error(e.StackTrace);
            }

        }

        /// <summary>
        /// The handler subscribed in InitializeMailCntrl; it follows the same rules as the document
        /// handler: an exact AttachmentID type, the first match wins, and null when there is no
        /// mail, no attachments or no match.
        /// </summary>
        object tbcntrlMailTabCntrl_OnRequestItem(object p_itemID)
        {
            Attachment objAttachment = null;
            AttachmentID objAttachmentID = null;

            if (p_itemID == null || m_objMail == null
                    || m_objMail.Attachments == null ||
                    m_objMail.Attachments.Count <= 0
                    || p_itemID.GetType() != typeof(AttachmentID))
            {
                return null;
            }

            objAttachmentID = (AttachmentID)p_itemID;

            foreach (Attachment objTempAttach in m_objMail.Attachments)
            {
                if (objTempAttach.Attachment_ID.m_strAttachmentID.Equals(objAttachmentID.m_strAttachmentID))
                {
                    objAttachment = objTempAttach;
                    break;
                }
            }

            return objAttachment;
        }

        #region Button Handler
        /// <summary>
        /// Dispose follows Close, so the form cannot be shown again and a new Preview must be
        /// created.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            
            this.Close();
            this.Dispose();             
        }
        #endregion
    }
    #endregion
}
