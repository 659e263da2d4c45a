/*
 * Carries the link between a SAT pedimento and a rectification, together with the original
 * document's number, patent, customs section, document key and payment date, and the current
 * pedimento. It is a plain data holder whose properties have no validation. Both ids are
 * non-nullable ints that read 0 until they are set.
 */
using System;

namespace SupplyTrack.Objects
{
    public class SATPedimentoRectificacion
    {
        int idSATPedimento;

        public int IdSATPedimento
        {
            get { return idSATPedimento; }
            set { idSATPedimento = value; }
        }
        int idSATPedimentoRectificacion;

        public int IdSATPedimentoRectificacion
        {
            get { return idSATPedimentoRectificacion; }
            set { idSATPedimentoRectificacion = value; }
        }
        string numeroPedimentoOriginal;

        public string NumeroPedimentoOriginal
        {
            get { return numeroPedimentoOriginal; }
            set { numeroPedimentoOriginal = value; }
        }
        string patenteAduanalOriginal;

        public string PatenteAduanalOriginal
        {
            get { return patenteAduanalOriginal; }
            set { patenteAduanalOriginal = value; }
        }
        string seccionAduaneraDespachoOriginal;

        public string SeccionAduaneraDespachoOriginal
        {
            get { return seccionAduaneraDespachoOriginal; }
            set { seccionAduaneraDespachoOriginal = value; }
        }
        string claveDocumentoOriginal;

        public string ClaveDocumentoOriginal
        {
            get { return claveDocumentoOriginal; }
            set { claveDocumentoOriginal = value; }
        }
        /// <summary>
        /// The only nullable member, so a missing original payment date stays without a value
        /// instead of becoming DateTime.MinValue.
        /// </summary>
        DateTime? fechaPagoOriginal;

        public DateTime? FechaPagoOriginal
        {
            get { return fechaPagoOriginal; }
            set { fechaPagoOriginal = value; }
        }
        /// <summary>
        /// Starts as null, like the other strings.
        /// </summary>
        string pedimentoActual;

        public string PedimentoActual
        {
            get { return pedimentoActual; }
            set { pedimentoActual = value; }
        }



    }

}
