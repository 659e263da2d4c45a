// Written for the build: no first-commit file holds FTPClass; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FTPClass
    {
        public void DeleteFile(object p0) { throw new NotImplementedException(); }
        public System.IO.Stream DownloadFile(string p0) { throw new NotImplementedException(); }
        public IList<string> ListDirectoryFiles(string p0) { throw new NotImplementedException(); }
        public EnterpriseDT.Net.Ftp.FTPFile[] ListDirectoryFilesDetailed(string p0) { throw new NotImplementedException(); }
        public void UploadFile(System.IO.MemoryStream p0, string p1) { throw new NotImplementedException(); }
    }
}
