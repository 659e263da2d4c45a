/*
 * Holds one record as get/set properties over private fields with no initialisers, so a new
 * instance has 0 in every Int32 id, 0m in Importe and null in IdPartida. It does not derive from
 * Generic and carries no key attribute.
 */
using SupplyTrack.Objects;
using System;
using System.Xml.Serialization;


namespace SupplyTrack.Objects
{
    /// <summary>
    /// Maneja los atributos de la tabla ContribucionesXPedimentoSAAIM3    
    /// </summary>   
    public class ContribucionesXPedimentoSAAIM3
    {
        private Int32 idPrepedimento;
        public Int32 IdPrepedimento
        {
            get { return idPrepedimento; }
            set { idPrepedimento = value; }
        }
        /// <summary>
        /// IdPartida is the only nullable member: null lets a record exist without a partida id,
        /// whereas the other ids report 0 when unset.
        /// </summary>
        private Nullable<Int32> idPartida;
        public Nullable<Int32> IdPartida
        {
            get { return idPartida; }
            set { idPartida = value; }
        }
        private Int32 idCuota;
        public Int32 IdCuota
        {
            get { return idCuota; }
            set { idCuota = value; }
        }
        private Int32 idFormaPago;
        public Int32 IdFormaPago
        {
            get { return idFormaPago; }
            set { idFormaPago = value; }
        }
        /// <summary>
        /// Importe is decimal, so amounts keep exact base-10 cents.
        /// </summary>
        private Decimal importe;
        public Decimal Importe
        {
            get { return importe; }
            set { importe = value; }
        }
        private Int32 idContribucionesXPedimento;
        public Int32 IdContribucionesXPedimento
        {
            get { return idContribucionesXPedimento; }
            set { idContribucionesXPedimento = value; }
        }
        private Int32 idTasasXPedimentoSAAIM3;
        public Int32 IdTasasXPedimentoSAAIM3
        {
            get { return idTasasXPedimentoSAAIM3; }
            set { idTasasXPedimentoSAAIM3 = value; }
        }
    }
}
