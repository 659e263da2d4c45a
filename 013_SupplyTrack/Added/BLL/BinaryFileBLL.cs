// Written for the build: business logic of BinaryFile over BinaryFileDAL, with the members its callers use. A file is
// kept by its GUID, its content in FileData zipped as one entry named by FileName (as Pag_AttachFile's Descomprimir,
// Pag_DocumentManager and RecordKeepingTransferenceBLL read it back); UploadFile stores one and returns its GUID, the
// Download methods read it back by GUID and hand the entry unzipped in a MemoryStream.
using System;
using System.IO;
using Ionic.Zip;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class BinaryFileBLL : GenericBLL<BinaryFile, BinaryFileDAL, int, BinaryFileFinder>
    {
        public BinaryFileBLL(LoginInfo li) : base(li) { }

        private BinaryFileDAL Dal { get { return new BinaryFileDAL() { Map = mapper }; } }

        public Guid UploadFile(byte[] data, string fileName, string fileType)
        {
            Guid guid = Guid.NewGuid();
            MemoryStream zipped = new MemoryStream();
            using (ZipFile zip = new ZipFile(System.Text.Encoding.UTF8))
            {
                zip.AddEntry(fileName, data);
                zip.Save(zipped);
            }
            Dal.InsertObjectBinaryFile(new BinaryFile()
            {
                FileGUID = guid.ToString(),
                FileName = fileName,
                FileType = fileType,
                FileLength = data.Length,
                FileData = zipped.ToArray()
            });
            return guid;
        }

        public Guid UploadFile(Stream data, string fileName, string fileType)
        {
            MemoryStream memory = data as MemoryStream;
            if (memory == null)
            {
                memory = new MemoryStream();
                data.CopyTo(memory);
            }
            return UploadFile(memory.ToArray(), fileName, fileType);
        }

        public BinaryFile SelectBinaryFileByGUID(BinaryFile finder)
        {
            return Dal.SelectBinaryFileByGUID(finder);
        }

        public void DeleteBinaryFile(BinaryFile obj)
        {
            Dal.DeleteBinaryFile(obj);
        }

        /// <summary>Reads the file of binaryFile.FileGUID: binaryFile gets the stored record, content its data unzipped.</summary>
        public void DownloadFileData(ref BinaryFile binaryFile, ref MemoryStream content)
        {
            binaryFile = SelectBinaryFileByGUID(binaryFile);
            content = new MemoryStream();
            if (binaryFile == null || binaryFile.FileData == null)
                return;
            using (ZipFile zip = ZipFile.Read(new MemoryStream(binaryFile.FileData)))
            {
                ZipEntry entry = zip[binaryFile.FileName];
                foreach (ZipEntry e in zip)
                    if (entry == null) entry = e;
                if (entry != null)
                    entry.Extract(content);
            }
            content.Position = 0;
        }

        public void DownloadData(ref BinaryFile binaryFile, ref MemoryStream content)
        {
            DownloadFileData(ref binaryFile, ref content);
        }

        public void DownloadData(BinaryFile binaryFile, ref MemoryStream content)
        {
            DownloadFileData(ref binaryFile, ref content);
        }
    }
}
