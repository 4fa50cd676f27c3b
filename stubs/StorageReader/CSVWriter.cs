// Stand-in for the maker's report writer PrinoVex.Storage.IO.CSVWriter: writes the export reports
// (failed items, long paths) as plain comma-separated rows, one AddRow per line.
using System;
using System.IO;
using System.Text;

namespace PrinoVex.Storage.IO
{
    /// <summary>
    /// Writes a CSV file without a header row. Every row is appended and flushed as it is added, so
    /// the file can be opened while an export is still running and holds every row added so far.
    /// </summary>
    public class CSVWriter
    {
        private readonly string m_strFilePath;
        private readonly object m_objLock = new object();
        private static readonly Encoding m_objEncoding = new UTF8Encoding(false);

        /// <summary>
        /// Creates the file, or empties it when it exists. A missing folder is created.
        /// </summary>
        /// <param name="p_strFilePath">Path of the CSV file.</param>
        public CSVWriter(string p_strFilePath)
        {
            if (string.IsNullOrEmpty(p_strFilePath))
                throw new ArgumentException("A file path is needed.", "p_strFilePath");

            m_strFilePath = Path.GetFullPath(p_strFilePath);

            string strFolder = Path.GetDirectoryName(m_strFilePath);
            if (!string.IsNullOrEmpty(strFolder) && !Directory.Exists(strFolder))
                Directory.CreateDirectory(strFolder);

            File.WriteAllText(m_strFilePath, string.Empty, m_objEncoding);
        }

        /// <summary>
        /// Appends one row of three values. Values holding a comma, a quote, a line break or
        /// surrounding spaces are quoted, with inner quotes doubled; null is written as an empty value.
        /// </summary>
        public void AddRow(string p_strValue1, string p_strValue2, string p_strValue3)
        {
            string strLine = Quote(p_strValue1) + "," + Quote(p_strValue2) + "," + Quote(p_strValue3) + "\r\n";

            lock (m_objLock)
            {
                using (FileStream objStream = new FileStream(m_strFilePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                {
                    byte[] btArrLine = m_objEncoding.GetBytes(strLine);
                    objStream.Write(btArrLine, 0, btArrLine.Length);
                    objStream.Flush(true);
                }
            }
        }

        private static string Quote(string p_strValue)
        {
            if (string.IsNullOrEmpty(p_strValue))
                return string.Empty;

            bool blNeedsQuotes = p_strValue.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0
                                 || char.IsWhiteSpace(p_strValue[0])
                                 || char.IsWhiteSpace(p_strValue[p_strValue.Length - 1]);

            if (!blNeedsQuotes)
                return p_strValue;

            return "\"" + p_strValue.Replace("\"", "\"\"") + "\"";
        }
    }
}
