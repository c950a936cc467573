using ICSharpCode.SharpZipLib.Zip;

/// <summary>
/// Zip helpers; UnzipCallback is told about each entry before and after it is unpacked and about
/// the end of the whole unzip.
/// </summary>
public class ZipTools
{
    public abstract class UnzipCallback
    {
        public bool IsFinished { get; private set; }
        public bool Result { get; private set; }

        /// <summary>
        /// Return false to skip the entry.
        /// </summary>
        public virtual bool OnPreUnzip(ZipEntry _entry)
        {
            return true;
        }

        public virtual void OnPostUnzip(ZipEntry _entry)
        {
        }

        public virtual void OnFinished(bool _result)
        {
            IsFinished = true;
            Result = _result;
        }
    }
}
