// Stand-in for the maker's shared preview controls (SysFramework.Widgets.SysMessagingPreviewList.TabControls):
// tab pages that show a document's file (text, image, or its bytes in hex, and its properties) or a mail's
// fields and attachments. The visibility flags choose the tabs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using TORTEZA.SysMessagingItems;

namespace SysFramework.Widgets.SysMessagingPreviewList.TabControls
{
    public class SysPreviewTabControl : UserControl
    {
        /// <summary>Which views to show; when set (TabsVisibility or ShowTabs) it wins over the Show* properties.</summary>
        public class TabsVisibilityDetails
        {
            public bool AttachmentPropertiesView;
            public bool AttachmentView;
            public bool CalendarPropertiesView;
            public bool CalendarView;
            public bool CommentsView;
            public bool ContactPropertyView;
            public bool ContactView;
            public bool EmailHopView;
            public bool GPSLocationView;
            public bool HTMLView;
            public bool HexView;
            public bool HierarchicalView;
            public bool ImportanceView;
            public bool MIMEView;
            public bool MailPropertiesView;
            public bool MessageHeaderView;
            public bool NormalMailView;
            public bool RTFView;
        }

        /// <summary>Asks the owner for an item (e.g. an Attachment for an AttachmentID); null when it has none.</summary>
        public delegate object RequestItem(object p_itemID);

        /// <summary>Bytes of a file read for its text preview.</summary>
        protected const int MaxPreviewBytes = 64 * 1024;

        /// <summary>Bytes shown in a hex dump (a text box holds about five characters per byte).</summary>
        protected const int MaxHexBytes = 8 * 1024;

        private readonly TabControl m_objTabControl = new TabControl();
        private TabsVisibilityDetails m_objTabsVisibility;
        private bool m_blShowCommentsView, m_blShowHexView, m_blShowMailPropertiesView, m_blShowNormalMailView;

        public SysPreviewTabControl()
        {
            m_objTabControl.Dock = DockStyle.Fill;
            Controls.Add(m_objTabControl);
        }

        /// <summary>Folder the previews are written to (kept for the owner; the views read files in place).</summary>
        public static string PreviewFolderPath { get; set; }

        /// <summary>Folder items are saved to (kept for the owner).</summary>
        public static string AppDestinationPath { get; set; }

        /// <summary>True while an item is being loaded.</summary>
        public bool IsBusy { get; set; }

        /// <summary>True once an item has been shown.</summary>
        public bool IsDisplayed { get; set; }

        public Control ViewContainer { get; set; }

        public Control ViewParent { get; set; }

        public TabsVisibilityDetails TabsVisibility
        {
            get { return m_objTabsVisibility; }
            set { m_objTabsVisibility = value; UpdateTabs(); }
        }

        /// <summary>There is no comments view in this stand-in: the flag is kept only.</summary>
        public bool ShowCommentsView
        {
            get { return m_blShowCommentsView; }
            set { m_blShowCommentsView = value; UpdateTabs(); }
        }

        public bool ShowHexView
        {
            get { return m_blShowHexView; }
            set { m_blShowHexView = value; UpdateTabs(); }
        }

        public bool ShowMailPropertiesView
        {
            get { return m_blShowMailPropertiesView; }
            set { m_blShowMailPropertiesView = value; UpdateTabs(); }
        }

        public bool ShowNormalMailView
        {
            get { return m_blShowNormalMailView; }
            set { m_blShowNormalMailView = value; UpdateTabs(); }
        }

        /// <summary>Shows the tabs the details ask for.</summary>
        public void ShowTabs(TabsVisibilityDetails p_objTabsVisibility)
        {
            TabsVisibility = p_objTabsVisibility;
        }

        /// <summary>The control's tab pages in order, each with whether it is to be shown now.</summary>
        protected virtual IEnumerable<KeyValuePair<TabPage, bool>> TabPages()
        {
            yield break;
        }

        /// <summary>Puts the pages that are to be shown into the tab control, keeping the selected one if it stays.</summary>
        protected void UpdateTabs()
        {
            TabPage objSelected = m_objTabControl.SelectedTab;
            m_objTabControl.TabPages.Clear();
            foreach (KeyValuePair<TabPage, bool> objPage in TabPages())
                if (objPage.Value)
                    m_objTabControl.TabPages.Add(objPage.Key);
            if (objSelected != null && m_objTabControl.TabPages.Contains(objSelected))
                m_objTabControl.SelectedTab = objSelected;
        }

