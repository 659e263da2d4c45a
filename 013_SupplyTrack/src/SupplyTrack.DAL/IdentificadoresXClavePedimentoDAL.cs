/*
 * Runs two named iBATIS.NET mapped statements against IdentificadoresXClavePedimento rows, passing
 * the whole object as the statement parameter. Each method first gets the shared SqlMapper from
 * Mapper.Instance() when the inherited mapper field is still null.
 */
using SupplyTrack.Objects;
using IBatisNet.Common;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class IdentificadoresXClavePedimentoDAL : GenericDAL<IdentificadoresXClavePedimento, int, IdentificadoresXClavePedimento>
    {
        #region Constructor - Finalizador

        public IdentificadoresXClavePedimentoDAL()
            : base()
        {
        }
        #endregion

        #region Updates
        public void UpdateComplementosIdentificadoresXClavePedimento(IdentificadoresXClavePedimento obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // The SQL map reads whatever properties of obj it needs. The affected-row count is
            // discarded, so an update that touches no rows raises no error.
            mapper.Update("UpdateComplementosIdentificadoresXClavePedimento", obj);
        }        
        #endregion

        #region Deletes
        /// <summary>
        /// Elimina la relación de un complemento con la clave de pedimento
        /// </summary>
        /// <param name="obj"></param>
        public void DeleteIdentificadoresXClavePedimento(IdentificadoresXClavePedimento obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // The mapped statement "DeleteIdentificadoresXClavePedimento" is executed through the
            // mapper's Update call, and its row count is discarded.
            mapper.Update("DeleteIdentificadoresXClavePedimento", obj);
        }
        #endregion
	
    }
}
