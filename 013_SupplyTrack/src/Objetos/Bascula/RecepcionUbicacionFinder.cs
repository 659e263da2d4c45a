/*
 * Holds one search filter, a transport-document id, which stays -1 until it is set.
 */
namespace SupplyTrack.Objects
{
    public class RecepcionUbicacionFinder
    {
        #region Properties

        public int IdDocumentoTransporte
        {
            get { return this.idDocumentoTransporte; }
            set { this.idDocumentoTransporte = value; }
        }
        protected int idDocumentoTransporte = -1;

        #endregion

    }
}
