using System.Collections;
using System.Collections.Generic;
using TORTEZA.FileSystemItems;

namespace TORTEZA.FileSystemUIComponent
{
    /// <summary>
    /// What an export saves and where: the destination folder and the selected files and folders.
    /// </summary>
    public class ExportParams
    {
        public string strDestPath;
        public List<KeyValuePair<FileID, string>> listFileIdsAndPath;
        public List<KeyValuePair<FolderID, string>> listFolderIdsAndPath;
        public List<string> listFolderPath;
        public ArrayList arrListFileIds;
        public ArrayList arrListFoldrIds;
    }

    /// <summary>
    /// Shows the file being exported and its destination.
    /// </summary>
    internal delegate void UpdateExpPrg(SysFile p_objFile, string p_strDestPath);

    /// <summary>
    /// Shows the percentage of the file being exported.
    /// </summary>
    internal delegate void UpdateExpPer(int p_intPercent);
}
