/*
 * Queries RfcConsultaCOVE lists through the mapper. The class is typed on FIEL and FIELFinder, so
 * its inherited GenericDAL operations deal with FIEL, not with the type these methods return.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Validators;
using SupplyTrack.Exceptions;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Tools;

namespace SupplyTrack.DAL
{
    public class RfcConsultaCOVEDAL : GenericDAL<FIEL, int, FIELFinder>
    {
        public RfcConsultaCOVEDAL()
            : base()
        {

        }
        /// <summary>
        /// Filters by identidad alone.
        /// </summary>
        public IList<RfcConsultaCOVE> SelectRfcConsultaCOVE(int identidad)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<RfcConsultaCOVE>("SelectRfcConsultaCOVE", identidad);
        }

        /// <summary>
        /// Passes the whole object as the parameter and returns a list, although the statement name
        /// speaks of an object.
        /// </summary>
        public IList<RfcConsultaCOVE> SelectObjectRfcConsultaCOVEbyIdEntidadIdCompany(RfcConsultaCOVE objRfcConsultaCOVE)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<RfcConsultaCOVE>("SelectObjectRfcConsultaCOVEbyIdEntidadIdCompany", objRfcConsultaCOVE);
        }
    }
}
