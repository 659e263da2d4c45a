/*
 * Configures the list and object select names for the generic base and adds a lookup by id and
 * culture, plus a separate status query.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class StatusInvoiceERPDAL : GenericDAL<StatusInvoiceERP, int, StatusInvoiceERP>
    {

        public StatusInvoiceERPDAL() 
		{
		    selectString       = "StatusInvoiceERPResult";
		    selectObjectString = "StatusInvoiceERPObjectResult";
		}
        public StatusInvoiceERP Select(int id, string Culture)
		{
			StatusInvoiceERP objFind = new StatusInvoiceERP();
            objFind.IdStatusInvoicesERP = id;
            objFind.Culture = Culture;
            // Takes the first row of the inherited list Select; if nothing matches, indexing [0]
            // throws instead of returning null.
            return Select(objFind)[0];
		}
        
        #region Select
        public IList<StatusInvoiceERP> SelectStatus(StatusInvoiceERP objStatus)
        {
            string queryName = string.Empty;

            if (mapper == null)
                mapper = Mapper.Instance();

            // Uses a fixed statement name that is independent of selectString.
            queryName = "SelectStatusInvoiceERP";

            return mapper.QueryForList<StatusInvoiceERP>(queryName, objStatus);            
        }
        #endregion
    }
}
