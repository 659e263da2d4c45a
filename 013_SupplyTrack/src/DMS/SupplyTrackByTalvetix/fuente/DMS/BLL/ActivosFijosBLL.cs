/*
 * Business layer for fixed-asset records tied to invoice lines: serial numbers, tag numbers,
 * pedimentos, document references and images. Every method builds a new ActivosFijosDAL and
 * forwards to it, so the class holds no state of its own. The only shared input is
 * LoginInfo.CurrentLoginInfo, whose company and culture are copied into search requests. The three
 * InsertUpdate methods first run existence queries and then choose either a DAL update, which
 * yields -1, or a DAL insert, whose result is returned. Date-shaped search text is reparsed using
 * the session culture before it reaches the DAL.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Globalization;

namespace SupplyTrack.BLL
{
    public class ActivosFijosBLL
    {

        #region Consultas
        /// <summary>
        /// Searches invoices for the current session's company and culture. A null value throws at
        /// the Length check. Text of exactly ten characters with '/' at indexes 2 and 5 is treated
        /// as a date and rewritten before the query; all other text is sent as typed.
        /// </summary>
        public IList<ActivosFijosWS> SelectInvoicesAvtivosFijosWS(string value)
        {
            ActivosFijos objActivosFijos = new ActivosFijos();
            objActivosFijos.Value = value;
            // Company and culture are taken from the current session, not from the caller, so the
            // same search text can give different results for different logins.
            objActivosFijos.IdCompania = LoginInfo.CurrentLoginInfo.IdCompany;
            objActivosFijos.Culture = LoginInfo.CurrentLoginInfo.Culture;
            if (value.Length == 10)
                if (value.Substring(2, 1).Equals("/") && value.Substring(5, 1).Equals("/"))
                {
                    CultureInfo culture = new CultureInfo(LoginInfo.CurrentLoginInfo.Culture);
                    // Only es-MX reads the day first; every other culture reads the month first,
                    // so under any other culture a day-first value whose day is above 12 fails to
                    // parse.
                    String format = LoginInfo.CurrentLoginInfo.Culture == "es-MX" ? "dd/MM/yyyy" : "MM/dd/yyyy";
                    DateTime d;
                    if (DateTime.TryParseExact(value, format, culture,
                                              DateTimeStyles.None, out d))
                    {
                        // On success the value becomes DateTime.ToString() in the current thread
                        // culture, including a time part; on a failed parse the original text
                        // stays in Value.
                        objActivosFijos.Value = d.ToString();
                    }
                }

            ActivosFijosDAL objActivosFijosWSDAL = new ActivosFijosDAL();
            return objActivosFijosWSDAL.SelectInvoicesAvtivosFijosWS(objActivosFijos);
        }

        /// <summary>
        /// Same session-scoped request as the invoice search but with no date handling, so the text
        /// goes to the DAL unchanged.
        /// </summary>
        public IList<ActivosFijosWS> ActivosFijosSerialNumberTagNumber(string value)
        {
            ActivosFijos objActivosFijos = new ActivosFijos();
            objActivosFijos.Value = value;
            objActivosFijos.IdCompania = LoginInfo.CurrentLoginInfo.IdCompany;
            objActivosFijos.Culture = LoginInfo.CurrentLoginInfo.Culture;
            ActivosFijosDAL objActivosFijosWSDAL = new ActivosFijosDAL();
            return objActivosFijosWSDAL.ActivosFijosSerialNumberTagNumber(objActivosFijos);
        }

        public IList<ActivosFijos> SelectInvoiceDetailsByIdFactura(ActivosFijos objActivosFijos)
        {
            ActivosFijosDAL objActivosFijosDAL = new ActivosFijosDAL();
            // Overwrites Culture on the caller's own object, so after the call the caller's
            // instance carries the session culture.
            objActivosFijos.Culture = LoginInfo.CurrentLoginInfo.Culture;
            return objActivosFijosDAL.SelectInvoiceDetailsByIdFactura(objActivosFijos);
        }

        /// <summary>
        /// Differs from SelectActivosFijosByIdDetalleFactura only in the DAL query it calls; both
        /// take an invoice-detail id and return SerialTagNumber rows.
        /// </summary>
        public IList<SerialTagNumber> SelectActivosFijosByIdDetalleFacturaSerial(int IdDetalleFactura)
        {
            ActivosFijosDAL objActivosFijosDAL = new ActivosFijosDAL();
            return objActivosFijosDAL.SelectActivosFijosByIdDetalleFacturaSerial(IdDetalleFactura);
        }

        public IList<SerialTagNumber> SelectActivosFijosByIdDetalleFactura(int IdDetalleFactura)
        {
            ActivosFijosDAL objActivosFijosDAL = new ActivosFijosDAL();
            return objActivosFijosDAL.SelectActivosFijosByIdDetalleFactura(IdDetalleFactura);
        }

        public SerialTagNumber SelectActivosFijosByIdSerialNumber(int IdSerialNumber)
        {
            ActivosFijosDAL objActivosFijosDAL = new ActivosFijosDAL();
            return objActivosFijosDAL.SelectActivosFijosByIdSerialNumber(IdSerialNumber);
        }

        /// <summary>
        /// Returns the pedimento ids linked to an invoice. Each id can be passed to
        /// SelectNumPedimentoById and SelectTipoOperacionById, which take the same kind of id.
        /// </summary>
        public IList<int> ObtenerPedimentosxIdFactura(int IdFactura)
        {
            ActivosFijosDAL objActivosFijosDAL = new ActivosFijosDAL();
            return objActivosFijosDAL.ObtenerPedimentosxIdFactura(IdFactura);
        }

        public string SelectNumPedimentoById(int IdPedimento)
        {
            ActivosFijosDAL objActivosFijosDAL = new ActivosFijosDAL();
            return objActivosFijosDAL.SelectNumPedimentoById(IdPedimento);
        }

        public int SelectTipoOperacionById(int IdPedimento)
        {
            ActivosFijosDAL objActivosFijosDAL = new ActivosFijosDAL();
            return objActivosFijosDAL.SelectTipoOperacionById(IdPedimento);
        }

        /// <summary>
        /// Its result is an invoice id, the kind of value that EsEditable and
        /// ObtenerPedimentosxIdFactura take.
        /// </summary>
        public int SelectIdFacturaByIdDetalleFactura(int IdDetalleFactura)
        {
            ActivosFijosDAL objActivosFijosDAL = new ActivosFijosDAL();
            return objActivosFijosDAL.SelectIdFacturaByIdDetalleFactura(IdDetalleFactura);
        }


        /// <summary>
        /// The four Existe checks below are the existence tests the InsertUpdate methods use to
        /// choose their path; each answer comes entirely from the DAL.
        /// </summary>
        public bool ExisteIdSerialNumber(SerialTagNumber objSerialTagNumber)
        {
            ActivosFijosDAL objActivosFijosDAL = new ActivosFijosDAL();
            return objActivosFijosDAL.ExisteIdSerialNumber(objSerialTagNumber);
        }

        public bool ExisteSerialNumberByIdFactura(SerialTagNumber objSerialTagNumber)
        {
            ActivosFijosDAL objActivosFijosDAL = new ActivosFijosDAL();
            return objActivosFijosDAL.ExisteSerialNumberByIdFactura(objSerialTagNumber);
        }

        public bool ExisteSerialTAGNumber(SerialTagNumber objSerialTagNumber)
        {
            ActivosFijosDAL objActivosFijosDAL = new ActivosFijosDAL();
            return objActivosFijosDAL.ExisteSerialTAGNumber(objSerialTagNumber);
        }

        public bool ExisteTAGNumber(SerialTagNumber objSerialTagNumber)
        {
            ActivosFijosDAL objActivosFijosDAL = new ActivosFijosDAL();
            return objActivosFijosDAL.ExisteTAGNumber(objSerialTagNumber);
        }


        /// <summary>
        /// Metodo BLL que ejecuta la consulta que retorna idSerialNumber de la tabla SerialNumber
        /// </summary>
        /// <param name="IdTagNumberXSerialNumber"> IdTagNumberXSerialNumber </param>
        /// <returns>int</returns>
        public int GetSerialNumber(int IdTagNumberXSerialNumber)
        {
            ActivosFijosDAL objActivosFijosDAL = new ActivosFijosDAL();
            return objActivosFijosDAL.GetSerialNumber(IdTagNumberXSerialNumber);
        }

        /// <summary>
        /// Ejecuta la consulta que obtiene el dato Model de la tabla Detalle Factura
        /// </summary>
        /// <param name="idDetalleFactura">IdDetalleFactura</param>
        /// <returns>string</returns>
        public string GetModel(int idDetalleFactura)
        {
            ActivosFijosDAL _dalActivosFijos = new ActivosFijosDAL();
            return _dalActivosFijos.GetModel(idDetalleFactura);
        }

        /// <summary>
        /// Ejecuta la consulta que obtiene el dato Brand de la tabla Detalle Factura
        /// </summary>
        /// <param name="idDetalleFactura">IdDetalleFactura</param>
        /// <returns>string</returns>
        public string GetBrand(int idDetalleFactura)
        {
            ActivosFijosDAL _dalActivosFijos = new ActivosFijosDAL();
            return _dalActivosFijos.GetBrand(idDetalleFactura);
        }

        /// <summary>
        /// Ejecuta la consulta que obtiene el dato SubModel de la tabla Detalle Factura
        /// </summary>
        /// <param name="idDetalleFactura">IdDetalleFactura</param>
        /// <returns>string</returns>
        public string GetSubModel(int idDetalleFactura)
        {
            ActivosFijosDAL _dalActivosFijos = new ActivosFijosDAL();
            return _dalActivosFijos.GetSubModel(idDetalleFactura);
        }

        /// <summary>
        /// Ejecuta la consulta que obtiene el documentReference a partir de el IdTagNumberXSerialNumber
        /// </summary>
        /// <param name="IdTNxSN">IdTagNumberXSerialNumber</param>
        /// <returns>int</returns>
        public int GetIdDocumentReferenceByidTNxSN(int IdTNxSN)
        {
            ActivosFijosDAL _dalActivosFijos = new ActivosFijosDAL();
            return _dalActivosFijos.GetIdDocumentReferenceByidTNxSN(IdTNxSN);
        }

        /// <summary>
        /// Ejecuta la consulta que obtiene documentsid que tienen  un documentReference pero que ya no es usado
        /// </summary>
        /// <param name="IdTNxSN">IdTagNumberXSerialNumber</param>
        /// <returns>IList<int></returns>
        public IList<int> SelectDocumentRefVoid(int IdTNxSN)
        {
            ActivosFijosDAL _dalActivosFijos = new ActivosFijosDAL();
            return _dalActivosFijos.SelectDocumentRefVoid(IdTNxSN);
        }




        #endregion

        #region inserciones
        /// <summary>
        /// Metodo BLL que ejecuta el Insert o Update de un SerialNumber
        /// </summary>
        /// <param name="objSerialTagNumber"> objeto de tipo SerialTagNumber </param>
        /// <returns>int</returns>
        public int InsertUpdateSerialNumber(SerialTagNumber objSerialTagNumber)
        {
            // Existence checks run through a second ActivosFijosBLL; since the class holds no
            // state, this behaves the same as calling them on this instance.
            ActivosFijosBLL objActivosFijosBLL = new ActivosFijosBLL();
            ActivosFijosDAL objActivosFijosDAL = new ActivosFijosDAL();

            // This check runs before anything else. A serial number already present on the invoice
            // stops both update and insert with the localized message, formatted with the serial
            // number as its argument.
            if (objActivosFijosBLL.ExisteSerialNumberByIdFactura(objSerialTagNumber))
            {
                String _flagSerialNumberAlreadyExists = Resources.SupplyTrack.SerialNumberAlreadyExists;
                _flagSerialNumberAlreadyExists = String.Format(_flagSerialNumberAlreadyExists, objSerialTagNumber.SerialNumber);
                throw new Exception(_flagSerialNumberAlreadyExists);
            }

            // An existing IdSerialNumber means update; the method then falls through and returns
            // -1 rather than an id.
            if (objActivosFijosBLL.ExisteIdSerialNumber(objSerialTagNumber))
            {
                objActivosFijosDAL.UpdateSerialNumber(objSerialTagNumber);
            }
            else
            {
                // New rows are allowed only while ValidateSerialNumberQuantity returns true for
                // the invoice line; the insert's return value is passed back to the caller.
                if (ValidateSerialNumberQuantity(objSerialTagNumber.IdDetalleFactura))
                {
                    return objActivosFijosDAL.InsertSerialNumber(objSerialTagNumber);
                }
                else
                {
                    throw new Exception(Resources.SupplyTrack.CantAddMoreSerialNumbers);
                }
            }
            return -1;
        }

        public int InsertUpdateTAGNumber(SerialTagNumber objSerialTagNumber)
        {
            ActivosFijosBLL objActivosFijosBLL = new ActivosFijosBLL();
            ActivosFijosDAL objActivosFijosDAL = new ActivosFijosDAL();

            // Tag numbers are handled only for a serial number that already exists. If it does not
            // exist, nothing is written and -1 comes back, the same value an update returns, so -1
            // alone does not tell the caller which case happened.
            if (objActivosFijosBLL.ExisteIdSerialNumber(objSerialTagNumber))
            {
                // An existing serial-tag pairing is updated; otherwise a tag is inserted together
                // with the serial link and the DAL's return value is returned.
                if (objActivosFijosBLL.ExisteSerialTAGNumber(objSerialTagNumber))
                {
                    objActivosFijosDAL.UpdateTAGNumberBySerialNumber(objSerialTagNumber);
                }
                else
                {
                    return objActivosFijosDAL.InsertTAGNumberWithSerial(objSerialTagNumber);
                }
            }
            return -1;
        }

        public int InsertUpdateDetail(SerialTagNumber objSerialTagNumber)
        {
            ActivosFijosBLL objActivosFijosBLL = new ActivosFijosBLL();
            ActivosFijosDAL objActivosFijosDAL = new ActivosFijosDAL();

            // Unlike InsertUpdateTAGNumber, this path needs no existing serial number: an existing
            // tag is updated (result -1) and a missing one is inserted, returning the DAL value.
            if (objActivosFijosBLL.ExisteTAGNumber(objSerialTagNumber))
            {
                objActivosFijosDAL.UpdateTAGNumber(objSerialTagNumber);
            }
            else
            {
                return objActivosFijosDAL.InsertTAGNumber(objSerialTagNumber);
            }
            return -1;
        }

        /// <summary>
        /// Metodo BLL que ejecuta el update de la precentidad de un documentreference
        /// </summary>
        /// <param name="DocRef"> DocRef </param>
        public void UpdateDocRef(DocumentReferenceNew DocRef)
        {
            ActivosFijosDAL objActivosFijosDAL = new ActivosFijosDAL();
            objActivosFijosDAL.UpdateDocRef(DocRef);
        }

        #endregion

        #region borrados
        /// <summary>
        /// The serial-number id arrives as a string and is handed to the DAL as is, with no parsing
        /// here.
        /// </summary>
        public void DeleteSerialTagNumbers(string sIdSerialNumber)
        {
            ActivosFijosDAL objActivosFijosDAL = new ActivosFijosDAL();
            objActivosFijosDAL.DeleteSerialTagNumbers(sIdSerialNumber);
        }

        /// <summary>
        /// Each delete below is a separate DAL call with no checks here, so when removing related
        /// records the caller decides the order of the calls.
        /// </summary>
        public void DeleteTagNumberxSerialnumber(int IDTnSn)
        {
            ActivosFijosDAL objActivosFijosDAL = new ActivosFijosDAL();
            objActivosFijosDAL.DeleteTagNumberxSerialnumber(IDTnSn);
        }

        public void DeleteDocumentReferenceByIDTagNum(int IdTNSN)
        {
            ActivosFijosDAL objActivosFijosDAL = new ActivosFijosDAL();
            objActivosFijosDAL.DeleteDocumentReferenceByIDTagNum(IdTNSN);
        }

        public void DeleteDocumentReferenceByidDocRef(int IdDocRef)
        {
            ActivosFijosDAL objActivosFijosDAL = new ActivosFijosDAL();
            objActivosFijosDAL.DeleteDocumentReferenceByidDocRef(IdDocRef);
        }
        public void DeleteAttachedFilebyIdDocRef(int IdDocRef)
        {
            ActivosFijosDAL objActivosFijosDAL = new ActivosFijosDAL();
            objActivosFijosDAL.DeleteAttachedFilebyIdDocRef(IdDocRef);
        }
        #endregion

        /// <summary>
        /// Image lookups pass the whole SerialTagNumber to the DAL; which of its fields are read is
        /// decided there.
        /// </summary>
        public IList<SerialTagNumber> SelectImagesActivosFijosByIdSerialNumber(SerialTagNumber objSerialTagNumber)
        {
            ActivosFijosDAL objActivosFijosDAL = new ActivosFijosDAL();
            return objActivosFijosDAL.SelectImagesActivosFijosByIdSerialNumber(objSerialTagNumber);
        }

        public IList<SerialTagNumber> SelectImagesActivosFijosByIdTagNumber(SerialTagNumber objSerialTagNumber)
        {
            ActivosFijosDAL objActivosFijosDAL = new ActivosFijosDAL();
            return objActivosFijosDAL.SelectImagesActivosFijosByIdTagNumber(objSerialTagNumber);
        }

        /// <summary>
        /// Gate used by InsertUpdateSerialNumber: false blocks new serial numbers for the invoice
        /// line with the CantAddMoreSerialNumbers error.
        /// </summary>
        public bool ValidateSerialNumberQuantity(int idDetalleFactura)
        {
            ActivosFijosDAL _dalActivosFijos = new ActivosFijosDAL();
            return _dalActivosFijos.ValidateSerialNumberQuantity(idDetalleFactura);
        }

        /// <summary>
        /// Editability is decided wholly by the DAL for the given invoice id. The write methods in
        /// this class do not consult it, so callers that need the check must make it themselves.
        /// </summary>
        public bool EsEditable(int IdFactura)
        {
            ActivosFijosDAL _dalActivosFijos = new ActivosFijosDAL();
            return _dalActivosFijos.EsEditable(IdFactura);
        }
    }
}
