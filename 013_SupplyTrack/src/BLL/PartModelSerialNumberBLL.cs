/*
 * Business rules for serial-number records tied to invoice details and package identifiers; each
 * query goes through a data access object that is handed this object's mapper. Inserting a serial
 * number first reads the invoice detail inside a transaction and copies its part id onto the
 * record. It then commits and inserts the record. The helpers roll back when needed and rethrow a
 * wrapped exception that carries the inner message. The mass-load insert does no transaction or
 * part lookup and passes the record straight to the data layer.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
namespace SupplyTrack.BLL
{
    /// <summary>
    /// Class that represents the Business Logic Layer for Part Model Serial Number Object;
    /// </summary>
    public class PartModelSerialNumberBLL : GenericBLL<PartModelSerialNumber, PartModelSerialNumberDAL, Int32, PartModelSerialNumberFinder>
    {
        /// <summary>
        /// Passes the login info to the generic base; the constructor does no other setup.
        /// </summary>
        public PartModelSerialNumberBLL(LoginInfo info)
            : base(info)
        {

        }
        /// <summary>
        /// Select Available Records of Serial Number and Package Identifier not related in Serial Number
        /// </summary>
        /// <param name="idInvoiceDetail">Id Invoice Detail</param>
        /// <param name="idPackingListDetail">Id Packing List Detail</param>
        public IList<PartModelSerialNumber> SelectAvailable(int idInvoiceDetail, int idPackingListDetail)
        {
            IList<PartModelSerialNumber> list = null;
            PartModelSerialNumberDAL modelSerialNumberDAL = new PartModelSerialNumberDAL();
            // The DAL gets this object's mapper, so its select runs through the same mapper as the
            // rest of this class.
            modelSerialNumberDAL.Map = mapper;
            PartModelSerialNumberFinder finder = new PartModelSerialNumberFinder();
            finder.IdInvoiceDetail = idInvoiceDetail;
            // The finder combines the invoice detail, the packing list detail and
            // PackageIdentifierRelated set to false; how these filter rows is up to the mapped
            // select.
            finder.PackageIdentifierRelated = false;
            finder.IdPackingListDetail = idPackingListDetail;
            list = modelSerialNumberDAL.Select(finder);
            return list;
        }

        /// <summary>
        /// Insert Record of Serial Number and Package Identifier
        /// </summary>
        /// <param name="partModelSerialNumber">Object Model of Relationship of PartModelSerialNumber To PackageIdentifier</param>
        /// <returns>Id Record Inserted</returns>
        public int InsertSerialNumber(PartModelSerialNumber partModelSerialNumber)
        {
            FacturaDetalleDAL invoiceDetailDAL = new FacturaDetalleDAL();
            // The invoice detail lookup runs inside this transaction; if it throws,
            // SelectInvoiceDetail rolls back before rethrowing, so the commit is never reached.
            mapper.BeginTransaction();
            FacturaDetalle invoiceDetail = SelectInvoiceDetail(partModelSerialNumber.IdInvoiceDetail);
            // The part id comes from the invoice detail, so callers don't need to set IdPart on
            // the record.
            partModelSerialNumber.IdPart = invoiceDetail.IdParte;
            // The commit happens before the insert, so the insert below runs after this
            // transaction has ended; the value returned is the id the data layer gives back.
            mapper.CommitTransaction();
            return InsertPartModelSerialNumberDAL(partModelSerialNumber);
        }

        private FacturaDetalle SelectInvoiceDetail(int idInvoiceDetail)
        {
            FacturaDetalleDAL invoiceDetailDAL = new FacturaDetalleDAL();
            invoiceDetailDAL.Map = mapper;
            FacturaDetalle invoiceDetail;
            try
            {
                invoiceDetail = invoiceDetailDAL.Select(idInvoiceDetail);
            }
            catch (Exception ex)
            {
                // The rollback is unconditional, so this helper expects a transaction already
                // begun by its caller, as InsertSerialNumber does.
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:PartModelSerialNumberBLL.cs; Class:PartModelSerialNumberDAL; Method:SelectInvoiceDetail;\n" + ex.Message);
            }
            return invoiceDetail;
        }

        private int InsertPartModelSerialNumberDAL(PartModelSerialNumber partModelSerialNumber)
        {
            PartModelSerialNumberDAL partModelSerialNumberDAL;
            partModelSerialNumberDAL = new PartModelSerialNumberDAL();
            partModelSerialNumberDAL.Map = mapper;
            try
            {
                return partModelSerialNumberDAL.Insert(partModelSerialNumber);
            }
            catch (Exception ex)
            {
                // Rolls back only when a session is open, so a failure with no transaction active
                // is still wrapped and rethrown without a rollback call.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // The new exception adds tier, location and method text in front of the inner
                // message.
                throw new Exception("Error - Tier:DAL; Location:PartModelSerialNumberBLL.cs; Class:PartModelSerialNumberDAL; Method:InsertPartModelSerialNumberDAL;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Inserta los números de serie provenientes de una Carga Masiva
        /// </summary>
        public int InsertSerialNumberFromDML(PartModelSerialNumber param)
        {
            PartModelSerialNumberDAL partModelSerialNumberDAL;
            partModelSerialNumberDAL = new PartModelSerialNumberDAL();
            // The DAL gets no mapper from this object, and the record is inserted as given, with
            // no transaction and no part lookup.
            return partModelSerialNumberDAL.InsertSerialNumberFromDML(param);
        }
    }
}
