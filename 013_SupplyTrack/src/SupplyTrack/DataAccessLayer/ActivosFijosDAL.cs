/*
 * Data access for fixed-asset records: invoices and their detail lines, serial and tag numbers,
 * document references and attached images. Each method runs one named statement through an
 * IBatisNet ISqlMapper. The first call of any method creates the mapper through Mapper.Instance()
 * and keeps it in the protected field, so later calls on the same instance reuse it. Reads use
 * QueryForList or QueryForObject and writes use Insert, Update or Delete. No method here opens or
 * commits a transaction.
 */
using System.Collections.Generic;




using IBatisNet.DataMapper;

using SupplyTrack.Objects;

using SupplyTrack.Enums;

using System.Collections;



namespace SupplyTrack.DAL

{
    public class ActivosFijosDAL

    {

        /// <summary>
        /// Null until the first call. It is protected, so a subclass can assign a different mapper
        /// before any method runs, and then the lazy creation is skipped.
        /// </summary>
        protected ISqlMapper mapper = null;



        public IList<ActivosFijosWS> SelectInvoicesAvtivosFijosWS(ActivosFijos objActivosFijos)

        {

            // Every method repeats this check, so whichever one is called first creates the mapper
            // and the rest reuse it.
            if (mapper == null) mapper = Mapper.Instance();



            // The statement id is the method name, as in every method here. The ActivosFijos
            // argument is the parameter object the statement reads its values from, and each row
            // maps to an ActivosFijosWS.
            return mapper.QueryForList<ActivosFijosWS>("SelectInvoicesAvtivosFijosWS", objActivosFijos);

        }



        public IList<ActivosFijosWS> ActivosFijosSerialNumberTagNumber(ActivosFijos objActivosFijos)

        {

            if (mapper == null) mapper = Mapper.Instance();



            // Same parameter and result types as SelectInvoicesAvtivosFijosWS, run under a
            // different statement.
            return mapper.QueryForList<ActivosFijosWS>("ActivosFijosSerialNumberTagNumber", objActivosFijos);

        }



        public IList<ActivosFijos> SelectInvoiceDetailsByIdFactura(ActivosFijos objActivosFijos)

        {

            if (mapper == null) mapper = Mapper.Instance();



            // Maps the rows to ActivosFijos rather than to the WS type used by the two queries
            // above.
            return mapper.QueryForList<ActivosFijos>("SelectInvoiceDetailsByIdFactura", objActivosFijos);

        }



        /// <summary>

        /// SelectActivosFijosByIdDetalleFacturaSerial

        /// </summary>

        /// <param name="IdDetalleFactura"></param>

        /// <returns></returns>

        public IList<SerialTagNumber> SelectActivosFijosByIdDetalleFacturaSerial(int IdDetalleFactura)

        {

            if (mapper == null) mapper = Mapper.Instance();



            // The detail id is passed as a plain int parameter, not wrapped in an object.
            return mapper.QueryForList<SerialTagNumber>("SelectActivosFijosByIdDetalleFacturaSerial", IdDetalleFactura);

        }



        /// <summary>

        /// SelectActivosFijosByIdDetalleFactura

        /// </summary>

        /// <param name="IdDetalleFactura"></param>

        /// <returns></returns>

        public IList<SerialTagNumber> SelectActivosFijosByIdDetalleFactura(int IdDetalleFactura)

        {

            if (mapper == null) mapper = Mapper.Instance();



            // Differs from the Serial variant only by statement id; both return SerialTagNumber
            // lists for one detail line.
            return mapper.QueryForList<SerialTagNumber>("SelectActivosFijosByIdDetalleFactura", IdDetalleFactura);

        }



        /// <summary>

        /// SelectActivosFijosByIdSerialNumber

        /// </summary>

        /// <param name="IdSerialNumber"></param>

        /// <returns></returns>

        public SerialTagNumber SelectActivosFijosByIdSerialNumber(int IdSerialNumber)

        {

            if (mapper == null) mapper = Mapper.Instance();



            // Returns a single SerialTagNumber rather than a list for the serial id.
            return mapper.QueryForObject<SerialTagNumber>("SelectActivosFijosByIdSerialNumber", IdSerialNumber);

        }



        /// <summary>

        /// ObtenerPedimentosxIdFactura

        /// </summary>

        /// <param name="IdFactura"></param>

        /// <returns></returns>

        public IList<int> ObtenerPedimentosxIdFactura(int IdFactura)

