using System.Web;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Indica si la frecuencia del reporte es diaria, semanal o mensual.
    /// </summary>
    public class ReportFrecuencyType
    {
        private int idReportFrecuencyType;
        private string frecuencyName;
        private string frecuencyDescription;
        private string culture;

        /// <summary>
        /// Propiedad pública que representa el identificador único del tipo de frecuencia.
        /// </summary>
        public int IdReportFrecuencyType
        {
            set { this.idReportFrecuencyType = value; }
            get { return this.idReportFrecuencyType; }
        }

        /// <summary>
        /// Propiedad pública que representa el nombre del significado del tipo de frecuencia.
        /// </summary>
        public string FrecuencyName
        {
            set { this.frecuencyName = value; }
            get { return this.frecuencyName; }
        }

        /// <summary>
        /// Propiedad pública que representa la descripción del tipo de frecuencia.
        /// </summary>
        public string FrecuencyDescription
        {
            set { this.frecuencyDescription = value; }
            get { return this.frecuencyDescription; }
        }

        /// <summary>
        /// Propiedad pública la cual representa la cultura del lenguaje mediante el cual se quiere obtener el
        /// valor del frecuency name.
        /// </summary>
        public string Culture
        {
            set { this.culture = value; }
            get { return this.culture; }
        }
    }
}
