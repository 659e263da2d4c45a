#region Usings
using System.Collections.Generic;
using System.Data.SqlClient;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using IBatisNet.Common.Exceptions;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.SqlMap;
#endregion
namespace SupplyTrack.DAL
{
    /// <summary>
    /// Clase
    /// </summary>
    public class StorageWMSDAL : GenericDAL<StorageWMS, int, StorageWMSFinder>
    {
        /// <summary>
        /// Constructor por default
        /// </summary>
        public StorageWMSDAL()
        {
            selectString = "SelectStorageWMS";
            selectObjectString = "SelectObjectStorageWMS";
            insertString = "InsertObjectStorageWMS";
            updateString = "UpdateObjectStorageWMS";
            physicalDeleteString = "PhysicalDeleteStorageWMS";            
        }

        //*****************************************************************
        /// <summary>
        /// Metodo para obtener un objeto filtrado por medio de IdReceptionDetail
        /// </summary>
        /// <param name="param">Objeto con datos de filtro</param>
        /// <returns>Objeto StorageWMS</returns>
        public StorageWMS SelectStorageWMSXReceptionDetail(StorageWMSFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<StorageWMS>("SelectStorageWMSXReceptionDetail", param);
        }

        //*****************************************************************
        /// <summary>
        /// SelectStorageWMSXBLPackage
        /// </summary>
        /// <param name="param">Objeto con datos de filtro</param>
        /// <returns>Objeto StorageWMS</returns>
        public StorageWMS SelectStorageWMSXBLPackage(StorageWMSFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<StorageWMS>("SelectStorageWMSXBLPackage", param);
        }

        //*****************************************************************
        /// <summary>
        /// SelectStorageWMSXStorageWMSP
        /// </summary>
        /// <param name="param">Objeto con datos de filtro</param>
        /// <returns>Lista de objetos StorageWMS</returns>
        public IList<StorageWMS> SelectStorageWMSXStorageWMSP(StorageWMSFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<StorageWMS>("SelectStorageWMSXStorageWMSP", param);
        }
        //*****************************************************************
        /// <summary>
        /// SelectLstStorageWMSXReceptionDetail
        /// </summary>
        /// <param name="param">Objeto con datos de filtro</param>
        /// <returns>Lista de objetos StorageWMS</returns>
        public IList<StorageWMS> SelectLstStorageWMSXReceptionDetail(StorageWMSFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<StorageWMS>("SelectStorageWMSXReceptionDetail", param);
        }
    }
}
