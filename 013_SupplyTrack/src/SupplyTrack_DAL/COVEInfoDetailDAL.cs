/*
 * DAL for COVEInfoDetail rows. The constructor sets the names of the statements the GenericDAL
 * base uses for its select, update, insert and physical delete. The one extra method deletes every
 * detail that belongs to a given COVEInfo id.
 */
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class COVEInfoDetailDAL : GenericDAL<COVEInfoDetail, int, COVEInfoDetail>
    {
        #region Constructores

        public COVEInfoDetailDAL()
            : base()
        {
            selectString = "SelectCOVEInfoDetail";
            selectObjectString = "SelectCOVEInfoDetailObject";
            updateString = "UpdateCOVEInfoDetailObject";
            insertString = "InsertCOVEInfoDetail";
            physicalDeleteString = "PhysicalDeleteCOVEInfoDetail";
        }
        #endregion

        #region Public methods


        /// <summary>
        /// Implementacion para eliminar todos los COVEInfoDetail correspondientes a un COVEInfo
        /// </summary>
        /// <param name="IdCOVEInfo">Identificador del COVEInfo</param>
        public void DeleteByIdCOVEInfo(int IdCOVEInfo)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            // Removes all details of the COVEInfo in one statement. An id that has no details
            // simply deletes nothing.
            mapper.Delete("DeleteByIdCOVEInfo", IdCOVEInfo);
        }

        #endregion
    }
}
