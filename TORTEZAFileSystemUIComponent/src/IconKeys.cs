namespace TORTEZA.FileSystemUIComponent
{
    /// <summary>
    /// Keys of the icons in the tree views' image lists.
    /// </summary>
    public static class IconKeys
    {
        public static string FolderIcon = "Folder";
        public static string PartitionIcon = "Partition";
        public static string FileNodeIcon = "FileNode";
    }
}
