using System;
using SupplyTrack.Tools;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Representa la información del archivo de las fracciones de la tabla 'tb_Fracsaari'
    /// </summary>
    public class Fraccion
    {
        public string Seccion
        {
            get { return this.seccion; }
            set { this.seccion = value; }
        }
        public string DescSeccion
        {
            get { return this.descSeccion; }
            set { this.descSeccion = value; }
        }
        public string Capitulo
        {
            get { return this.capitulo; }
            set { this.capitulo = value; }
        }
        public string DescCapítulo
        {
            get { return this.descCapitulo; }
            set { this.descCapitulo = value; }
        }
        public string Partida
        {
            get { return this.partida; }
            set { this.partida = value; }
        }
        public string DescPartida
        {
            get { return this.descPartida; }
            set { this.descPartida = value; }
        }
        public string Subpartida
        {
            get { return this.subpartida; }
            set { this.subpartida = value; }
        }
        public string DescSubpartida
        {
            get { return this.descSubpartida; }
            set { this.descSubpartida = value; }
        }
        public int IdUnidadMedida
        {
            get { return this.idUnidadMedida; }
            set { this.idUnidadMedida = value; }
        }
        public string ObsTratados
        {
            get { return this.obsTratados; }
            set { this.obsTratados = value; }
        }
        public DateTime UpdateDate
        {
            get { return this.updateDate; }
            set { this.updateDate = value; }
        }
        public string DesNico
        {
            get { return this.desNico; }
            set { this.desNico = value; }
        }
        /// <summary>
        /// Identificador único de la tabla fracción
        /// </summary>
        public int IdFraccion
        {
            get { return idFraccion; }
            set { idFraccion = value; }
        }

        /// <summary>
        /// Identificador de país
        /// </summary>
        public int IdPais
        {
            get { return idPais; }
            set { idPais = value; }
        }

        /// <summary>
        /// Número de la fracción
        /// </summary>
        public string Fraccion_Number
        {
            get { return fraccion_Number; }
            set { fraccion_Number = value; }
        }

        /// <summary>
        /// Descripción de la fracción
        /// </summary>
        public string Descripcion
        {
            get { return descripcion; }
            set { descripcion = value; }
        }

        /// <summary>
        /// Tasa impositiva enero-marzo
        /// </summary>
        public double? Tigi
        {
            get { return tigi; }
            set { tigi = value; }
        }

        /// <summary>
        /// Tasa impositiva abril-diciembre
        /// </summary>
        public double? Tige
        {
            get { return tige; }
            set { tige = value; }
        }

        /// <summary>
        /// Indica si esta activo el registro
        /// </summary>
        public Boolean Activo
        {
            get { return activo; }
            set { activo = value; }
        }

        /// <summary>
        /// Indica si la fracción requiere certificado
        /// </summary>
        public Boolean Certificado
        {
            get { return certificado; }
            set { certificado = value; }
        }

        /// <summary>
        /// Indica si la fracción requiere permiso
        /// </summary>
        public Boolean Permiso
        {
            get { return permiso; }
            set { permiso = value; }
        }

        /// <summary>
        /// Indica si la fracción requiere norma
        /// </summary>
        public Boolean Norma
        {
            get { return norma; }
            set { norma = value; }
        }

        /// <summary>
        /// Indica si la fracción requiere cupo
        /// </summary>
        public Boolean Cupo
        {
            get { return cupo; }
            set { cupo = value; }
        }

        /// <summary>
        /// Indica si la fracción requiere prohibición
        /// </summary>
        public Boolean Prohibicion
        {
            get { return prohibicion; }
            set { prohibicion = value; }
        }

        /// <summary>
        /// Indica si la fracción requiere autorización
        /// </summary>
        public Boolean Autorizacion
        {
            get { return autorizacion; }
            set { autorizacion = value; }
        }

        /// <summary>
        /// Indica si la fracción requiere anexo
        /// </summary>
        public Boolean Anexo
        {
            get { return anexo; }
            set { anexo = value; }
        }

        /// <summary>
        /// Represents Country
        /// </summary>
        public String Pais
        {
            get { return pais; }
            set { pais = value; }
        }

        /// <summary>
        /// Represents culture 
        /// </summary>
        public string Culture
        {
            get { return this.culture; }
            set { this.culture = value; }
        }

        /// <summary>
        /// Descripción de la unidad de medida
        /// </summary>
        public string DesUnidadMedida
        {
            get { return this.desUnidadMedida; }
            set { this.desUnidadMedida = value; }
        }
        #region Fields

        /// <summary>
        /// Valor inicial de la propiedad IdFraccion
        /// </summary>
        protected int idFraccion = -1;

        /// <summary>
        /// Valor inicial de la propiedad idPais
        /// </summary>
        protected int idPais = -1;

        /// <summary>
        /// Valor inicial de la propiedad fraccion_Number
        /// </summary>
        protected string fraccion_Number = string.Empty;

        /// <summary>
        /// Valor inicial de la propiedad descripcion
        /// </summary>
        protected string descripcion = string.Empty;

        /// <summary>
        /// Valor inicial de la propiedad tigi
        /// </summary>
        protected double? tigi = null;

        /// <summary>
        /// Valor inicial de la propiedad tige
        /// </summary>
        protected double? tige = null;

        /// <summary>
        /// Valor inicial de la propiedad activo
        /// </summary>
        protected Boolean activo = false;

        /// <summary>
        /// Valor inicial de la propiedad certificado
        /// </summary>
        protected Boolean certificado = false;

        /// <summary>
        /// Valor inicial de la propiedad permiso
        /// </summary>
        protected Boolean permiso = false;

        /// <summary>
        /// Valor inicial de la propiedad norma
        /// </summary>
        protected Boolean norma = false;

        /// <summary>
        /// Valor inicial de la propiedad cupo
        /// </summary>
        protected Boolean cupo = false;

        /// <summary>
        /// Valor inicial de la propiedad prohibicion
        /// </summary>
        protected Boolean prohibicion = false;

        /// <summary>
        /// Valor inicial de la propiedad autorizacion
        /// </summary>
        protected Boolean autorizacion = false;

        /// <summary>
        /// Valor inicial de la propiedad anexo
        /// </summary>
        protected Boolean anexo = false;

        /// <summary>
        /// Represents Country
        /// </summary>
        protected String pais = string.Empty;
        #endregion

        /// <summary>
        /// Culture
        /// </summary>
        protected string culture = string.Empty;

        /// <summary>
        /// Descripción de la unidad de medida
        /// </summary>
        protected string desUnidadMedida = string.Empty;

        private string seccion;
        private string descSeccion;
        private string capitulo;
        private string descCapitulo;
        private string partida;
        private string descPartida;
        private string subpartida;
        private string descSubpartida;
        private int idUnidadMedida;
        private string obsTratados;
        private DateTime updateDate;
        private string desNico;

    }
}
