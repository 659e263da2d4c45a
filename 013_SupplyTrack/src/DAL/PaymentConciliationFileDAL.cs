using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Clase de datos de acceso a datos para la entidad de PaymentConciliationFile
    /// </summary>
    public class PaymentConciliationFileDAL : GenericDAL<PaymentConciliationFile, int, PaymentConciliationFile>
    {

        /// <summary>
        /// Constructor de la clase PaymentConciliationFileDAL
        /// </summary>
        public PaymentConciliationFileDAL()
        {
            this.selectString = "SelectPaymentConciliationFile";
            this.selectObjectString = "SelectObjectPaymentConciliationFile";
            this.insertString = "InsertPaymentConciliationFile";
        }

        /// <summary>
        /// Select del último registro insertado
        /// </summary>
        /// <param name="finder">Objeto de búsqueda</param>
        /// <returns>Último registro insertado</returns>
        public PaymentConciliationFile SelectLastUploadedFile(PaymentConciliationFile finder) 
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<PaymentConciliationFile>("SelectLastUploadedFile", finder);
        }
    }
}
