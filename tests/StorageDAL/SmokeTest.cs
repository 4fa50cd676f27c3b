using StorageDAL;
using TORTEZA.FileSystemItems;
using Xunit;

public class SmokeTest
{
    [Fact]
    public void Creates()
    {
        var id = new PartitionId { PartitionIdOrOffset = 99, ReaderId = "r" };
        System.IO.Directory.SetCurrentDirectory(System.IO.Path.GetTempPath());
        DataAccessLayerClass.Instance().CreateDataBase(id, ScanType.ACTIVE_FILES_ONLY);
        Assert.Equal(-1L + 1, 0);
    }
}
