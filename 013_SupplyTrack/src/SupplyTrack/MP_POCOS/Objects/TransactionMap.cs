/*
 * Wraps a list of TransactionMapItem entries; Data starts null and is neither created nor copied
 * here.
 */
using System.Collections.Generic;
using System.Web;

namespace SupplyTrack.Objects
{
    public class TransactionMap
    {
        #region Properties
        private IList<TransactionMapItem> _Data;
        public IList<TransactionMapItem> Data
        {
            get { return _Data; }
            set { _Data = value; }
        }
        #endregion
    }
}
