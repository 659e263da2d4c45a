/*
 * Holds one bank electronic-payment registration as plain fields: the identifiers of the
 * pedimento, patente, customs office and bank operation, the bank's payment date and time, three
 * payment amounts, and a file name and status. There is no validation or conversion, and every
 * property reads and writes its field directly.
 */
namespace SupplyTrack.Objects
{
    public class RegisterTPAGOELEC
    {
        /// <summary>
        /// The fields have no initializers, so the strings start as null and the ints start at 0
        /// until they are assigned.
        /// </summary>
        string numeroPedimento;
        string numeroPatente;
        string aduana;
        string firmaBanco;
        string numOperacion;
        string numBanco;
        int numCaja;
        /// <summary>
        /// The payment date and time are kept as separate strings exactly as assigned; no format is
        /// enforced and no DateTime parsing happens here.
        /// </summary>
        string fechaPagoBanco;
        string horaPagoBanco;
        /// <summary>
        /// The three payment amounts are int, so they hold whole numbers only.
        /// </summary>
        int pagoEfectivo;
        int pagoTotal;
        int pagoContribuciones;
        string archivo;
        string estatus;
        public string NumeroPedimento { get => numeroPedimento; set => numeroPedimento = value; }
        public string NumeroPatente { get => numeroPatente; set => numeroPatente = value; }
        public string Aduana { get => aduana; set => aduana = value; }
        public string FirmaBanco { get => firmaBanco; set => firmaBanco = value; }
        public string NumOperacion { get => numOperacion; set => numOperacion = value; }
        public string NumBanco { get => numBanco; set => numBanco = value; }
        public int NumCaja { get => numCaja; set => numCaja = value; }
        public string FechaPagoBanco { get => fechaPagoBanco; set => fechaPagoBanco = value; }
        public string HoraPagoBanco { get => horaPagoBanco; set => horaPagoBanco = value; }
        public int PagoEfectivo { get => pagoEfectivo; set => pagoEfectivo = value; }
        public int PagoTotal { get => pagoTotal; set => pagoTotal = value; }
        public int PagoContribuciones { get => pagoContribuciones; set => pagoContribuciones = value; }
        public string Archivo { get => archivo; set => archivo = value; }
        public string Estatus { get => estatus; set => estatus = value; }
    }
}
