namespace SupplyTrack.Objects
{
    /// <summary>
    /// Class that represent a table named: "RegisterC501" in the database.
    /// </summary>
    public class RegisterC501
    {
        private string numeroPatente;

        private string numeroPedimento;

        private string aduana;

        private string regimen;

        private string capturista;

        private string cveRepresentanteAduanal;

        private string plantaDestinoCliente;

        private decimal valorComercialME;

        private decimal valorComercial;

        private decimal valorAduana;

        private decimal incrementables;

        private decimal factorIncrementables;

        private decimal factorMoneda;

        private decimal fletesME;

        private decimal segurosME;

        private decimal otrosME;

        private decimal embalajesME;

        private decimal deduciblesME;

        private string tipoMonedaFletes;

        private string tipoMonedaSeguros;

        private string tipoMonedaOtros;

        private string tipoMonedaEmbalajes;

        private decimal importePagoEfectivo;

        private decimal importePagoNoEfectivo;

        private decimal inpc;

        private decimal cantidadMercancia;

        private int totalAutos;

        private int cantidadMercancia1;

        private string tipoEmpaque1;

        private string tipoMercancia1;

        private int cantidadMercancia2;

        private string tipoEmpaque2;

        private string tipoMercancia2;

        private int cantidadMercancia3;

        private string tipoEmpaque3;

        private string tipoMercancia3;

        private string marcasBultos;

        private string archivoValidacion;

        private int calculoManual;

        private int email;

        private int pagado;

        private string cveFactorME;

        private string cveDME;

        private int sumIncDLS;

        private int cantidadImpresas;

        private int recalcular;

        private int cantidadECI;

        private decimal valorDLS;

        private string numeroCompletoPedimento;

        private string numeroCuentaGastos;

        private string referencia;

        private string sector;

        public string NumeroPatente
        {
            get { return numeroPatente; }
            set { numeroPatente = value; }
        }

        /// <summary>
        /// Maps to the database column: "NumeroPedimento"
        /// </summary>
        public string NumeroPedimento
        {
            get { return numeroPedimento; }
            set { numeroPedimento = value; }
        }

        /// <summary>
        /// Maps to the database column: "Aduana"
        /// </summary>
        public string Aduana
        {
            get { return aduana; }
            set { aduana = value; }
        }

        /// <summary>
        /// Maps to the database column: "Regimen"
        /// </summary>
        public string Regimen
        {
            get { return regimen; }
            set { regimen = value; }
        }

        /// <summary>
        /// Maps to the database column: "Capturista"
        /// </summary>
        public string Capturista
        {
            get { return capturista; }
            set { capturista = value; }
        }

        public string CVERepresentanteAduanal
        {
            get { return cveRepresentanteAduanal; }
            set { cveRepresentanteAduanal = value; }
        }

        /// <summary>
        /// Maps to the database column: "PlantaDestinoCliente"
        /// </summary>
        public string PlantaDestinoCliente
        {
            get { return plantaDestinoCliente; }
            set { plantaDestinoCliente = value; }
        }

        /// <summary>
        /// Maps to the database column: "ValorComercialME"
        /// </summary>
        public decimal ValorComercialME
        {
            get { return valorComercialME; }
            set { valorComercialME = value; }
        }

        /// <summary>
        /// Maps to the database column: "ValorComercial"
        /// </summary>
        public decimal ValorComercial
        {
            get { return valorComercial; }
            set { valorComercial = value; }
        }

        /// <summary>
        /// Maps to the database column: "ValorAduana"
        /// </summary>
        public decimal ValorAduana
        {
            get { return valorAduana; }
            set { valorAduana = value; }
        }

        /// <summary>
        /// Maps to the database column: "Incrementables"
        /// </summary>
        public decimal Incrementables
        {
            get { return incrementables; }
            set { incrementables = value; }
        }

        /// <summary>
        /// Maps to the database column: "FactorIncrementables"
        /// </summary>
        public decimal FactorIncrementables
        {
            get { return factorIncrementables; }
            set { factorIncrementables = value; }
        }

        /// <summary>
        /// Maps to the database column: "FactorMoneda"
        /// </summary>
        public decimal FactorMoneda
        {
            get { return factorMoneda; }
            set { factorMoneda = value; }
        }

