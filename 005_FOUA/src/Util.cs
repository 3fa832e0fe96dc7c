using System;
using System.IO;

namespace FOUA
{
    public static class Util
    {
        /// <summary>
        /// Cuts the value to two decimals, e.g. 5.678 becomes 5.67.
        /// </summary>
        public static float Truncate(float value)
        {
            return (float)(Math.Truncate((double)value * 100) / 100);
        }

        /// <summary>
        /// Bytes of all the files under dir; folders that can't be read count 0.
        /// </summary>
        public static long GetDirectorySize(string dir)
        {
            long size = 0;
            try
            {
                DirectoryInfo info = new DirectoryInfo(dir);
                foreach (FileInfo file in info.GetFiles())
                    size += file.Length;
                foreach (DirectoryInfo child in info.GetDirectories())
                    size += GetDirectorySize(child.FullName);
            }
            catch { }
            return size;
        }
    }
}
