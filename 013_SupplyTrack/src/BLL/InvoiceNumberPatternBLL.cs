/*
 * Business-layer access to invoice number patterns, with pass-through calls and two checks against
 * existing invoices. The lookup, insert, update, delete and existence methods each build a fresh
 * InvoiceNumberPatternDAL, forward the call, and rethrow any failure as a plain Exception whose
 * message names the method. NextInvoiceNumber and IsInvoiceRelation also read invoices through a
 * FacturaBLL built from the login info. They test each invoice number against the pattern's
 * ParseNumber. One computes the next number to issue and the other reports whether any invoice
 * already follows the pattern.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class InvoiceNumberPatternBLL : GenericBLL<InvoiceNumberPattern, InvoiceNumberPatternDAL, int, InvoiceNumberPattern>
    {
        private InvoiceNumberPatternDAL objectInvoiceNumberPatternDAL = new InvoiceNumberPatternDAL();

        /// <summary>
        /// The LoginInfo goes to the base class, and NextInvoiceNumber and IsInvoiceRelation pass
        /// the inherited li on to FacturaBLL, so invoice reads run under the same login.
        /// </summary>
        public InvoiceNumberPatternBLL(LoginInfo li)
            : base(li)
        {
        }

        public IList<InvoiceNumberPattern> SelectInvoiceNumberPattern(int idCompania)
        {
            try
            {
                InvoiceNumberPatternDAL objectInvoiceNumberPatternDAL = new InvoiceNumberPatternDAL();
                IList<InvoiceNumberPattern> returnValue = objectInvoiceNumberPatternDAL.SelectInvoiceNumberPattern(idCompania);
                return returnValue;
            }
            catch (Exception e)
            {
                // Callers receive a plain Exception whose message is this location prefix followed
                // by the DAL's message; the original exception is not set as InnerException.
                throw new Exception("Error - Tier:DAL; Location:InvoiceNumberPatternBLL; Class:InvoiceNumberPatternDAL; Method:SelectInvoiceNumberPattern; " + e.Message);
            }
        }

        public InvoiceNumberPattern SelectObjectInvoiceNumberPatternById(int IdFacturaXPreFactura)
        {
            try
            {
                InvoiceNumberPatternDAL objectInvoiceNumberPatternDAL = new InvoiceNumberPatternDAL();
                InvoiceNumberPattern returnValue = objectInvoiceNumberPatternDAL.SelectObjectInvoiceNumberPatternById(IdFacturaXPreFactura);
                return returnValue;
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:InvoiceNumberPatternBLL; Class:InvoiceNumberPatternDAL; Method:SelectObjectInvoiceNumberPatternById; " + e.Message);
            }
        }

        public InvoiceNumberPattern SelectInvoiceNumberPatternByUniqueKey(InvoiceNumberPattern obj)
        {
            try
            {
                InvoiceNumberPatternDAL objectInvoiceNumberPatternDAL = new InvoiceNumberPatternDAL();
                InvoiceNumberPattern returnValue = objectInvoiceNumberPatternDAL.SelectInvoiceNumberPatternByUniqueKey(obj);
                return returnValue;
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:InvoiceNumberPatternBLL; Class:InvoiceNumberPatternDAL; Method:SelectInvoiceNumberPatternByUniqueKey; " + e.Message);
            }
        }

        public int InsertInvoiceNumberPattern(InvoiceNumberPattern obj)
        {
            try
            {
                // The -1 start value is never returned: the DAL result overwrites it, and a DAL
                // failure leaves through the catch instead.
                int result = -1;
                InvoiceNumberPatternDAL objectInvoiceNumberPatternDAL = new InvoiceNumberPatternDAL();
                result = objectInvoiceNumberPatternDAL.InsertInvoiceNumberPattern(obj);
                return result;
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:InvoiceNumberPatternBLL; Class:InvoiceNumberPatternDAL; Method:InsertInvoiceNumberPattern; " + e.Message);
            }
        }

        public void UpdateInvoiceNumberPattern(InvoiceNumberPattern obj)
        {
            try
            {
                InvoiceNumberPatternDAL objectInvoiceNumberPatternDAL = new InvoiceNumberPatternDAL();
                objectInvoiceNumberPatternDAL.UpdateInvoiceNumberPattern(obj);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:InvoiceNumberPatternBLL; Class:InvoiceNumberPatternDAL; Method:UpdateInvoiceNumberPattern; " + e.Message);
            }
        }

        public void DeleteInvoiceNumberPattern(int idInvoiceNumberPattern)
        {
            try
            {
                InvoiceNumberPatternDAL objectInvoiceNumberPatternDAL = new InvoiceNumberPatternDAL();
                objectInvoiceNumberPatternDAL.DeleteInvoiceNumberPattern(idInvoiceNumberPattern);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:InvoiceNumberPatternBLL; Class:InvoiceNumberPatternDAL; Method:DeleteInvoiceNumberPattern; " + e.Message);
            }
        }

        public bool ExistsInvoiceNumberPattern(InvoiceNumberPattern obj)
        {
            try
            {
                InvoiceNumberPatternDAL objectInvoiceNumberPatternDAL = new InvoiceNumberPatternDAL();
                return objectInvoiceNumberPatternDAL.ExistsInvoiceNumberPattern(obj);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:InvoiceNumberPatternBLL; Class:InvoiceNumberPatternDAL; Method:ExistsInvoiceNumberPattern; " + e.Message);
            }
        }

        /// <summary>
        /// Builds the next invoice number for the pattern from the highest number already used by
        /// matching invoices, or from the pattern's StartNumber when none match yet.
        /// </summary>
        public string NextInvoiceNumber(InvoiceNumberPattern pattern)
        {
            try
            {
                InvoiceNumberPatternDAL objectInvoiceNumberPatternDAL = new InvoiceNumberPatternDAL();
                FacturaBLL objectFacturaBLL = new FacturaBLL(li);
                long max = 0;
                bool exists = false;
                IList<Factura> facturas = new List<Factura>();
                // OperationType '1' selects purchase invoices, and Folio is set to the pattern
                // prefix so only invoices under this prefix are scanned.
                facturas = objectFacturaBLL.SelectFacturaByMaterial(new FacturaFinder { IdCompania = pattern.IdCompany, Compra = (pattern.OperationType == '1'), Folio = pattern.PatternPrefix });
                foreach (Factura factura in facturas)
                {
                    // ParseNumber gives null for numbers that do not fit the pattern; a non-null
                    // result is unboxed to long below, so it must be a boxed long or the cast
                    // throws into the catch.
                    Object n = pattern.ParseNumber(factura.NumeroFactura);
                    if (n != null)
                        exists = true;
                    if (n != null && (long)n > max)
                        max = (long)n;
                }
                // When no invoice number parsed, max is still 0 here, so a configured StartNumber
                // is issued as is; for example, StartNumber 100 with no matches yields
                // GenerateNumber(100), while -1 means no start number is configured.
                if (pattern.StartNumber != -1 && !exists)
                {
                    if (max == 0)
                    {
                        max = pattern.StartNumber;
                        return pattern.GenerateNumber(max);
                    }
                }
                // Otherwise the number after the highest one found is issued; parsed numbers 7 and
                // 12 give GenerateNumber(13), and no matches with StartNumber -1 give
                // GenerateNumber(1).
                return pattern.GenerateNumber(max + 1);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:InvoiceNumberPatternBLL; Class:InvoiceNumberPatternDAL; Method:ExistsInvoiceNumberPattern; " + e.Message);
            }
        }

        public bool ExistsActiveInvoiceNumberPattern(InvoiceNumberPattern obj)
        {
            try
            {
                InvoiceNumberPatternDAL objectInvoiceNumberPatternDAL = new InvoiceNumberPatternDAL();
                return objectInvoiceNumberPatternDAL.ExistsActiveInvoiceNumberPattern(obj);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:InvoiceNumberPatternBLL; Class:InvoiceNumberPatternDAL; Method:ExistsActiveInvoiceNumberPattern; " + e.Message);
            }
        }

        /// <summary>
        /// Reports whether any invoice of the pattern's company, operation type and material type
        /// has a number that fits the pattern.
        /// </summary>
        public Boolean IsInvoiceRelation(InvoiceNumberPattern pattern)
        {
            try
            {
                InvoiceNumberPatternDAL objectInvoiceNumberPatternDAL = new InvoiceNumberPatternDAL();
                FacturaBLL objectFacturaBLL = new FacturaBLL(li);
                bool exists = false;
                IList<Factura> facturas = new List<Factura>();
                // Unlike NextInvoiceNumber, this filters by material type rather than by prefix.
                facturas = objectFacturaBLL.SelectFacturaByMaterial(new FacturaFinder { IdCompania = pattern.IdCompany, Compra = (pattern.OperationType == '1'),IdTipoMaterial = pattern.IdMaterialType });
                foreach (Factura factura in facturas)
                {
                    Object n = pattern.ParseNumber(factura.NumeroFactura);
                    if (n != null)
                    {
                        exists = true;
                        // One parsable number settles the answer, so the scan stops at the first
                        // match.
                        break;
                    }
                       
                }
                return exists;
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:InvoiceNumberPatternBLL;  Method:IsInvoiceRelation; " + e.Message);
            }
        }

        /// <summary>
        /// This call has no try/catch, so DAL exceptions reach the caller unwrapped.
        /// </summary>
        public InvoiceNumberPattern SelectInvoiceNumberPatternByUniqueKeyDelivery(InvoiceNumberPattern obj)
        {
            InvoiceNumberPatternDAL objectInvoiceNumberPatternDAL = new InvoiceNumberPatternDAL();
            return objectInvoiceNumberPatternDAL.SelectInvoiceNumberPatternByUniqueKeyDelivery(obj);
            
        }
    }
}