        /// <summary>
        /// Maps to the database column: "FletesME"
        /// </summary>
        public decimal FletesME
        {
            get { return fletesME; }
            set { fletesME = value; }
        }

        /// <summary>
        /// Maps to the database column: "SegurosME"
        /// </summary>
        public decimal SegurosME
        {
            get { return segurosME; }
            set { segurosME = value; }
        }

        /// <summary>
        /// Maps to the database column: "OtrosME"
        /// </summary>
        public decimal OtrosME
        {
            get { return otrosME; }
            set { otrosME = value; }
        }

        /// <summary>
        /// Maps to the database column: "EmbalajesME"
        /// </summary>
        public decimal EmbalajesME
        {
            get { return embalajesME; }
            set { embalajesME = value; }
        }

        /// <summary>
        /// Maps to the database column: "DeduciblesME"
        /// </summary>
        public decimal DeduciblesME
        {
            get { return deduciblesME; }
            set { deduciblesME = value; }
        }

        /// <summary>
        /// Maps to the database column: "TipoMonedaFletes"
        /// </summary>
        public string TipoMonedaFletes
        {
            get { return tipoMonedaFletes; }
            set { tipoMonedaFletes = value; }
        }

        /// <summary>
        /// Maps to the database column: "TipoMonedaSeguros"
        /// </summary>
        public string TipoMonedaSeguros
        {
            get { return tipoMonedaSeguros; }
            set { tipoMonedaSeguros = value; }
        }

        /// <summary>
        /// Maps to the database column: "TipoMonedaOtros"
        /// </summary>
        public string TipoMonedaOtros
        {
            get { return tipoMonedaOtros; }
            set { tipoMonedaOtros = value; }
        }

        /// <summary>
        /// Maps to the database column: "TipoMonedaEmbalajes"
        /// </summary>
        public string TipoMonedaEmbalajes
        {
            get { return tipoMonedaEmbalajes; }
            set { tipoMonedaEmbalajes = value; }
        }

        /// <summary>
        /// Maps to the database column: "ImportePagoEfectivo"
        /// </summary>
        public decimal ImportePagoEfectivo
        {
            get { return importePagoEfectivo; }
            set { importePagoEfectivo = value; }
        }

        /// <summary>
        /// Maps to the database column: "ImportePagoNoEfectivo"
        /// </summary>
        public decimal ImportePagoNoEfectivo
        {
            get { return importePagoNoEfectivo; }
            set { importePagoNoEfectivo = value; }
        }

        /// <summary>
        /// Maps to the database column: "INPC"
        /// </summary>
        public decimal INPC
        {
            get { return inpc; }
            set { inpc = value; }
        }

        /// <summary>
        /// Maps to the database column: "CantidadMercancia"
        /// </summary>
        public decimal CantidadMercancia
        {
            get { return cantidadMercancia; }
            set { cantidadMercancia = value; }
        }

        /// <summary>
        /// Maps to the database column: "TotalAutos"
        /// </summary>
        public int TotalAutos
        {
            get { return totalAutos; }
            set { totalAutos = value; }
        }

        /// <summary>
        /// Maps to the database column: "CantidadMercancia1"
        /// </summary>
        public int CantidadMercancia1
        {
            get { return cantidadMercancia1; }
            set { cantidadMercancia1 = value; }
        }

        /// <summary>
        /// Maps to the database column: "TipoEmpaque1"
        /// </summary>
        public string TipoEmpaque1
        {
            get { return tipoEmpaque1; }
            set { tipoEmpaque1 = value; }
        }

        /// <summary>
        /// Maps to the database column: "TipoMercancia1"
        /// </summary>
        public string TipoMercancia1
        {
            get { return tipoMercancia1; }
            set { tipoMercancia1 = value; }
        }

        /// <summary>
        /// Maps to the database column: "CantidadMercancia2"
        /// </summary>
        public int CantidadMercancia2
        {
            get { return cantidadMercancia2; }
            set { cantidadMercancia2 = value; }
        }

        /// <summary>
        /// Maps to the database column: "TipoEmpaque2"
        /// </summary>
        public string TipoEmpaque2
        {
            get { return tipoEmpaque2; }
            set { tipoEmpaque2 = value; }
        }

