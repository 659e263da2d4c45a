/*
 * Holds one record of integer ids and an active flag as get/set properties over protected fields,
 * with no validation of its own.
 */
namespace SupplyTrack.Objects
{
    public class PatenteSettings
    {
        /// <summary>
        /// Every id starts at -1 rather than 0. A property that still reads -1 was either never set
        /// or was set to -1 on purpose. Because the fields are protected, a derived class can
        /// change them without going through the properties.
        /// </summary>
        protected int idPatenteSettings = -1;
        protected int idPatente = -1;
        protected int idWebServicePedimento = -1;
        protected int idWebServicePedimentoStatus = -1;
        protected int idWebServicePedimentoRemesas = -1;
        protected int idWebServicePedimentoConsolidado = -1;
        /// <summary>
        /// Starts false, so a new instance is inactive until a caller sets Active to true.
        /// </summary>
        protected bool active = false;

        public int IdPatenteSettings
        {
            get { return idPatenteSettings; }
            set { idPatenteSettings = value; }
        }
        public int IdPatente
        {
            get { return idPatente; }
            set { idPatente = value; }
        }
        public int IdWebServicePedimento
        {
            get { return idWebServicePedimento; }
            set { idWebServicePedimento = value; }
        }
        public int IdWebServicePedimentoStatus
        {
            get { return idWebServicePedimentoStatus; }
            set { idWebServicePedimentoStatus = value; }
        }
        public int IdWebServicePedimentoRemesas
        {
            get { return idWebServicePedimentoRemesas; }
            set { idWebServicePedimentoRemesas = value; }
        }
        public int IdWebServicePedimentoConsolidado
        {
            get { return idWebServicePedimentoConsolidado; }
            set { idWebServicePedimentoConsolidado = value; }
        }
        public bool Active
        {
            get { return active; }
            set { active = value; }
        }
    }
}
