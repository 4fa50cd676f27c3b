/*
 * Holds the header texts for the columns of a file table: name, created, modified, last access,
 * size and path.
 */
using System;

namespace TORTEZA.FileSystemUIComponent
{
    class FileTabCols
    {
        public String NAME;
        public String CREATED;
        public String MODIFIED;
        public String LASTACCESS;
        public String SIZE;
        public String PATH;

        /// <summary>
        /// The fields are public and writable, so a caller may replace any header after this
        /// constructor sets its default text.
        /// </summary>
        public FileTabCols()
        {
            NAME = Common.Message.HELPER_FILE_TAB_COL_NAME;
            CREATED = Common.Message.HELPER_FILE_TAB_COL_CREATED_DATE;
            MODIFIED = Common.Message.HELPER_FILE_TAB_COL_MODIFIED_DATE;
            LASTACCESS = Common.Message.HELPER_FILE_TAB_COL_LASTACCESSES;
            SIZE = Common.Message.HELPER_FILE_TAB_COL_SIZE;
            PATH = Common.Message.HELPER_FILE_TAB_COL_FILE_PATH;
        }
    }
}
