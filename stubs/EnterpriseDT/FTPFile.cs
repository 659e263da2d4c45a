// EnterpriseDT (edtFTPnet): a plain stand-in written from what SupplyTrack (013) calls: the directory entry an FTP
// listing returns. It holds what it is given and contacts no server.
using System;

namespace EnterpriseDT.Net.Ftp
{
    public class FTPFile
    {
        public FTPFile(string name, DateTime lastModified) { Name = name; LastModified = lastModified; }
        public string Name { get; private set; }
        public DateTime LastModified { get; private set; }
    }
}

namespace EnterpriseDT.Util.Debug { internal class NamespaceMarker { } }
