namespace TORTEZA.FileSystemUIComponent
{
    /// <summary>
    /// This class will add some object like tag property, 
    /// Which is some time useful when we want to read the on demand property of object.
    /// </summary>
    internal class TagProperies
    {
        /// <summary>
        /// Holds any value the caller attaches; it is not typed or checked here.
        /// </summary>
        internal object objTag;

        public TagProperies()
        {
        }
    }
}