        protected static TabPage NewPage(string p_strText, Control p_objContent)
        {
            TabPage objPage = new TabPage(p_strText);
            p_objContent.Dock = DockStyle.Fill;
            objPage.Controls.Add(p_objContent);
            return objPage;
        }

        protected static TextBox NewTextView(bool p_blFixedWidth)
        {
            TextBox objText = new TextBox();
            objText.Multiline = true;
            objText.ReadOnly = true;
            objText.WordWrap = false;
            objText.ScrollBars = ScrollBars.Both;
            objText.BackColor = SystemColors.Window;
            if (p_blFixedWidth)
                objText.Font = new Font(FontFamily.GenericMonospace, 9f);
            return objText;
        }

        /// <summary>Classic hex dump: offset, 16 bytes in hex, the same bytes as characters.</summary>
        protected static string HexDump(byte[] p_btArrData, int p_iCount)
        {
            StringBuilder objText = new StringBuilder(p_iCount * 5);
            for (int iLine = 0; iLine < p_iCount; iLine += 16)
            {
                objText.Append(iLine.ToString("X8")).Append("  ");
                for (int i = 0; i < 16; i++)
                    objText.Append(iLine + i < p_iCount ? p_btArrData[iLine + i].ToString("X2") + " " : "   ").Append(i == 7 ? " " : "");
                objText.Append(" |");
                for (int i = iLine; i < Math.Min(iLine + 16, p_iCount); i++)
                    objText.Append(p_btArrData[i] >= 0x20 && p_btArrData[i] < 0x7F ? (char)p_btArrData[i] : '.');
                objText.Append('|').Append(Environment.NewLine);
            }
            return objText.ToString();
        }
    }

    /// <summary>Shows a document: its content (text, image or hex), its bytes in hex and its properties.</summary>
    public class SysDocumentPreviewTabControl : SysPreviewTabControl
    {
        private static readonly HashSet<string> s_setImageExtensions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { ".bmp", ".gif", ".jpg", ".jpeg", ".png", ".tif", ".tiff", ".ico" };

        /// <summary>Larger image files are shown as bytes, not loaded.</summary>
        private const long MaxImageBytes = 32L * 1024 * 1024;

        private readonly TextBox m_objTextView = NewTextView(false);
        private readonly TextBox m_objBytesView = NewTextView(true);
        private readonly PictureBox m_objImageView = new PictureBox();
        private readonly TextBox m_objHexView = NewTextView(true);
        private readonly TextBox m_objPropertiesView = NewTextView(false);
        private readonly TabPage m_objContentPage, m_objHexPage, m_objPropertiesPage;
        private bool m_blShowAttachmentPropertiesView, m_blShowNormalAttachmentView;

        public SysDocumentPreviewTabControl()
        {
            Panel objContent = new Panel();
            m_objImageView.SizeMode = PictureBoxSizeMode.Zoom;
            m_objImageView.Dock = DockStyle.Fill;
            m_objTextView.Dock = DockStyle.Fill;
            m_objBytesView.Dock = DockStyle.Fill;
            objContent.Controls.Add(m_objImageView);
            objContent.Controls.Add(m_objTextView);
            objContent.Controls.Add(m_objBytesView);
            m_objContentPage = NewPage("Document", objContent);
            m_objHexPage = NewPage("Hex", m_objHexView);
            m_objPropertiesPage = NewPage("Properties", m_objPropertiesView);
        }

        /// <summary>Shows the properties tab (when no TabsVisibility is set).</summary>
        public bool ShowAttachmentPropertiesView
        {
            get { return m_blShowAttachmentPropertiesView; }
            set { m_blShowAttachmentPropertiesView = value; UpdateTabs(); }
        }

        /// <summary>Shows the document tab (when no TabsVisibility is set).</summary>
        public bool ShowNormalAttachmentView
        {
            get { return m_blShowNormalAttachmentView; }
            set { m_blShowNormalAttachmentView = value; UpdateTabs(); }
        }

        protected override IEnumerable<KeyValuePair<TabPage, bool>> TabPages()
        {
            if (m_objContentPage == null)
                yield break;
            TabsVisibilityDetails objTabs = TabsVisibility;
            yield return new KeyValuePair<TabPage, bool>(m_objContentPage, objTabs != null ? objTabs.AttachmentView : ShowNormalAttachmentView);
            yield return new KeyValuePair<TabPage, bool>(m_objHexPage, objTabs != null ? objTabs.HexView : ShowHexView);
            yield return new KeyValuePair<TabPage, bool>(m_objPropertiesPage, objTabs != null ? objTabs.AttachmentPropertiesView : ShowAttachmentPropertiesView);
        }

