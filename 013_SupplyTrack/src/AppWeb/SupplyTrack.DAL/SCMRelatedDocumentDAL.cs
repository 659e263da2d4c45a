/*
 * Reads SCMRelatedDocument rows. The constructor names only the generic list select, and one extra
 * query returns just the transport and pedimento documents matching a finder.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;
using System.Collections.Generic;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class SCMRelatedDocumentDAL : GenericDAL<SCMRelatedDocument, int, SCMRelatedDocumentFinder>
    {
        public SCMRelatedDocumentDAL()
        {
            selectString = "SelectSCMRelatedDocument";
        }

        /// <summary>
        /// Seleccionar los documentos de transporte y de pedimento.
        /// </summary>
        /// <param name="sCMRelatedDocumentFinder"></param>
        /// <returns></returns>
        public IList<SCMRelatedDocument> SelectDocTransporteAndPedimento(SCMRelatedDocumentFinder sCMRelatedDocumentFinder)
        {
            // Reuses a mapper already assigned, or else takes IBatisNet's shared default instance,
            // so the query works without prior setup.
            if (mapper == null)
                mapper = Mapper.Instance();

            //Llamando al store procedure.
            return mapper.QueryForList<SCMRelatedDocument>("SelectDocTransporteAndPedimento", sCMRelatedDocumentFinder);
        }
    }
}
