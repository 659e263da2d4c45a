/*
 * Works out the next invoice number for an invoice template. GetInvoiceNumber loads the template
 * by id and hands it to NextInvoiceNumber. That method scans the existing invoices that match the
 * template's company, operation type and prefix, and keeps only those whose sequence length equals
 * the template's. It takes the highest number that parses and formats the result with the
 * template's GenerateNumber. The template's StartNumber only counts when it is not -1 and no
 * existing invoice gave a number. Both methods catch any failure and throw a new Exception whose
 * text holds only the inner message.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.DAL;
using System.Data.SqlClient;
using Brimelor.Shared;

namespace SupplyTrack.BLL
{
    public class InvoiceTemplateBLL : GenericBLL<InvoiceTemplate, InvoiceTemplateDAL, int, InvoiceTemplate>
    {
        #region Operaciones Constructor
        public InvoiceTemplateBLL(LoginInfo info)
            : base(info)
        {

        }
        #endregion Operaciones Constructor

        /// <summary>
        /// Obtiene el siguiente numero disponible a asignar para la añadir a una nueva factura
        /// </summary>
        /// <param name="IdInvoiceTemplate">Id de la plantilla de la cual se generara el numero</param>
        public string GetInvoiceNumber(int IdInvoiceTemplate)
        {

            try
            {

                // An empty string is what callers get when no template matches the id.
                string invoiceNumber = string.Empty;

                InvoiceTemplate objInvoiceTemplate = new InvoiceTemplate();
                objInvoiceTemplate = Select(IdInvoiceTemplate);

                if (objInvoiceTemplate != null)
                {
                    invoiceNumber = NextInvoiceNumber(objInvoiceTemplate);
                }

                return invoiceNumber;

            }
            catch (Exception ex)
            {
                // Only ex.Message is carried over; the original exception is not attached as an
                // inner exception, so its type and stack trace are lost.
                throw new Exception("Error - Tier:DAL; Location:InvoiceTemplateBLL; Class:InvoiceTemplateDAL; Method:GetInvoiceNumber; " + ex.Message);
            }

        }


        /// <summary>
        /// Genera el siguiente numero disponible
        /// <param name="objInvoiceTemplate">Id de la plantilla de la cual se generara el numero</param>
        /// </summary>
        public string NextInvoiceNumber(InvoiceTemplate objInvoiceTemplate)
        {

            try
            {

                InvoiceTemplateDAL objInvoiceTemplateDAL = new InvoiceTemplateDAL();
                // li is the login info held by the GenericBLL base and passed on to the invoice
                // BLL.
                FacturaBLL facturabll = new FacturaBLL(li);



                // valorEncontrado is tracked apart from the maximum because a parsed number of 0
                // would leave consecutivoMaximo unchanged.
                long consecutivoMaximo = 0;
                bool valorEncontrado = false;

                IList<Factura> facturas = new List<Factura>();

                FacturaFinder facturaFinder = new FacturaFinder();
                facturaFinder.IdCompania = objInvoiceTemplate.IdCompany;
                // Compra is true only when OperationType equals the Purchase resource string; any
                // other value searches non-purchase invoices.
                facturaFinder.Compra = objInvoiceTemplate.OperationType == Resources.SupplyTrack.Purchase ? true : false;
                facturaFinder.Folio = objInvoiceTemplate.PatternPrefix;

                facturas = facturabll.SelectFacturaByMaterial(facturaFinder);

                foreach (Factura factura in facturas)
                {

                    // Invoices whose sequence part differs in length from the template's are
                    // skipped, so numbers from another pattern cannot raise the maximum.
                    if (objInvoiceTemplate.SequenceLength == objInvoiceTemplate.GetSequenceLength(factura.NumeroFactura))
                    {

                        // A null from ParseNumber means the invoice number gave no value; such an
                        // invoice neither counts as found nor changes the maximum.
                        long? numero = objInvoiceTemplate.ParseNumber(factura.NumeroFactura);

                        if (numero != null)
                        {
                            valorEncontrado = true;
                        }

                        if (numero != null && numero.Value > consecutivoMaximo)
                        {
                            consecutivoMaximo = numero.Value;
                        }

                    }

                }

                // For example, with StartNumber 500 and no parsable invoices the result is
                // GenerateNumber(500), and with StartNumber -1 and none it is GenerateNumber(1).
                if (objInvoiceTemplate.StartNumber != -1 && !valorEncontrado)
                {
                    if (consecutivoMaximo == 0)
                    {
                        consecutivoMaximo = objInvoiceTemplate.StartNumber;
                        return objInvoiceTemplate.GenerateNumber(consecutivoMaximo);
                    }
                }

                // Once invoices are found, StartNumber is ignored: if the highest parsed number is
                // 42, the result is GenerateNumber(43).
                return objInvoiceTemplate.GenerateNumber(consecutivoMaximo + 1);

            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:InvoiceTemplateBLL; Class:InvoiceTemplateDAL; Method:NextInvoiceNumber; " + ex.Message);
            }

        }

        /// <summary>
        /// There is no try/catch here, so exceptions from the DAL reach the caller unchanged.
        /// </summary>
        public bool ExistInvoiceTemplate(InvoiceTemplate obj)
        {
            InvoiceTemplateDAL objInvoiceTemplateDAL = new InvoiceTemplateDAL();
            return objInvoiceTemplateDAL.ExistInvoiceTemplate(obj);
        }

    }
}
