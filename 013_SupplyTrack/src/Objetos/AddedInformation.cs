#region #using directives

using System;

#endregion

namespace SupplyTrack.Objects
{
    public class SATPedimentoCuentaAduanera
    {
        //**********************************************************//
        //  Class Accessors
        //**********************************************************//
        #region Class Accessors
        /// <summary>
        ///IdSATPedimento 
        /// </summary>
        int idSATPedimento;
        /// <summary>
        ///IdSATPedimento Property
        /// </summary>
        public int IdSATPedimento
        {
            get { return idSATPedimento; }
            set { idSATPedimento = value; }
        }

        /// <summary>
        ///IdSATPedimentoCuentaAduanera 
        /// </summary>
        int idSATPedimentoCuentaAduanera;
        /// <summary>
        ///IdSATPedimentoCuentaAduanera Property
        /// </summary>
        public int IdSATPedimentoCuentaAduanera
        {
            get { return idSATPedimentoCuentaAduanera; }
            set { idSATPedimentoCuentaAduanera = value; }
        }

        /// <summary>
        ///ClaveInstitucionEmisora 
        /// </summary>
        string claveInstitucionEmisora;
        /// <summary>
        ///ClaveInstitucionEmisora Property
        /// </summary>
        public string ClaveInstitucionEmisora
        {
            get { return claveInstitucionEmisora; }
            set { claveInstitucionEmisora = value; }
        }

        /// <summary>
        ///NumeroCuenta 
        /// </summary>
        string numeroCuenta;
        /// <summary>
        ///NumeroCuenta Property
        /// </summary>
        public string NumeroCuenta
        {
            get { return numeroCuenta; }
            set { numeroCuenta = value; }
        }

        /// <summary>
        ///FolioConstancia 
        /// </summary>
        string folioConstancia;
        /// <summary>
        ///FolioConstancia Property
        /// </summary>
        public string FolioConstancia
        {
            get { return folioConstancia; }
            set { folioConstancia = value; }
        }

        /// <summary>
        ///FechaConstancia 
        /// </summary>
        DateTime? fechaConstancia;
        /// <summary>
        ///FechaConstancia Property
        /// </summary>
        public DateTime? FechaConstancia
        {
            get { return fechaConstancia; }
            set { fechaConstancia = value; }
        }

        /// <summary>
        ///ClaveTipoCuenta 
        /// </summary>
        string claveTipoCuenta;
        /// <summary>
        ///ClaveTipoCuenta Property
        /// </summary>
        public string ClaveTipoCuenta
        {
            get { return claveTipoCuenta; }
            set { claveTipoCuenta = value; }
        }

        /// <summary>
        ///ClaveGarantia 
        /// </summary>
        string claveGarantia;
        /// <summary>
        ///ClaveGarantia Property
        /// </summary>
        public string ClaveGarantia
        {
            get { return claveGarantia; }
            set { claveGarantia = value; }
        }

        /// <summary>
        ///ValorUnitarioTitulo 
        /// </summary>
        decimal valorUnitarioTitulo;
        /// <summary>
        ///ValorUnitarioTitulo Property
        /// </summary>
        public decimal ValorUnitarioTitulo
        {
            get { return valorUnitarioTitulo; }
            set { valorUnitarioTitulo = value; }
        }

        /// <summary>
        ///TotalGarantia 
        /// </summary>
        decimal totalGarantia;
        /// <summary>
        ///TotalGarantia Property
        /// </summary>
        public decimal TotalGarantia
        {
            get { return totalGarantia; }
            set { totalGarantia = value; }
        }

        /// <summary>
        ///CantidadUMC 
        /// </summary>
        decimal cantidadUMC;
        /// <summary>
        ///CantidadUMC Property
        /// </summary>
        public decimal CantidadUMC
        {
            get { return cantidadUMC; }
            set { cantidadUMC = value; }
        }

        /// <summary>
        ///TitulosAsignados 
        /// </summary>
        decimal titulosAsignados;
        /// <summary>
        ///TitulosAsignados Property
        /// </summary>
        public decimal TitulosAsignados
        {
            get { return titulosAsignados; }
            set { titulosAsignados = value; }
        }
        #endregion
    }
}
