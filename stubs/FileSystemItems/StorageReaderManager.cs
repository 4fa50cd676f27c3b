// Stand-in for the maker's shared library TORTEZA.StorageReaderManager: creates the reader class
// named in XML/StorageReader.xml from the assembly named there.
using System;
using System.Reflection;
using TORTEZA.FileSystemItems;
using TORTEZA.Storage;

namespace TORTEZA.StorageReaderManager
{
    public class StorageReaderParams
    {
        public string DllPath { get; set; }
        public string FactoryClassName { get; set; }
        /// <summary>Arguments of the reader's constructor.</summary>
        public object[] Parameters { get; set; }
        public ScanType ScanType { get; set; }
        public StorageParams StorageParams { get; set; }
    }

    public class StorageReaderManager
    {
        public IStorageReader GetStorageReader(StorageReaderParams p_objReaderParams)
        {
            Assembly objAssembly = Assembly.LoadFrom(p_objReaderParams.DllPath);
            Type objType = objAssembly.GetType(p_objReaderParams.FactoryClassName, true);
            return (IStorageReader)Activator.CreateInstance(objType, p_objReaderParams.Parameters);
        }
    }
}