        {

            if (mapper == null) mapper = Mapper.Instance();



            // Returns a list of ints, one per row, for the invoice id.
            return mapper.QueryForList<int>("ObtenerPedimentosxIdFactura", IdFactura);

        }



        /// <summary>

        /// GetPedimentoIdentificatoryNumber

        /// </summary>

        /// <param name="IdPedimento"></param>

        /// <returns></returns>

        public string SelectNumPedimentoById(int IdPedimento)

        {

            if (mapper == null) mapper = Mapper.Instance();



            // The summary gives another name; the statement actually run is
            // SelectNumPedimentoById, and its result is read as a single string.
            return mapper.QueryForObject<string>("SelectNumPedimentoById", IdPedimento);

        }



        /// <summary>

        /// IdOperationType

        /// </summary>

        /// <param name="IdPedimento"></param>

        /// <returns></returns>

        public int SelectTipoOperacionById(int IdPedimento)

        {

            if (mapper == null) mapper = Mapper.Instance();



            // The result is read as an int.
            return mapper.QueryForObject<int>("SelectTipoOperacionById", IdPedimento);

        }



        /// <summary>

        /// IdFactura

        /// </summary>

        /// <param name="IdDetalleFactura"></param>

        /// <returns></returns>

        public int SelectIdFacturaByIdDetalleFactura(int IdDetalleFactura)

        {

            if (mapper == null) mapper = Mapper.Instance();



            // Returns one int for the given IdDetalleFactura.
            return mapper.QueryForObject<int>("SelectIdFacturaByIdDetalleFactura", IdDetalleFactura);

        }



        /// <summary>

        /// ExisteIdSerialNumber

        /// </summary>

        /// <param name="objSerialTagNumber"></param>

        /// <returns></returns>

        public bool ExisteIdSerialNumber(SerialTagNumber objSerialTagNumber)

        {

            if (mapper == null) mapper = Mapper.Instance();



            // The four existence checks take a SerialTagNumber whose fields the statement reads
            // and return its single result as bool. They differ only in statement id.
            return mapper.QueryForObject<bool>("ExisteIdSerialNumber", objSerialTagNumber);

        }



        /// <summary>

        /// ExisteSerialNumberByIdFactura

        /// </summary>

        /// <param name="objSerialTagNumber"></param>

        /// <returns></returns>

        public bool ExisteSerialNumberByIdFactura(SerialTagNumber objSerialTagNumber)

        {

            if (mapper == null) mapper = Mapper.Instance();



            return mapper.QueryForObject<bool>("ExisteSerialNumberByIdFactura", objSerialTagNumber);

        }



        /// <summary>

        /// ExisteSerialTAGNumber

        /// </summary>

        /// <param name="objSerialTagNumber"></param>

        /// <returns></returns>

        public bool ExisteSerialTAGNumber(SerialTagNumber objSerialTagNumber)

        {

            if (mapper == null) mapper = Mapper.Instance();



            return mapper.QueryForObject<bool>("ExisteSerialTAGNumber", objSerialTagNumber);

        }



        /// <summary>

        /// ExisteTAGNumber

        /// </summary>

        /// <param name="objSerialTagNumber"></param>

        /// <returns></returns>

        public bool ExisteTAGNumber(SerialTagNumber objSerialTagNumber)

        {

            if (mapper == null) mapper = Mapper.Instance();



            return mapper.QueryForObject<bool>("ExisteTAGNumber", objSerialTagNumber);

        }



        /// <summary>

        /// GetSerialNumber

        /// </summary>

        /// <param name="IdTagNumberXSerialNumber"></param>

        /// <returns></returns>

        public int GetSerialNumber(int IdTagNumberXSerialNumber)

        {

            if (mapper == null) mapper = Mapper.Instance();



            // The result is read as an int, keyed by IdTagNumberXSerialNumber.
            return mapper.QueryForObject<int>("GetSerialNumber", IdTagNumberXSerialNumber);

        }



        /// <summary>

        /// GetModel

        /// </summary>

        /// <param name="idDetalleFactura"></param>

        /// <returns></returns>

        public string GetModel(int idDetalleFactura)

        {

            if (mapper == null) mapper = Mapper.Instance();



            // Model, brand and sub-model each come from a separate query on the same detail id, so
            // reading all three costs three round trips.
            return mapper.QueryForObject<string>("GetModel", idDetalleFactura);

        }



