using System;
using System.IO;

namespace BattleModule
{
    /// <summary>
    /// The block of the battle configuration: all records packed one after another. The index
    /// (BattleDataManager) says where each record starts and how long it is; this reads those
    /// bytes, from memory or from the unpacked file on disk.
    /// </summary>
    public class FileReadManager
    {
        private byte[] mBytes = null;
        private string mFilePath = null;

        /// <summary>
        /// Uses the block held in memory. False for an empty block.
        /// </summary>
        public bool Load(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
            {
                return false;
            }
            mBytes = bytes;
            mFilePath = null;
            return true;
        }

        /// <summary>
        /// Reads records from the file at path from now on. False when the file is missing or
        /// empty.
        /// </summary>
        public bool Load(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path) || new FileInfo(path).Length == 0)
            {
                return false;
            }
            mFilePath = path;
            mBytes = null;
            return true;
        }

        /// <summary>
        /// Copies size bytes from offset into data (a new array). False when nothing is loaded or
        /// the range lies outside the block.
        /// </summary>
        public bool ReadData(int offset, int size, ref byte[] data)
        {
            if (offset < 0 || size < 0)
            {
                return false;
            }
            if (mBytes != null)
            {
                if ((long)offset + size > mBytes.Length)
                {
                    return false;
                }
                data = new byte[size];
                Array.Copy(mBytes, offset, data, 0, size);
                return true;
            }
            if (mFilePath == null)
            {
                return false;
            }
            try
            {
                using (FileStream stream = new FileStream(mFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    if ((long)offset + size > stream.Length)
                    {
                        return false;
                    }
                    byte[] buffer = new byte[size];
                    stream.Seek(offset, SeekOrigin.Begin);
                    int read = 0;
                    while (read < size)
                    {
                        int n = stream.Read(buffer, read, size - read);
                        if (n <= 0)
                        {
                            return false;
                        }
                        read += n;
                    }
                    data = buffer;
                    return true;
                }
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
