/*
 * Bitacora data access keyed by int; it sets no statement names and relies entirely on the generic
 * base.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;


namespace SupplyTrack.DAL
{
    public class BitacoraDAL : GenericDAL<Bitacora, int, BitacoraFinder>
    {
        #region Constructors

        public BitacoraDAL() : base()
        {

        }

        #endregion
    }
}