        /// <summary>

        /// GetBrand

        /// </summary>

        /// <param name="idDetalleFactura"></param>

        /// <returns></returns>

        public string GetBrand(int idDetalleFactura)

        {

            if (mapper == null) mapper = Mapper.Instance();



            return mapper.QueryForObject<string>("GetBrand", idDetalleFactura);

        }



        /// <summary>

        /// GetSubModel

        /// </summary>

        /// <param name="idDetalleFactura"></param>

        /// <returns></returns>

        public string GetSubModel(int idDetalleFactura)

        {

            if (mapper == null) mapper = Mapper.Instance();



            return mapper.QueryForObject<string>("GetSubModel", idDetalleFactura);

        }



        /// <summary>

        /// GetIdDocumentReferenceByidTNxSN

        /// </summary>

        /// <returns></returns>

        public int GetIdDocumentReferenceByidTNxSN(int IdTNxSN)

        {

            if (mapper == null) mapper = Mapper.Instance();



            // Returns one int for the given IdTNxSN, while SelectDocumentRefVoid returns a list
            // for the same kind of key.
            return mapper.QueryForObject<int>("GetIdDocumentReferenceByidTNxSN", IdTNxSN);

        }



        /// <summary>

        /// SelectDocumentRefVoid

        /// </summary>

        /// <returns></returns>

        public IList<int> SelectDocumentRefVoid(int IdTNxSN)

        {

            if (mapper == null) mapper = Mapper.Instance();



            return mapper.QueryForList<int>("SelectDocumentRefVoid", IdTNxSN);

        }



        /// <summary>

        ///  InsertSerialNumber

        /// </summary>

        /// <param name="objSerialTagNumber"></param>

        /// <returns></returns>

        public int InsertSerialNumber(SerialTagNumber objSerialTagNumber)

        {

            if (mapper == null) mapper = Mapper.Instance();



            // Insert returns the value the statement yields as its result. The cast needs that
            // value to be a boxed int, and the same holds for the other insert methods.
            return (int)mapper.Insert("InsertSerialNumber", objSerialTagNumber);

        }



        /// <summary>

        /// UpdateSerialNumber

        /// </summary>

        /// <param name="objSerialTagNumber"></param>

        public void UpdateSerialNumber(SerialTagNumber objSerialTagNumber)

        {

            if (mapper == null) mapper = Mapper.Instance();



            // The affected-row count that Update returns is discarded here and in the other update
            // and delete methods.
            mapper.Update("UpdateSerialNumber", objSerialTagNumber);

        }



        /// <summary>

        ///  InsertTAGNumberWithSerial

        /// </summary>

        /// <param name="objSerialTagNumber"></param>

        /// <returns></returns>

        public int InsertTAGNumberWithSerial(SerialTagNumber objSerialTagNumber)

        {

            if (mapper == null) mapper = Mapper.Instance();



            // Uses a different insert statement from InsertTAGNumber for the same parameter type,
            // and returns its key the same way as InsertSerialNumber.
            return (int)mapper.Insert("InsertTAGNumberWithSerial", objSerialTagNumber);

        }



        /// <summary>

        /// InsertTAGNumber

        /// </summary>

        /// <param name="objSerialTagNumber"></param>

        /// <returns></returns>

        public int InsertTAGNumber(SerialTagNumber objSerialTagNumber)

        {

            if (mapper == null) mapper = Mapper.Instance();



            return (int)mapper.Insert("InsertTAGNumber", objSerialTagNumber);

        }



        /// <summary>

        /// UpdateDocumentReference

        /// </summary>

        /// <param name="objDocRef"></param>

        public void UpdateDocRef(DocumentReferenceNew objDocRef)

        {

            if (mapper == null) mapper = Mapper.Instance();



            // The only method here that takes a DocumentReferenceNew. Its statement id is
            // UpdateDocRef, not the name in the summary.
            mapper.Update("UpdateDocRef", objDocRef);

        }



        /// <summary>

        /// UpdateTAGNumberBySerialNumber

        /// </summary>

        /// <param name="objSerialTagNumber"></param>

        public void UpdateTAGNumberBySerialNumber(SerialTagNumber objSerialTagNumber)

        {

            if (mapper == null) mapper = Mapper.Instance();



            mapper.Update("UpdateTAGNumberBySerialNumber", objSerialTagNumber);

        }



        /// <summary>

        /// UpdateTAGNumber

        /// </summary>

