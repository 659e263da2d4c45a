// Written for the build: no first-commit file holds FTPClass; its members are the ones its callers use.
// A client of one FTP/FTPS/SFTP folder: FTP and FTPS through FtpWebRequest, SFTP through SSH.NET.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using EnterpriseDT.Net.Ftp;
using Renci.SshNet;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Reads, writes, lists and deletes files in one remote folder over FTP, FTPS or SFTP, the
    /// protocol being fixed at construction. Each public call branches on the protocol. SFTP calls
    /// open a new SSH.NET client, connect, do one operation and dispose it, while FTP and FTPS
    /// calls build one FtpWebRequest per operation. Both paths resolve names against BaseUri: the
    /// url with a default scheme, the given port and a trailing slash. No connection outlives a
    /// call; the only shared state is the readonly settings.
    /// </summary>
    [Serializable]
    public class FTPClass
    {
        private readonly string url;
        private readonly int port;
        private readonly string user;
        private readonly string password;
        private readonly ProtocoloToUse protocol;

        /// <summary>
        /// Port 0 means no override, so BaseUri keeps the url's own port or its scheme's default.
        /// </summary>
        public FTPClass(string url, string user, string password, ProtocoloToUse protocol) : this(url, 0, user, password, protocol) { }

        public FTPClass(string url, int port, string user, string password, ProtocoloToUse protocol)
        {
            // A null url is stored as empty, so the Contains call in BaseUri is never made on
            // null.
            this.url = url ?? string.Empty;
            this.port = port;
            this.user = user;
            this.password = password;
            this.protocol = protocol;
        }

        private bool IsSftp { get { return protocol == ProtocoloToUse.SFTP; } }

        // the host (and the folder after it) of url, with or without its scheme
        private Uri BaseUri
        {
            get
            {
                string u = url.Contains("://") ? url : (IsSftp ? "sftp://" : "ftp://") + url;
                UriBuilder b = new UriBuilder(u);
                // Only a positive port replaces the url's port.
                if (port > 0) b.Port = port;
                if (!b.Path.EndsWith("/")) b.Path += "/";
                return b.Uri;
            }
        }

        private SftpClient OpenSftp()
        {
            Uri b = BaseUri;
            SftpClient client = new SftpClient(b.Host, b.Port > 0 ? b.Port : 22, user, password);
            client.Connect();
            return client;
        }

        private string SftpPath(string name)
        {
            string path = BaseUri.AbsolutePath + (name ?? string.Empty).TrimStart('/');
            return path.Length > 1 ? path.TrimEnd('/') : path;
        }

        private FtpWebRequest Request(string name, string method)
        {
            // The scheme is forced to ftp so WebRequest.Create yields an FtpWebRequest and the
            // cast holds even for a url written with another scheme.
            UriBuilder b = new UriBuilder(BaseUri) { Scheme = "ftp" };
            if (port > 0) b.Port = port;
            // Leading slashes are removed so the name stays relative to the folder rather than
            // restarting at the host root.
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(b.Uri, (name ?? string.Empty).TrimStart('/')));
            request.Method = method;
            request.Credentials = new NetworkCredential(user, password);
            // FTPS is the same FTP request with TLS on; plain FTP leaves it off.
            request.EnableSsl = protocol == ProtocoloToUse.FTPS;
            return request;
        }

        /// <summary>
        /// fileName goes through Convert.ToString, so null becomes empty and the path resolves to
        /// the folder itself. A failed delete surfaces as an exception from GetResponse, and a
        /// successful response is closed at once.
        /// </summary>
        public void DeleteFile(object fileName)
        {
            if (IsSftp)
                using (SftpClient client = OpenSftp()) client.DeleteFile(SftpPath(Convert.ToString(fileName)));
            else
                Request(Convert.ToString(fileName), WebRequestMethods.Ftp.DeleteFile).GetResponse().Close();
        }

        public Stream DownloadFile(string fileName)
        {
            // The whole file is buffered in memory, and the returned stream belongs to the caller,
            // who disposes it.
            MemoryStream result = new MemoryStream();
            if (IsSftp)
                using (SftpClient client = OpenSftp()) client.DownloadFile(SftpPath(fileName), result);
            else
                using (WebResponse response = Request(fileName, WebRequestMethods.Ftp.DownloadFile).GetResponse())
                using (Stream stream = response.GetResponseStream()) stream.CopyTo(result);
            // Rewinding is needed because copying left the position at the end, and a caller
            // reading at once would otherwise get nothing.
            result.Position = 0;
            return result;
        }

        /// <summary>
        /// Names come from the detailed listing, so over FTP this still costs one timestamp request
        /// per entry.
        /// </summary>
        public IList<string> ListDirectoryFiles(string directory)
        {
            List<string> names = new List<string>();
            foreach (FTPFile file in ListDirectoryFilesDetailed(directory))
                names.Add(file.Name);
            return names;
        }

        public FTPFile[] ListDirectoryFilesDetailed(string directory)
        {
            List<FTPFile> files = new List<FTPFile>();
            if (IsSftp)
            {
                // The SFTP listing skips directories and takes each file's time from the listing
                // itself.
                using (SftpClient client = OpenSftp())
                    foreach (var entry in client.ListDirectory(SftpPath(directory)))
                        if (!entry.IsDirectory) files.Add(new FTPFile(entry.Name, entry.LastWriteTime));
                return files.ToArray();
            }
            // A slash is appended so the request names the folder and so dir + file.Name below
            // forms each entry's path; null or empty stays as is and lists the base folder.
            string dir = string.IsNullOrEmpty(directory) || directory.EndsWith("/") ? directory : directory + "/";
            using (WebResponse response = Request(dir, WebRequestMethods.Ftp.ListDirectory).GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                string line;
                // Each line of the name list is trimmed, blank lines are skipped, and
                // Path.GetFileName keeps the last path part. Entries start with DateTime.MinValue,
                // and this branch takes whatever names the server lists, folders included.
                while ((line = reader.ReadLine()) != null)
                    if (line.Trim().Length > 0) files.Add(new FTPFile(Path.GetFileName(line.Trim()), DateTime.MinValue));
            }
            // The loop runs over a copy because entries of files are replaced inside it.
            foreach (FTPFile file in files.ToArray())
            {
                try
                {
                    // One timestamp request per entry; a server that refuses it raises
                    // WebException, which is swallowed so the entry keeps DateTime.MinValue.
                    using (FtpWebResponse r = (FtpWebResponse)Request(dir + file.Name, WebRequestMethods.Ftp.GetDateTimestamp).GetResponse())
                        files[files.IndexOf(file)] = new FTPFile(file.Name, r.LastModified);
                }
                catch (WebException) { }
            }
            return files.ToArray();
        }

        public void UploadFile(MemoryStream content, string fileName)
        {
            // Rewinding lets a stream the caller just wrote upload from its start; content is not
            // disposed here.
            content.Position = 0;
            if (IsSftp)
            {
                // true overwrites an existing remote file of the same name.
                using (SftpClient client = OpenSftp()) client.UploadFile(content, SftpPath(fileName), true);
                return;
            }
            FtpWebRequest request = Request(fileName, WebRequestMethods.Ftp.UploadFile);
            // Data goes through the request stream, and the upload only finishes when GetResponse
            // runs, after the stream is closed.
            using (Stream stream = request.GetRequestStream()) content.CopyTo(stream);
            request.GetResponse().Close();
        }
    }
}