        /// <summary>
        /// Shows the document's file (FilePath, else SourceFilePath): an image file as the image, text as text
        /// (its first 64 KB), anything else as a hex dump of its first 8 KB; the hex tab always shows that dump.
        /// </summary>
        public void SetObjectToView(DocumentItem p_objDocument)
        {
            IsBusy = true;
            try
            {
                Image objOldImage = m_objImageView.Image;
                m_objImageView.Image = null;
                if (objOldImage != null)
                    objOldImage.Dispose();
                m_objTextView.Text = m_objBytesView.Text = m_objHexView.Text = m_objPropertiesView.Text = string.Empty;
                if (p_objDocument == null)
                    return;
                m_objPropertiesView.Text = Properties(p_objDocument);
                string strPath = string.IsNullOrEmpty(p_objDocument.FilePath) ? p_objDocument.SourceFilePath : p_objDocument.FilePath;
                if (string.IsNullOrEmpty(strPath) || !File.Exists(strPath))
                {
                    ShowText("File not found: " + strPath);
                    return;
                }
                long lngLength = new FileInfo(strPath).Length;
                byte[] btArrHead = ReadHead(strPath, MaxPreviewBytes);
                string strNote = lngLength > btArrHead.Length
                    ? Environment.NewLine + "(first " + btArrHead.Length + " of " + lngLength + " bytes)" : string.Empty;
                int iHexCount = Math.Min(btArrHead.Length, MaxHexBytes);
                string strHex = HexDump(btArrHead, iHexCount) + (lngLength > iHexCount
                    ? Environment.NewLine + "(first " + iHexCount + " of " + lngLength + " bytes)" : string.Empty);
                m_objHexView.Text = strHex;
                Image objImage = lngLength <= MaxImageBytes && s_setImageExtensions.Contains(Path.GetExtension(strPath)) ? LoadImage(strPath) : null;
                m_objImageView.Image = objImage;
                if (objImage != null)
                    ShowView(m_objImageView);
                else if (LooksLikeText(btArrHead))
                    ShowText(DecodeText(btArrHead, lngLength > btArrHead.Length) + strNote);
                else
                {
                    m_objBytesView.Text = strHex;
                    ShowView(m_objBytesView);
                }
            }
            catch (Exception objExc) when (objExc is IOException || objExc is UnauthorizedAccessException)
            {
                ShowText("The file cannot be read: " + objExc.Message);
            }
            finally
            {
                IsBusy = false;
                IsDisplayed = true;
                BringToFront();
            }
        }

        private void ShowText(string p_strText)
        {
            m_objTextView.Text = p_strText;
            ShowView(m_objTextView);
        }

        /// <summary>Shows one of the document tab's views (text, bytes, image) and hides the others.</summary>
        private void ShowView(Control p_objView)
        {
            m_objTextView.Visible = p_objView == m_objTextView;
            m_objBytesView.Visible = p_objView == m_objBytesView;
            m_objImageView.Visible = p_objView == m_objImageView;
        }

        private static string Properties(DocumentItem p_objDocument)
        {
            StringBuilder objText = new StringBuilder();
            MetaDataProperties objMeta = p_objDocument.MetaData ?? new MetaDataProperties();
            objText.AppendLine("Name: " + (objMeta.FileName ?? p_objDocument.FileName));
            objText.AppendLine("Extension: " + objMeta.Extension);
            objText.AppendLine("Size: " + p_objDocument.FileSize + " bytes (" + objMeta.Size + " on disk)");
            objText.AppendLine("Created: " + objMeta.CreationDate);
            objText.AppendLine("Modified: " + objMeta.LastModifiedDate);
            objText.AppendLine("Last access: " + objMeta.LastAccessTimeDate);
            objText.AppendLine("Read-only: " + objMeta.IsReadOnly + ", hidden: " + objMeta.IsHidden + ", archive: " + objMeta.IsArchive);
            objText.AppendLine("Deleted: " + p_objDocument.IsDeleted);
            objText.AppendLine("Id: " + p_objDocument.Doc_ID);
            return objText.ToString();
        }

