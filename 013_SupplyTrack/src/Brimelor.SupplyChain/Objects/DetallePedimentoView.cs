/*
 * Extends DetallePedimento with six string properties, NumeroFactura, NumeroParte,
 * NumeroFraccionReal, UMP, UMC and UMT, that sit beside the inherited int ids and hold text only.
 * All six start null, and nothing here fills them from the ids.
 */
using System.Web;

namespace SupplyTrack.Objects
{
    public class DetallePedimentoView : DetallePedimento
    {
        private string numeroFactura;
        private string numeroParte;
        private string numeroFraccionReal;
        private string uMP;
        private string uMC;
        private string uMT;

        public string NumeroFactura
        {
            get { return numeroFactura; }
            set { numeroFactura = value; }
        }

        public string NumeroParte
        {
            get { return numeroParte; }
            set { numeroParte = value; }
        }

        public string NumeroFraccionReal
        {
            get { return numeroFraccionReal; }
            set { numeroFraccionReal = value; }
        }

        /// <summary>
        /// UMP, UMC and UMT are strings separate from the inherited IdUMP, IdUMC and IdUMT;
        /// changing one does not change the other.
        /// </summary>
        public string UMP
        {
            get { return uMP; }
            set { uMP = value; }
        }

        public string UMC
        {
            get { return uMC; }
            set { uMC = value; }
        }

        public string UMT
        {
            get { return uMT; }
            set { uMT = value; }
        }

        public DetallePedimentoView()
        { }
    }
}
