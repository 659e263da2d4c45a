/*
 * Holds one log entry for a pedimento as public fields: aduana, patente, company and
 * dispatch-entity ids, a message and a timestamp. The -1 key sits behind a KeyProperty property.
 */
namespace SupplyTrack.Objects
{
    using System;

    public class InfoLayoutSAAIM3FTPLog : Generic
    {
        public string NumeroPedimento;
        public string Aduana;
        public string Patente;
        public int IdCompania;
        public int IdEntidadDespacho;
        public string MensajeLog;
        public DateTime Fecha;

        /// <summary>
        /// Neither constructor sets this, so new entries keep -1 until a key is assigned.
        /// </summary>
        protected int idInfoLayoutSAAIM3FTPLog = -1;

        public InfoLayoutSAAIM3FTPLog() { }

        public InfoLayoutSAAIM3FTPLog(string pedimento, string aduana, string patente, int idCompania, int idEntidad, string mensaje)
        {
            NumeroPedimento = pedimento;
            Aduana = aduana;
            Patente = patente;
            IdCompania = idCompania;
            IdEntidadDespacho = idEntidad;
            MensajeLog = mensaje;
            // Local time at construction; the parameterless constructor leaves Fecha at its
            // default.
            Fecha = System.DateTime.Now;
        }

        /// <summary>
        /// Key Property
        /// </summary>       
        [KeyProperty]
        public int IdInfoLayoutSAAIM3FTPLog
        {
            get { return idInfoLayoutSAAIM3FTPLog; }
            set { idInfoLayoutSAAIM3FTPLog = value; }
        }
    }
}
