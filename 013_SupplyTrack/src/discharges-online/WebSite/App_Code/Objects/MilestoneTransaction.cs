namespace SupplyTrack.Objects
{
    /// <summary>
    /// Summary description for MilestoneTransaction
    /// </summary>
    public class MilestoneTransaction
    {
        /// <summary>
        /// Identificador interno de la relación entre un hito y su transacción
        /// </summary>
        private int id_hito_transaccion;
        public int IdMilestoneTransaction
        {
            get { return id_hito_transaccion; }
            set { id_hito_transaccion = value; }
        }

        /// <summary>
        /// Identificador interno del hito asociado a la transacción
        /// </summary>
        private int id_hito;
        public int IdMilestone
        {
            get { return id_hito; }
            set { id_hito = value; }
        }

        /// <summary>
        /// Identificador interno de la transacción asociada al hito
        /// </summary>
        private int id_transaccion;
        public int IdTransaction
        {
            get { return id_transaccion; }
            set { id_transaccion = value; }
        }
    }
}