        private static byte[] ReadHead(string p_strPath, int p_iMax)
        {
            using (FileStream objStream = new FileStream(p_strPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            {
                byte[] btArrBuffer = new byte[(int)Math.Min(p_iMax, objStream.Length)];
                int iRead = 0, iCount;
                while (iRead < btArrBuffer.Length && (iCount = objStream.Read(btArrBuffer, iRead, btArrBuffer.Length - iRead)) > 0)
                    iRead += iCount;
                if (iRead < btArrBuffer.Length)
                    Array.Resize(ref btArrBuffer, iRead);
                return btArrBuffer;
            }
        }

        /// <summary>The image in a file, read into memory so the file is not kept open; null when it is no image.</summary>
        private static Image LoadImage(string p_strPath)
        {
            try
            {
                using (MemoryStream objStream = new MemoryStream(File.ReadAllBytes(p_strPath)))
                using (Image objImage = Image.FromStream(objStream))
                    return new Bitmap(objImage);
            }
            catch (Exception objExc) when (objExc is ArgumentException || objExc is OutOfMemoryException || objExc is ExternalException)
            {
                return null;
            }
        }

        /// <summary>Text when it has a Unicode byte-order mark, or no NUL byte and almost no other control bytes.</summary>
        private static bool LooksLikeText(byte[] p_btArrData)
        {
            if (p_btArrData.Length >= 2 && ((p_btArrData[0] == 0xFF && p_btArrData[1] == 0xFE) || (p_btArrData[0] == 0xFE && p_btArrData[1] == 0xFF)))
                return true;
            int iControl = 0;
            foreach (byte btValue in p_btArrData)
            {
                if (btValue == 0)
                    return false;
                if (btValue < 0x20 && btValue != 9 && btValue != 10 && btValue != 13 && btValue != 12 && btValue != 27)
                    iControl++;
            }
            return iControl * 50 <= p_btArrData.Length;
        }

        /// <summary>By byte-order mark, else UTF-8, else Latin-1; a cut-off last character is left out.</summary>
        private static string DecodeText(byte[] p_btArrData, bool p_blTruncated)
        {
            int iPreamble;
            Encoding objEncoding = Bom(p_btArrData, out iPreamble);
            if (objEncoding == null)
            {
                try
                {
                    Decoder objDecoder = new UTF8Encoding(false, true).GetDecoder();
                    char[] chArrText = new char[p_btArrData.Length];
                    int iChars = objDecoder.GetChars(p_btArrData, 0, p_btArrData.Length, chArrText, 0, !p_blTruncated);
                    return new string(chArrText, 0, iChars);
                }
                catch (DecoderFallbackException)
                {
                    objEncoding = Encoding.GetEncoding(28591);
                }
            }
            return objEncoding.GetString(p_btArrData, iPreamble, p_btArrData.Length - iPreamble);
        }

        private static Encoding Bom(byte[] p_btArrData, out int p_iLength)
        {
            p_iLength = 0;
            if (p_btArrData.Length >= 3 && p_btArrData[0] == 0xEF && p_btArrData[1] == 0xBB && p_btArrData[2] == 0xBF)
            {
                p_iLength = 3;
                return Encoding.UTF8;
            }
            if (p_btArrData.Length >= 2 && p_btArrData[0] == 0xFF && p_btArrData[1] == 0xFE)
            {
                p_iLength = 2;
                return Encoding.Unicode;
            }
            if (p_btArrData.Length >= 2 && p_btArrData[0] == 0xFE && p_btArrData[1] == 0xFF)
            {
                p_iLength = 2;
                return Encoding.BigEndianUnicode;
            }
            return null;
        }
    }

    /// <summary>Shows a mail: its fields and attachment names, and each attachment's bytes in hex.</summary>
    public class SysMailPreviewTabControl : SysPreviewTabControl
    {
        private readonly TextBox m_objMailView = NewTextView(false);
        private readonly ListBox m_objAttachmentList = new ListBox();
        private readonly TextBox m_objAttachmentHex = NewTextView(true);
        private readonly SplitContainer m_objAttachmentSplit = new SplitContainer();
        private readonly TabPage m_objMailPage, m_objAttachmentPage;
        private bool m_blShowAttachmentView;

        /// <summary>Raised with an AttachmentID to get the Attachment whose bytes are to be shown.</summary>
        public event RequestItem OnRequestItem;

        public SysMailPreviewTabControl()
        {
            m_objAttachmentList.Dock = DockStyle.Fill;
            m_objAttachmentHex.Dock = DockStyle.Fill;
            m_objAttachmentList.SelectedIndexChanged += (p_objSender, p_objArgs) => ShowAttachment(m_objAttachmentList.SelectedItem as AttachmentItem);
            m_objAttachmentSplit.Panel1.Controls.Add(m_objAttachmentList);
            m_objAttachmentSplit.Panel2.Controls.Add(m_objAttachmentHex);
            m_objMailPage = NewPage("Mail", m_objMailView);
            m_objAttachmentPage = NewPage("Attachments", m_objAttachmentSplit);
        }

        public bool ShowAttachmentView
        {
            get { return m_blShowAttachmentView; }
            set { m_blShowAttachmentView = value; UpdateTabs(); }
        }

        /// <summary>There is no HTML body view in this stand-in: the flag is kept only.</summary>
        public bool ShowHTMLView { get; set; }

        /// <summary>There is no MIME view in this stand-in: the flag is kept only.</summary>
        public bool ShowMIMEView { get; set; }

        /// <summary>There is no message header view in this stand-in: the flag is kept only.</summary>
        public bool ShowMessageHeaderView { get; set; }

        /// <summary>There is no RTF body view in this stand-in: the flag is kept only.</summary>
        public bool ShowRTFView { get; set; }

        /// <summary>How the attachment list and the attachment's bytes are split.</summary>
        public Orientation SplitterOrientation
        {
            get { return m_objAttachmentSplit.Orientation; }
            set { m_objAttachmentSplit.Orientation = value; }
        }

        protected override IEnumerable<KeyValuePair<TabPage, bool>> TabPages()
        {
            if (m_objMailPage == null)
                yield break;
            TabsVisibilityDetails objTabs = TabsVisibility;
            yield return new KeyValuePair<TabPage, bool>(m_objMailPage, objTabs != null ? objTabs.NormalMailView || objTabs.MailPropertiesView : ShowNormalMailView || ShowMailPropertiesView);
            yield return new KeyValuePair<TabPage, bool>(m_objAttachmentPage, objTabs != null ? objTabs.AttachmentView : ShowAttachmentView);
        }

        /// <summary>Shows every public field of the mail, then its attachments by name and size.</summary>
        public void SetObjectToView(Mail p_objMail)
        {
            IsBusy = true;
            try
            {
                m_objAttachmentList.Items.Clear();
                m_objAttachmentHex.Text = string.Empty;
                StringBuilder objText = new StringBuilder();
                if (p_objMail != null)
                {
                    foreach (PropertyInfo objProperty in p_objMail.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                        if (objProperty.CanRead && objProperty.GetIndexParameters().Length == 0 && objProperty.Name != "Attachments")
                            objText.AppendLine(objProperty.Name + ": " + objProperty.GetValue(p_objMail, null));
                    List<Attachment> lstAttachments = p_objMail.Attachments ?? new List<Attachment>();
                    objText.AppendLine("Attachments: " + lstAttachments.Count);
                    foreach (Attachment objAttachment in lstAttachments)
                    {
                        if (objAttachment == null)
                            continue;
                        AttachmentItem objItem = new AttachmentItem(objAttachment);
                        m_objAttachmentList.Items.Add(objItem);
                        objText.AppendLine("  " + objItem);
                    }
                }
                m_objMailView.Text = objText.ToString();
            }
            finally
            {
                IsBusy = false;
                IsDisplayed = true;
                BringToFront();
            }
        }

        /// <summary>The attachment's bytes: asked of the owner through OnRequestItem, else the mail's own copy.</summary>
        private void ShowAttachment(AttachmentItem p_objItem)
        {
            if (p_objItem == null)
            {
                m_objAttachmentHex.Text = string.Empty;
                return;
            }
            Attachment objAttachment = p_objItem.Attachment;
            RequestItem objRequest = OnRequestItem;
            if (objRequest != null && objAttachment.Attachment_ID != null)
                objAttachment = objRequest(objAttachment.Attachment_ID) as Attachment ?? objAttachment;
            byte[] btArrData = objAttachment.AsArray ?? new byte[0];
            int iCount = Math.Min(btArrData.Length, MaxHexBytes);
            m_objAttachmentHex.Text = HexDump(btArrData, iCount)
                + (iCount < btArrData.Length ? Environment.NewLine + "(first " + iCount + " of " + btArrData.Length + " bytes)" : string.Empty);
        }

        private sealed class AttachmentItem
        {
            internal AttachmentItem(Attachment p_objAttachment)
            {
                Attachment = p_objAttachment;
            }

            internal Attachment Attachment { get; private set; }

            public override string ToString()
            {
                string strName = Attachment.Attachment_ID == null ? null : Attachment.Attachment_ID.m_strAttachmentID;
                return (string.IsNullOrEmpty(strName) ? "(no name)" : strName)
                    + (Attachment.AsArray == null ? string.Empty : " (" + Attachment.AsArray.Length + " bytes)");
            }
        }
    }
}
