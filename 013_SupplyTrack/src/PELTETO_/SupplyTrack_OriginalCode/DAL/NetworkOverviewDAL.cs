/*
 * Maps a numeric document type to one of eight iBATIS.NET statement ids and returns that
 * statement's NetworkOverview list. The constructor fetches Mapper.Instance() into a private
 * field, which subclasses reach through DataMapper. Configure clears that field, and Select
 * fetches the mapper again when it finds the field null, so the two can be called in either order.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using IBatisNet.Common.Utilities;
using System.Transactions;




namespace SupplyTrack.DAL
{
    public class NetworkOverviewDAL
    {

        #region Properties

        /// <summary>
        /// Regresa el mapper de iBatis
        /// </summary>
        protected IBatisNet.DataMapper.ISqlMapper DataMapper
        {
            get
            {
                return this.dataMapper;
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Mapper de ibatis
        /// </summary>
        private IBatisNet.DataMapper.ISqlMapper dataMapper = null;

        #endregion

        #region Methods

        /// <summary>
        /// Clears the cached mapper; DataMapper returns null until the next Select call reinstates
        /// it from Mapper.Instance().
        /// </summary>
        protected void Configure(object obj)
        {
            dataMapper = null;
        }

        #endregion

        #region Constructor
        public NetworkOverviewDAL()
        {
            if (this.dataMapper == null)
                this.dataMapper = IBatisNet.DataMapper.Mapper.Instance();
        }
        #endregion

        /// <summary>
        /// DocType outside 1 to 8 leaves nameSelect empty, so no query runs and the empty list
        /// created below is returned; for example, 3 runs SelectExp.
        /// </summary>
        public IList<NetworkOverview> Select(int DocType)
        {
            string nameSelect = "";
            IList<NetworkOverview> net = new List<NetworkOverview>();
            // A fresh NetworkOverview with default values is the parameter object for every
            // statement.
            NetworkOverview param = new NetworkOverview();

            //Tipo de documento 1:PO, 2:Shipment, 3:Export, 4:Import, 5:Arrive, 6: InvoiceReady, 7: InvoicePreview, 8:Invoice
            switch (DocType)
            {
                case 1:
                    nameSelect = "SelectPOs";
                    break;
                case 2:
                    nameSelect = "SelectShipments";
                    break;
                case 3:
                    nameSelect = "SelectExp";
                    break;
                case 4:
                    nameSelect = "SelectImp";
                    break;
                case 5:
                    nameSelect = "SelectArr";
                    break;
                case 6:
                    nameSelect = "SelectInvR";
                    break;
                case 7:
                    nameSelect = "SelectInvP";
                    break;
                case 8:
                    nameSelect = "SelectInv";
                    break;
            }

            if (!string.IsNullOrEmpty(nameSelect))
            {
                // Needed because Configure may have cleared the field since construction.
                if (this.dataMapper == null)
                    this.dataMapper = IBatisNet.DataMapper.Mapper.Instance();

                net = dataMapper.QueryForList<NetworkOverview>(nameSelect, param);
            }

            return net;
        }
    }
}
