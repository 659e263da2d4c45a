/*
 * Data access for ReceptionDetailWebService records through GenericDAL, searched with
 * ReceptionDetailFinder; the constructor sets only the select statement id the inherited select
 * operations run.
 */
using System;

using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Clase ReceptionDetailWebServiceDAL
    /// </summary>
    public class ReceptionDetailWebServiceDAL : GenericDAL<ReceptionDetailWebService, System.Int32, ReceptionDetailFinder>
    {
        /// <summary>
        /// ReceptionDetailWebServiceDAL
        /// </summary>
        public ReceptionDetailWebServiceDAL()
            : base()
        {
            selectString = "SelectReceptionDetailWebService";
        }
    }
}
