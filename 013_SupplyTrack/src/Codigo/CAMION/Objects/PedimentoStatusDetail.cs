namespace SupplyTrack.Objects
{
    using System;
    using global::SupplyTrack.Tools;

    /// <summary>
    /// Detalle de Estatus
    /// - 1-Pre Enviado son aquellos que se encuentran en agente pero no en cliente
    /// - 3-Parcialmente Transmitido, se este el cual el bl tiene un pedimento pero no todos
    /// - 20-Transmitido  el pedimento se encuentra en cliente
    /// - 30-Parcialmente Validado al BL se le asigno pedimento pero no está firmado en su totalidad
    /// - 35-Parcialmente Ejecutado
    /// - 40-Validado pedimento paso firmas de aduana
    /// - 45-Ejecutado, pedimento pagado
    /// - 60-RECTIFICADO
    /// - 60-SE RECTIFICA DESPUÉS DE PAGADO Y SE PIERDE EN PODER DE CF
    /// - 70-Retirado de aduana
    /// </summary>
    public class PedimentoStatusDetail
    {
        #region Properties
        /// <summary>
        /// Id detalle de estaus
        /// </summary>
        public int IdStatusDetail
        {
            get { return idStatusDetail; }
            set { idStatusDetail = value; }
        }

        /// <summary>
        /// Id de status
        /// </summary>
        public int IdStatus
        {
            get { return idStatus; }
            set { idStatus = value; }
        }

        /// <summary>
        /// Id Resource
        /// </summary>
        public int IdResource
        {
            get { return idResource; }
            set { idResource = value; }
        }

        /// <summary>
        /// Status semaforo
        /// </summary>
        public char Status
        {
            get { return status; }
            set { status = value; }
        }

        public string DisplayText
        {
            get { return displayText; }
            set { displayText = value; }
        }
        public String StatusImageURL
        {
            get
            {
                return Urls.StatusSemaphoreResource(this.Status);
            }
        }
        #endregion

        #region Fields

        /// <summary>
        /// Id detalle de estaus
        /// </summary>
        private int idStatusDetail = -1;

        /// <summary>
        /// Id de status
        /// </summary>
        private int idStatus = -1;

        /// <summary>
        /// Id Resource
        /// </summary>
        private int idResource = -1;

        /// <summary>
        /// Status semaforo
        /// </summary>
        private char status;

        private string displayText = string.Empty;

        
        #endregion
    }
}