        /// <param name="objSerialTagNumber"></param>

        public void UpdateTAGNumber(SerialTagNumber objSerialTagNumber)

        {

            if (mapper == null) mapper = Mapper.Instance();



            mapper.Update("UpdateTAGNumber", objSerialTagNumber);

        }



        /// <summary>

        /// DeleteSerialTagNumbers

        /// </summary>

        /// <param name="sIdSerialNumber"></param>

        public void DeleteSerialTagNumbers(string sIdSerialNumber)

        {

            if (mapper == null) mapper = Mapper.Instance();



            // The id arrives as a string and is passed to the statement unchanged.
            mapper.Delete("DeleteSerialTagNumbers", sIdSerialNumber);

        }



        /// <summary>

        /// DeleteTagNumberxSerialnumber

        /// </summary>

        /// <param name="IDTnSn"></param>

        public void DeleteTagNumberxSerialnumber(int IDTnSn)

        {

            if (mapper == null) mapper = Mapper.Instance();



            // Takes a single int key, like the three delete methods that follow.
            mapper.Delete("DeleteTagNumberxSerialnumber", IDTnSn);

        }



        /// <summary>

        /// DeleteDocumentReferenceByIDTagNum

        /// </summary>

        /// <param name="IdTNSN"></param>

        public void DeleteDocumentReferenceByIDTagNum(int IdTNSN)

        {

            if (mapper == null) mapper = Mapper.Instance();



            // Document references can be removed by this tag/serial key or, in the next method, by
            // their own id.
            mapper.Delete("DeleteDocumentReferenceByIDTagNum", IdTNSN);

        }



        /// <summary>

        /// DeleteDocumentReferenceByidDocRef

        /// </summary>

        /// <param name="IdDocRef"></param>

        public void DeleteDocumentReferenceByidDocRef(int IdDocRef)

        {

            if (mapper == null) mapper = Mapper.Instance();



            mapper.Delete("DeleteDocumentReferenceByidDocRef", IdDocRef);

        }



        /// <summary>

        /// DeleteAttachedFilebyIdDocRef

        /// </summary>

        /// <param name="IdDocRef"></param>

        public void DeleteAttachedFilebyIdDocRef(int IdDocRef)

        {

            if (mapper == null) mapper = Mapper.Instance();



            mapper.Delete("DeleteAttachedFilebyIdDocRef", IdDocRef);

        }



        /// <summary>

        /// SelectImagesActivosFijosByIdSerialNumber

        /// </summary>

        /// <param name="objSerialTagNumber"></param>

        /// <returns></returns>

        public IList<SerialTagNumber> SelectImagesActivosFijosByIdSerialNumber(SerialTagNumber objSerialTagNumber)

        {

            if (mapper == null) mapper = Mapper.Instance();



            // The image lookups by serial and by tag use the same parameter and result types and
            // differ only in statement id.
            return mapper.QueryForList<SerialTagNumber>("SelectImagesActivosFijosByIdSerialNumber", objSerialTagNumber);

        }



        /// <summary>

        /// SelectImagesActivosFijosByIdTagNumber

        /// </summary>

        /// <param name="objSerialTagNumber"></param>

        /// <returns></returns>

        public IList<SerialTagNumber> SelectImagesActivosFijosByIdTagNumber(SerialTagNumber objSerialTagNumber)

        {

            if (mapper == null) mapper = Mapper.Instance();



            return mapper.QueryForList<SerialTagNumber>("SelectImagesActivosFijosByIdTagNumber", objSerialTagNumber);

        }



        /// <summary>

        /// Validate if the Serialnumber has the same amount

        /// </summary>

        /// <param name="idDetalleFactura"></param>

        /// <returns></returns>

        public bool ValidateSerialNumberQuantity(int idDetalleFactura)

        {

            if (mapper == null) mapper = Mapper.Instance();



            // The statement makes the comparison; this method only returns its single result as
            // bool for the detail id.
            return mapper.QueryForObject<bool>("ValidateSerialNumberQuantity", idDetalleFactura);

        }



        /// <summary>

        /// EsEditable

        /// </summary>

        /// <param name="IdFatura"></param>

        /// <returns></returns>

        public bool EsEditable(int IdFatura)

        {

            if (mapper == null) mapper = Mapper.Instance();



            // Returns a bool for the invoice id passed as IdFatura.
            return mapper.QueryForObject<bool>("EsEditable", IdFatura);

        }

    }

}
