/*
 * Configures GenericDAL for ExternalAPI by setting only its two select statement ids.
 */
using System;
using System.Data.SqlClient;
using SupplyTrack.Objects;
using Microsoft.ApplicationBlocks.Data;

namespace SupplyTrack.DAL
{
    public class ExternalAPIDAL:GenericDAL<ExternalAPI, Int32, ExternalAPI>
    {
        #region constructor
        /// <summary>
        /// Constructor of the ExternalAPIDAL class
        /// </summary>
        public ExternalAPIDAL()
            : base()
        {
            // Statement ids for the list select and the single-object select.
            selectString = "SelectExternalAPI";
            this.selectObjectString = "SelectObjectExternalAPI";
        }
        #endregion

    }
}
