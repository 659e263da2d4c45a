/*
 * Handles data access for CFD invoice records through iBATIS.NET: each method fetches the mapper
 * singleton on first use and runs one named mapped statement, passing its argument as the
 * parameter object. Besides the base ids set in the constructor, it updates PDF/XML, log, service
 * and linked-invoice data, lists, inserts and deletes records, and checks attachments.
 * ValidateAttachmentDocument combines three separate attachment queries, each its own round trip,
 * into one yes/no answer.
 */
using BrimelorD.Logic;
using SupplyTrack.Objects;
using System.Collections.Generic;

namespace SupplyTrack.DAL
{
    public class InvoiceCFDDAL : GenericDAL<InvoiceCFD, int, InvoiceCFDFinder>
    {
        public InvoiceCFDDAL()
        {
            // These statement ids go to the base class through its fields, in the same way as in
            // the other DAL classes.
            selectString = "SelectInvoiceCFD";
            selectObjectString = "SelectObjectInvoiceCFD";
            updateString = "UpdateInvoiceCFD";
            insertString = "InsertInvoiceCFD";
        }

        public void AddPDFandXMLinPurcharseInvoice(InvoiceCFDFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Runs through QueryForObject and discards the result, so the statement's side effects
            // are the method's only outcome.
            mapper.QueryForObject("AddPDFandXMLinPurcharseInvoice", param);
        }
        public int UpdateInvoiceCFDLog(InvoiceCFD param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Update returns the affected row count reported by the statement, as do the three
            // update methods below.
            return mapper.Update("UpdateInvoiceCFDLog", param);
        }
        public int UpdatePDFandXML(InvoiceCFD param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.Update("UpdatePDFandXML", param);
        }
        public int UpdateInvoiceCFDService(InvoiceCFD param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.Update("UpdateInvoiceCFDService", param);
        }
        public int UpdateInvoiceCFDLinkedInvoice(InvoiceCFD param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.Update("UpdateInvoiceCFDLinkedInvoice", param);
        }

        public IList<InvoiceCFD> SelectNull(InvoiceCFD param)
        {
            // This local mapper hides the inherited field, so the null check below always passes
            // and the singleton is fetched on each call.
            IBatisNet.DataMapper.ISqlMapper mapper = null;
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (IList<InvoiceCFD>)mapper.QueryForList<InvoiceCFD>("SelectNull", param);
        }
        public IList<InvoiceCFD> SelectCustomNull(InvoiceCFD param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (IList<InvoiceCFD>)mapper.QueryForList<InvoiceCFD>("SelectCustomNull", param);
        }

        public IList<InvoiceCFD> SelectCFD(InvoiceCFDFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (IList<InvoiceCFD>)mapper.QueryForList<InvoiceCFD>("SelectCFD", param);
        }
        public void DeleteCFDI(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The bare integer is the parameter object, and the row count Delete returns is
            // dropped.
            mapper.Delete("DeleteCFDI", param);
        }
        public int InsertPDF(InvoiceCFD param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Insert returns object, and the cast to int throws if the statement yields null or a
            // boxed type other than int.
            return (int)mapper.Insert("InsertPDF", param);
        }
        public int SelectLastInvoice(InvoiceCFD param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The statement id is SelectLastInvo, shorter than the method name, and its single
            // result is mapped straight to int.
            return mapper.QueryForObject<int>("SelectLastInvo",param);
        }
        public InvoiceCFD SelectObjectInvoicePDF(InvoiceCFD param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<InvoiceCFD>("SelectObjectInvoicePDF", param);
        }

        /// <summary>
        /// This has the same shape as SelectObjectInvoicePDF but runs its own statement,
        /// SelectObjInvoicePDF.
        /// </summary>
        public InvoiceCFD SelectObjInvoicePDF(InvoiceCFD param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<InvoiceCFD>("SelectObjInvoicePDF", param);
        }

        public InvoiceCFD SelectInvoicePDFbyIdInvoiceCFD(InvoiceCFD param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<InvoiceCFD>("SelectInvoicePDFbyIdInvoiceCFD", param);
        }

        public bool ValidateAttachmentDocument(int IdLogisticInvoice)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            // All three checks run on every call, because each result is stored before they are
            // combined, so a failed first check still costs two more queries.
            bool ValidateAttachmentXMLCFDI = ValidateAttachmentDocumentXML(IdLogisticInvoice);
            bool ValidateAttachmentPDF = ValidateAttachmentDocumentPDF(IdLogisticInvoice);
            bool ValidateAttachmentST = ValidateAttachmentDocumentST(IdLogisticInvoice);

            // The result is true only when all three checks pass; for example XML true, PDF true
            // and ST false gives false.
            return (ValidateAttachmentXMLCFDI && ValidateAttachmentPDF != false && ValidateAttachmentST) ? true : false;
        }

        public bool ValidateAttachmentDocumentST(int IdLogisticInvoice)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Unlike the XML and PDF checks, this statement takes the raw id rather than a finder
            // object.
            return mapper.QueryForObject<bool>("ValidateAttachmentDocumentST", IdLogisticInvoice);
        }


        public bool ValidateAttachmentDocumentXML(int IdLogisticInvoice)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            AttachmentTypeFinder cfdi = new AttachmentTypeFinder();
            // Only IsCFDI is set, which tells this call apart from the PDF check that sends the
            // same statement with IsCFDIPDF.
            cfdi.IsCFDI = true;
            cfdi.IdDocument = IdLogisticInvoice;

            return mapper.QueryForObject<bool>("ValidateAttachmentDocument", cfdi);
        }

        public bool ValidateAttachmentDocumentPDF(int IdLogisticInvoice)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            AttachmentTypeFinder cfdi = new AttachmentTypeFinder();
            // IsCFDIPDF is the only flag that differs from the XML check, and IdDocument carries
            // the logistic invoice id in both.
            cfdi.IsCFDIPDF = true;
            cfdi.IdDocument = IdLogisticInvoice;

            return mapper.QueryForObject<bool>("ValidateAttachmentDocument", cfdi);
        }
    }
}
