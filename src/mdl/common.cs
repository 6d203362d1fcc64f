/*
 * Holds the file details used when building names, and fills the input side from a path.
 */
using System;
using System.IO;

namespace MyReName.mdl
{
    public static class common
    {
        public struct StInFileInfo
        {
            public string ParentDirPath;
            public string FileName;
            public long FileSize;
            public DateTime LastWriteTime;
            public DateTime CreationTime;
            public string Extension;
            public int Index;
        }
        public struct StOutFileInfo
        {
            public string ParentDirPath;
            public string ParentDirName;
            public string FileName;
            public int Index;
        }

        /// <summary>
        /// FileName has no extension, Extension keeps its leading dot as FileInfo returns it, and
        /// ParentDirPath is the folder that contains the file. Index starts at -1, and the serial
        /// number adds it to the start number.
        /// </summary>
        public static void GetFileInfo(string pstrPath, ref StInFileInfo sfi)
        {
            FileInfo fi = new FileInfo(pstrPath);
            sfi.ParentDirPath = new DirectoryInfo(pstrPath).Parent.FullName;
            sfi.FileName = Path.GetFileNameWithoutExtension(pstrPath);
            sfi.FileSize = fi.Length;
            sfi.LastWriteTime = fi.LastWriteTime;
            sfi.CreationTime = fi.CreationTime;
            sfi.Extension = fi.Extension;
            sfi.Index = -1;
        }
    }
}
