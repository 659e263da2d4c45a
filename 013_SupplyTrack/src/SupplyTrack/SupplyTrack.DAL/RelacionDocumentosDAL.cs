using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace SupplyTrack.DAL
{
    public class RelacionDocumentosDAL : GenericDAL<RelacionDocumentos, int, RelacionDocumentos>
    {
        public IList<RelacionDocumentos> SelectReportDocument(FinderRelacionDocumentos objFinderRelacionDocumentos)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<RelacionDocumentos>("SelectReportDocument", objFinderRelacionDocumentos);
        }

        /// <summary>
        /// Gets the id container by id prepedimento, from COVEInfo
        /// </summary>
        /// <param name="idPrepedimento">Id Prepedimento</param>
        /// <returns>Object list with ids containers</returns>
        public IList<RelacionDocumentos> SelectIdContainersByIdPerepedimento(int idPrepedimento)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<RelacionDocumentos>("SelectIdContainersByIdPerepedimento", idPrepedimento);
        }

        /// <summary>
        /// Get CAAT from carrier (by id) in table Carrier CAAT
        /// </summary>
        /// <param name="idCarrier">Id of the carrier</param>
        public string GetCAATByCarrier(int idCarrier)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<string>("GetCAATByCarrier", idCarrier);
        }
    }
}
