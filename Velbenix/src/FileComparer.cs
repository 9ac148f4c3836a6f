using System.Collections;
using System.IO;

namespace Velbenix
{
    public enum CompareBy
    {
        DateModified
    }

    /// <summary>
    /// Orders file paths; by DateModified the oldest last write time comes first.
    /// </summary>
    public class FileComparer : IComparer
    {
        private CompareBy compareBy;

        public FileComparer(CompareBy compareBy)
        {
            this.compareBy = compareBy;
        }

        public int Compare(object x, object y)
        {
            return File.GetLastWriteTime((string)x).CompareTo(File.GetLastWriteTime((string)y));
        }
    }
}
