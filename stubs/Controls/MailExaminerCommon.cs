// Stand-in for the maker's shared tree-node library (TORTEZA.MailExaminerCommon): the tags that tree nodes
// of the maker's mail programs carry. Plain data.
using SysFramework;

namespace TORTEZA.MailExaminerCommon
{
    /// <summary>Kind of tree node; 0 (unnamed) means none was given.</summary>
    public enum NodeType
    {
        FOLDER = 1
    }

    public enum ReadFilesMode
    {
        OPEN_MODE,
        ADD_MODE
    }

    /// <summary>What a tree node stands for.</summary>
    public class NodeInfo
    {
        /// <summary>The node's process data (a ProcessAdapter).</summary>
        public object cTag { get; set; }
        public string PartitionID { get; set; }
        public bool IsExplore { get; set; }
        public EnumFileType EnumFileType { get; set; }
        public string FileId { get; set; }
        public string ContainerID { get; set; }
        public NodeType Nodetype { get; set; }
        public bool IsCntUpdated { get; set; }
    }

    public class ProcessAdapter
    {
        public InputTagAdapter cInTag { get; set; }
    }

    /// <summary>How an input was opened.</summary>
    public class InputTagAdapter
    {
        public bool blnCmdMode { get; set; }
        public bool blnPidxReset { get; set; }
        public bool blnResetDB { get; set; }
        public bool IsRecoverDeleted { get; set; }
        public string strExtractMsgClassJSONFilePath { get; set; }
        public string VSCParentID { get; set; }
        public string PMAParentID { get; set; }
        public string MMLParentID { get; set; }
    }

    /// <summary>The input tag of a disk input.</summary>
    public class DiskInputTag : InputTagAdapter
    {
    }

    /// <summary>Named by an alias only; the program uses no member of it.</summary>
    public class ViewGridNodeAdapter
    {
    }
}
