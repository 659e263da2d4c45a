/*
 * Inserts and deletes FIELXUserRFCConsult rows through named mapper statements on the inherited,
 * lazily created mapper.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Validators;
using SupplyTrack.Exceptions;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Tools;

namespace SupplyTrack.DAL
{
    public class FIELXUserRFCConsultDAL : GenericDAL<FIELXUserRFCConsult, int, FIELXUserRFCConsult>
    {
        #region "Constructores | Destructores"
        public FIELXUserRFCConsultDAL()
            : base()
        {
        }
        #endregion

        #region "Implementación"

        public int InsertFIELXUserRFCConsult(FIELXUserRFCConsult obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The cast unboxes whatever mapper.Insert returns. A null result throws
            // NullReferenceException, and a boxed non-int such as a long throws
            // InvalidCastException.
            int retorno = (int)mapper.Insert("InsertFIELXUserRFCConsult", obj);
            return retorno;
        }


        public void DeleteFIELXUserRFCConsultByID(int id)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Deletes by the integer id alone.
            mapper.Delete("DeleteFIELXUserRFCConsultByID", id);
        }

        #endregion
    }
}
