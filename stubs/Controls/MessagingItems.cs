// Stand-in for the maker's shared messaging item library (TORTEZA.SysMessagingItems): the document and mail
// items the preview window shows.
using System;
using System.Collections.Generic;

namespace TORTEZA.SysMessagingItems
{
    public class AttachmentID
    {
        public string m_strAttachmentID;
    }

    public class Attachment
    {
        public AttachmentID Attachment_ID { get; set; }

        /// <summary>The attachment's bytes (null when it has none).</summary>
        public byte[] AsArray { get; }
    }

    public class Mail
    {
        public List<Attachment> Attachments { get; set; }
    }

    /// <summary>Identifies a document by reader, partition, folder node and file node.</summary>
    public class DocumentID
    {
        private readonly string m_strText;

        public DocumentID(string p_strReaderID, string p_strPartitionIdOrOffset, string p_strFolderNodeNumber, string p_strFileNodeNumber)
        {
            m_strText = p_strReaderID + "/" + p_strPartitionIdOrOffset + "/" + p_strFolderNodeNumber + "/" + p_strFileNodeNumber;
        }

        public override string ToString()
        {
            return m_strText;
        }
    }

    public class MetaDataProperties
    {
        public string FileName { get; set; }
        public long Size { get; set; }
        public DateTime LastModifiedDate { get; set; }
        public DateTime LastAccessTimeDate { get; set; }
        public DateTime CreationDate { get; set; }
        public string Extension { get; set; }
        public bool IsReadOnly { get; set; }
        public bool IsHidden { get; set; }
        public bool IsArchive { get; set; }
    }

    public class DocumentItem
    {
        public DocumentID Doc_ID { get; set; }
        public MetaDataProperties MetaData { get; set; }
        public string FileName { get; set; }
        /// <summary>The document's file on this machine (the copy the preview reads).</summary>
        public string FilePath { get; set; }
        /// <summary>Where the file came from; read when FilePath is empty.</summary>
        public string SourceFilePath { get; set; }
        public bool IsDeleted { get; set; }
        public long FileSize { get; set; }
    }
}