        /// <summary>
        /// Maps to the database column: "TipoMercancia2"
        /// </summary>
        public string TipoMercancia2
        {
            get { return tipoMercancia2; }
            set { tipoMercancia2 = value; }
        }

        /// <summary>
        /// Maps to the database column: "CantidadMercancia3"
        /// </summary>
        public int CantidadMercancia3
        {
            get { return cantidadMercancia3; }
            set { cantidadMercancia3 = value; }
        }

        /// <summary>
        /// Maps to the database column: "TipoEmpaque3"
        /// </summary>
        public string TipoEmpaque3
        {
            get { return tipoEmpaque3; }
            set { tipoEmpaque3 = value; }
        }

        /// <summary>
        /// Maps to the database column: "TipoMercancia3"
        /// </summary>
        public string TipoMercancia3
        {
            get { return tipoMercancia3; }
            set { tipoMercancia3 = value; }
        }

        /// <summary>
        /// Maps to the database column: "MarcasBultos"
        /// </summary>
        public string MarcasBultos
        {
            get { return marcasBultos; }
            set { marcasBultos = value; }
        }

        /// <summary>
        /// Maps to the database column: "ArchivoValidacion"
        /// </summary>
        public string ArchivoValidacion
        {
            get { return archivoValidacion; }
            set { archivoValidacion = value; }
        }

        /// <summary>
        /// Maps to the database column: "CalculoManual"
        /// </summary>
        public int CalculoManual
        {
            get { return calculoManual; }
            set { calculoManual = value; }
        }

        /// <summary>
        /// Maps to the database column: "Email"
        /// </summary>
        public int Email
        {
            get { return email; }
            set { email = value; }
        }

        /// <summary>
        /// Maps to the database column: "Pagado"
        /// </summary>
        public int Pagado
        {
            get { return pagado; }
            set { pagado = value; }
        }

        /// <summary>
        /// Maps to the database column: "CveFactorME"
        /// </summary>
        public string CveFactorME
        {
            get { return cveFactorME; }
            set { cveFactorME = value; }
        }

        /// <summary>
        /// Maps to the database column: "CveDME"
        /// </summary>
        public string CveDME
        {
            get { return cveDME; }
            set { cveDME = value; }
        }

        /// <summary>
        /// Maps to the database column: "SUMIncDLS"
        /// </summary>
        public int SUMIncDLS
        {
            get { return sumIncDLS; }
            set { sumIncDLS = value; }
        }

        /// <summary>
        /// Maps to the database column: "CantidadImpresas"
        /// </summary>
        public int CantidadImpresas
        {
            get { return cantidadImpresas; }
            set { cantidadImpresas = value; }
        }

        /// <summary>
        /// Maps to the database column: "Recalcular"
        /// </summary>
        public int Recalcular
        {
            get { return recalcular; }
            set { recalcular = value; }
        }

        /// <summary>
        /// Maps to the database column: "CantidadECI"
        /// </summary>
        public int CantidadECI
        {
            get { return cantidadECI; }
            set { cantidadECI = value; }
        }

        /// <summary>
        /// Maps to the database column: "ValorDLS"
        /// </summary>
        public decimal ValorDLS
        {
            get { return valorDLS; }
            set { valorDLS = value; }
        }

        /// <summary>
        /// Maps to the database column: "NumeroCompletoPedimento"
        /// </summary>
        public string NumeroCompletoPedimento
        {
            get { return numeroCompletoPedimento; }
            set { numeroCompletoPedimento = value; }
        }

        /// <summary>
        /// Maps to the database column: "NumeroCuentaGastos"
        /// </summary>
        public string NumeroCuentaGastos
        {
            get { return numeroCuentaGastos; }
            set { numeroCuentaGastos = value; }
        }

        /// <summary>
        /// Maps to the database column: "Referencia"
        /// </summary>
        public string Referencia
        {
            get { return referencia; }
            set { referencia = value; }
        }

        /// <summary>
        /// Maps to the database column: "Sector"
        /// </summary>
        public string Sector
        {
            get { return sector; }
            set { sector = value; }
        }

        /// <summary>
        /// Constructor of the object.
        /// </summary>
        public RegisterC501()
        {
        }
    }
}
