// Written for the build: business logic of BinaryFile over BinaryFileDAL, with the members its callers use. A file is
// kept by its GUID, its content in FileData (bytes); UploadFile stores one and returns its GUID, the Download methods
// read it back by GUID into a MemoryStream.
using System;
using System.IO;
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
            Dal.InsertObjectBinaryFile(new BinaryFile()
            {
                FileGUID = guid.ToString(),
                FileName = fileName,
                FileType = fileType,
                FileLength = data.Length,
                FileData = data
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

        /// <summary>Reads the file of binaryFile.FileGUID: binaryFile gets the stored record, content its data.</summary>
        public void DownloadFileData(ref BinaryFile binaryFile, ref MemoryStream content)
        {
            binaryFile = SelectBinaryFileByGUID(binaryFile);
            content = binaryFile == null || binaryFile.FileData == null
                ? new MemoryStream()
                : new MemoryStream(binaryFile.FileData);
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
