/*
 * Reads, updates and deletes InfoLayoutSAAIM3FTP records and DataMassLoading_InfoLayoutSAAIM3FTP
 * rows. Each method runs one named iBATIS.NET mapped statement through the inherited mapper, which
 * is created on first use. The constructor also replaces the inherited single-object select
 * statement id.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using IBatisNet.Common.Exceptions;

namespace SupplyTrack.DAL
{
    public class InfoLayoutSAAIM3FTPDAL : GenericDAL<InfoLayoutSAAIM3FTP, int, InfoLayoutSAAIM3FTP>
    {
        public InfoLayoutSAAIM3FTPDAL()
            :base()
        {
            // This is set after base() has run, so it overrides any value the base constructor
            // gave it. Any inherited method that reads selectObjectString now runs this statement.
            selectObjectString = "SelectObjectInfoLayoutSAAIM3FTP";
        }
        public IList<DataMassLoading_InfoLayoutSAAIM3FTP> SelectDataMassLoadingInfoLayoutSAAIM3FTPByIdProcessingFile(DataMassLoading_InfoLayoutSAAIM3FTP obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<DataMassLoading_InfoLayoutSAAIM3FTP>("SelectDataMassLoadingInfoLayoutSAAIM3FTPByIdProcessingFile", obj);
        }

        /// <summary>
        /// Returns the one row matched by obj, or null when the statement yields no row.
        /// </summary>
        public DataMassLoading_InfoLayoutSAAIM3FTP SelectUnprocessedRecord_InfoLayoutSAAIM3FTP(DataMassLoading_InfoLayoutSAAIM3FTP obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<DataMassLoading_InfoLayoutSAAIM3FTP>("SelectUnprocessedRecord_InfoLayoutSAAIM3FTP", obj);
        }

        public IList<InfoLayoutSAAIM3FTP> SelectRegInfoLayout(InfoLayoutSAAIM3FTP obj) {

            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<InfoLayoutSAAIM3FTP>("SelectRegInfoLayout", obj);
        }

        public void UpdateInfoLayoutSAAIM3FTP(InfoLayoutSAAIM3FTP obj) {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateInfoLayoutSAAIM3FTP", obj);
        }

        public void UpdateDataMassLoading_InfoLayoutSAAIM3FTP(DataMassLoading_InfoLayoutSAAIM3FTP obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateDataMassLoading_InfoLayoutSAAIM3FTP", obj);
        }

        /// <summary>
        /// The delete takes only the row id, while the updates take the whole object.
        /// </summary>
        public void DeleteDataMassLoading_InfoLayoutSAAIM3FTP(int IdDataMassLoading_InfoLayoutSAAIM3FTP)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Delete("DeleteDataMassLoading_InfoLayoutSAAIM3FTP", IdDataMassLoading_InfoLayoutSAAIM3FTP);
        }

    }
}
