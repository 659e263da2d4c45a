/*
 * Reads and writes BinaryFile records through iBATIS.NET mapped statements. UpdateDownloadDataByID
 * uses the inherited mapper field, which it creates from Mapper.Instance() on first use. The GUID
 * update, the GUID select, the delete and the insert each build a fresh mapper from
 * SqlMap_BinaryFile.config on every call, using a DomSqlMapBuilder that watches that file. Both
 * update methods wrap any failure in a new Exception whose message is "Error " followed by the
 * original message.
 */
using System;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using IBatisNet.Common.Utilities;
using IBatisNet.DataMapper.Configuration;

namespace SupplyTrack.DAL
{
    public class BinaryFileDAL : GenericDAL<BinaryFile, int, BinaryFileFinder>
    {
        public BinaryFileDAL()
            : base()
        {
            // Points the inherited select-one and insert statement ids at this entity's mapped
            // statements.
            selectObjectString = "SelectObjectBinaryFile";
            insertString = "InsertObjectBinaryFile";
        }

        public void UpdateDownloadDataByID(int idBinaryFile)
        {
            try
            {
                if (mapper == null)
                    mapper = Mapper.Instance();

                // The bare id is the whole statement parameter, so the statement binds it
                // directly.
                mapper.Update("UpdateDownloadDataByID", idBinaryFile);
            }
            catch (Exception ex)
            {
                throw new Exception("Error " + ex.Message);
            }

        }


        public void UpdateDownloadDataByGUID(BinaryFile binaryFile)
        {
            try
            {
                // ConfigureAndWatch calls this handler when the watched file changes, and here the
                // handler is Mapper.Configure.
                ConfigureHandler handler = new ConfigureHandler(Mapper.Configure);
                DomSqlMapBuilder build = new DomSqlMapBuilder();
             

                ISqlMapper m = build.ConfigureAndWatch
                         ("SqlMap_BinaryFile.config", handler);


                m.Update("UpdateDownloadDataByGUID", binaryFile);
            }
            catch (Exception ex)
            {
                throw new Exception("Error " + ex.Message);
            }

        }

        public BinaryFile SelectBinaryFileByGUID(BinaryFile Finder)
        {
            ConfigureHandler handler = new ConfigureHandler(Mapper.Configure);
            DomSqlMapBuilder build = new DomSqlMapBuilder();
             ISqlMapper m = build.ConfigureAndWatch ("SqlMap_BinaryFile.config", handler);
            return (BinaryFile)m.QueryForObject("SelectBinaryFileByGUID", Finder);

            
        }


        public void DeleteBinaryFile(BinaryFile obj)
        {
            ConfigureHandler handler = new ConfigureHandler(Mapper.Configure);
            DomSqlMapBuilder build = new DomSqlMapBuilder();
            
            ISqlMapper m = build.ConfigureAndWatch("SqlMap_BinaryFile.config", handler);

            m.Delete("DeleteBinaryFile", obj);
        }


        public string GetCompression(int idBinaryFile)
        {

            return String.Empty;
        }


        public void InsertObjectBinaryFile(BinaryFile obj)
        {
            ConfigureHandler handler = new ConfigureHandler(Mapper.Configure);
            DomSqlMapBuilder build = new DomSqlMapBuilder();

            ISqlMapper m = build.ConfigureAndWatch("SqlMap_BinaryFile.config", handler);
           
            // The value returned by Insert is discarded, so callers get no generated key back from
            // this method.
            m.Insert("InsertObjectBinaryFile", obj);
        }
    }
}
