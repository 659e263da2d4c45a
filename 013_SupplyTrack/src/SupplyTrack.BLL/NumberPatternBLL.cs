/*
 * Finds the numbering pattern set up for a kind of record in the current company, and produces the
 * next number under that pattern. Each SearchPatternFor overload sets one type field on a
 * NumberPatternFinder, adds li.IdCompany and returns the first match or null. The Next* methods
 * take such a pattern and read existing records through the matching business class. They keep the
 * highest value the pattern can parse, use the pattern's StartNumber when that maximum is zero,
 * and format maximum plus one with GenerateNumber. Shipping notice folios work differently: only
 * the folio of the notice with the highest IdShippingNotice is read, and it is parsed as a plain
 * long.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business Logic Layer for SOLMEREN of Number patterns
    /// </summary>
    public class NumberPatternBLL : GenericBLL<NumberPattern, NumberPatternDAL, int, NumberPatternFinder>
    {
        /// <summary>
        /// Constructor of the BLL
        /// </summary>
        /// <param name="loginInfo">Info of the logged user</param>
        public NumberPatternBLL(LoginInfo loginInfo) : base(loginInfo)
        {
        }

        /// <summary>
        /// Search the pattern of number for Entity numbers
        /// </summary>
        /// <param name="entityType">Entity type</param>
        /// <returns>Entity number pattern</returns>
        public NumberPattern SearchPatternFor(EntityObjectType entityType)
        {
            IList<NumberPattern> lst = Select(new NumberPatternFinder
            {
                EntityType = entityType,
                IdCompany = li.IdCompany,
            });
            // If several patterns match, the first one in Select's order wins. No match returns
            // null, so callers must check the result before passing it to a Next* method.
            if (lst.Count > 0)
                return lst[0];

            else
                return null;
        }

        /// <summary>
        /// Search the pattern of number for Invoice numbers
        /// </summary>
        /// <param name="invoiceType">Invoice type</param>
        /// <returns>Invoice number pattern</returns>
        public NumberPattern SearchPatternFor(InvoiceObjectType invoiceType)
        {
            IList<NumberPattern> lst = Select(new NumberPatternFinder
            {
                InvoiceType = invoiceType,
                IdCompany = li.IdCompany,
            });

            if (lst.Count > 0)
                return lst[0];

            else
                return null;
        }

        /// <summary>
        /// Serach for a pattern for Cargo Releases
        /// </summary>
        /// <param name="cargoReleaseType">Cargo release type</param>
        /// <returns>A number pattern</returns>
        public NumberPattern SearchPatternFor(CargoReleaseObjectType cargoReleaseType)
        {
            IList<NumberPattern> lst = Select(new NumberPatternFinder
            {
                CargoReleaseType = cargoReleaseType,
                IdCompany = li.IdCompany,
            });

            if (lst.Count > 0)
                return lst[0];

            else
                return null;
        }

        /// <summary>
        /// Check if an entity type has automatic numeration
        /// </summary>
        /// <param name="entityType">Entity type</param>
        /// <returns>true if it's supported, false otherwise</returns>
        public bool IsAutomaticFor(EntityObjectType entityType)
        {
            // Unlike SearchPatternFor, this also filters on Automatic, so a pattern that exists
            // but is not automatic gives false.
            return Select(new NumberPatternFinder
            {
                EntityType = entityType,
                Automatic = true,
                IdCompany = li.IdCompany,
            }).Count > 0;
        }

        /// <summary>
        /// Calculate the next number for entity numbers
        /// </summary>
        /// <param name="pattern">Patter to use for number generation</param>
        /// <returns>The next entity number, complete</returns>
        public string NextEntityNumber(NumberPattern pattern)
        {
            EntidadBLL bll = new EntidadBLL(li);
            long maxNumber = 0;
            // Every entity returned by SelectTotallyAllEntities is scanned in memory. Numbers the
            // pattern cannot parse come back null and are skipped, so entities numbered in another
            // format never affect the result.
            foreach (Entidad entity in bll.SelectTotallyAllEntities())
            {
                long? foundNumber = pattern.ParseNumber(entity.NumeroEntidad);
                if (foundNumber.HasValue && foundNumber.Value > maxNumber)
                    maxNumber = foundNumber.Value;
            }

            // StartNumber applies only when nothing parsed above zero. With StartNumber 100 and no
            // parsable numbers the result is GenerateNumber(101); with an existing 12 it is
            // GenerateNumber(13), whatever StartNumber is.
            if (maxNumber == 0 && pattern.StartNumber.HasValue)
                maxNumber = pattern.StartNumber.Value;

            return pattern.GenerateNumber(maxNumber + 1);
        }

        /// <summary>
        /// Calculate the next number for invoice numbers
        /// </summary>
        /// <param name="pattern">Patter to use for number generation</param>
        /// <returns>The next invoice number, complete</returns>
        public string NextInvoiceNumber(NumberPattern pattern)
        {
            FacturaVentaBLL bllSale = new FacturaVentaBLL(li);
            FacturaCompraBLL bllPurchase = new FacturaCompraBLL(li);

            long maxNumber = 0;
            long? foundNumber;

            // Only sales and purchase invoices are scanned, each from its own business class. Any
            // other InvoiceType leaves maxNumber at 0, so the result comes from StartNumber, or 1
            // without one.
            if (pattern.InvoiceType == InvoiceObjectType.Sales)
            {
                foreach (FacturaVenta saleRegister in bllSale.SelectTotallyAll(null))
                {
                    foundNumber = pattern.ParseNumber(saleRegister.NumeroFactura);
                    if (foundNumber.HasValue && foundNumber.Value > maxNumber)
                        maxNumber = foundNumber.Value;
                }
            }
            else if (pattern.InvoiceType == InvoiceObjectType.Purchases)
            {
                foreach (FacturaCompra purchaseRegister in bllPurchase.SelectTotallyAll(null))
                {
                    foundNumber = pattern.ParseNumber(purchaseRegister.NumeroFactura);
                    if (foundNumber.HasValue && foundNumber.Value > maxNumber)
                        maxNumber = foundNumber.Value;
                }
            }

            if (maxNumber == 0 && pattern.StartNumber.HasValue)
                maxNumber = pattern.StartNumber.Value;

            // Example: sales invoices that parse to 7 and 12 give maxNumber 12, so the pattern
            // formats 13.
            return pattern.GenerateNumber(maxNumber +  1);
        }

        /// <summary>
        /// Calculate the next number for Cargo Releases
        /// </summary>
        /// <param name="pattern">Pattern for number generation</param>
        /// <returns>a number</returns>
        public string NextCargoReleaseNumber(NumberPattern pattern)
        {
            CargoReleaseBLL bll = new CargoReleaseBLL(li);
            long maxNumber = 0;
            long? foundNumber;

            // The null argument is passed unchanged to SelectAllCargoReleases. Each release's
            // Number goes through the same parse-and-keep-the-highest rule as the other
            // generators.
            foreach (CargoRelease cargoRelease in bll.SelectAllCargoReleases(null))
            {
                foundNumber = pattern.ParseNumber(cargoRelease.Number);
                if (foundNumber.HasValue && foundNumber.Value > maxNumber)
                    maxNumber = foundNumber.Value;
            }

            if (maxNumber == 0 && pattern.StartNumber.HasValue)
                maxNumber = pattern.StartNumber.Value;

            return pattern.GenerateNumber(maxNumber + 1);
        }

        /// <summary>
        /// Calcular el siguiente folio para el aviso de embarque
        /// </summary>
        public string NextShippingNoticeFolioNumber(NumberPattern pattern)
        {
            ShippingNoticeBLL bll = new ShippingNoticeBLL(li);

            long maxNumber;
            try
            {
                // Notices are filtered by company only, and no pattern parsing is used in this
                // method.
                var list = bll.Select(new ShippingNotice { IdCompany = li.IdCompany }).ToList();
                long foundNumber;
                // Takes the folio of the notice with the highest IdShippingNotice, not the highest
                // folio value. On an empty list Last() throws InvalidOperationException, which the
                // catch below turns into 0.
                var last = list.OrderBy(a => a.IdShippingNotice).Last().Folio;
                // A last folio that is not a plain integer, such as one with a prefix, makes the
                // method return null instead of a number.
                if (!long.TryParse(last, out foundNumber))
                    return null;
                else
                    maxNumber = foundNumber;
            }
            catch (Exception)
            {
                // Any exception while loading or ordering the notices is treated as no earlier
                // folio, so numbering starts again from StartNumber, or 1 without one.
                maxNumber = 0;
            }

            if (maxNumber == 0 && pattern.StartNumber.HasValue)
                maxNumber = pattern.StartNumber.Value;

            return pattern.GenerateNumber(maxNumber + 1);
        }

        /// <summary>
        /// Same lookup as the other overloads, keyed on the pedimento type; it returns the first
        /// match for the company, or null.
        /// </summary>
        public NumberPattern SearchPatternFor(PedimentoObjectType PedimentoType)
        {
            IList<NumberPattern> lst = Select(new NumberPatternFinder
            {
                PedimentoObjectType = PedimentoType,
                IdCompany = li.IdCompany,
            });
            if (lst.Count > 0)
                return lst[0];

            else
                return null;
        }

        /// <summary>
        /// Devuelve el siguiente número de un pedimento
        /// </summary>
        public string NextPedimentoNumber(NumberPattern pattern, int idPatente, int idAduana)
        {
            PedimentoBLL bll = new PedimentoBLL(li);
            long maxNumber = 0;
            string letraAduana = string.Empty;
            string Patente = string.Empty;
            CatalogoBLL bllCatalogo = new CatalogoBLL(li);
            // The customs letter comes from the catalogue entry's StringVar1 and the patent number
            // from the PatentXEntity record. Both narrow the pedimentos scanned below, so
            // numbering is counted separately for each company, customs office and patent.
            letraAduana = bllCatalogo.Select(idAduana).StringVar1;

            PatentXEntityBLL bllPatentXEntity = new PatentXEntityBLL(li);
            Patente = bllPatentXEntity.Select(idPatente).Number;

            long? foundNumber;
            foreach (Pedimento pedimento in bll.Select(new PedimentoFinder()
            {
                IdCompania = li.IdCompany,
                Aduana = letraAduana,
                Patente = Patente
                
            }))
            {
                // NumeroPedimento values the pattern cannot parse are ignored, as in the other
                // generators.
                foundNumber = pattern.ParseNumber(pedimento.NumeroPedimento);
                if (foundNumber.HasValue && foundNumber.Value > maxNumber)
                    maxNumber = foundNumber.Value;
            }

            if (maxNumber == 0 && pattern.StartNumber.HasValue)
                maxNumber = pattern.StartNumber.Value;

            return pattern.GenerateNumber(maxNumber + 1);
        }

        public string NextPedimentoReference(NumberPattern pattern, int idPatente, int idAduana, string tipooperacion)
        {
            PedimentoBLL bll = new PedimentoBLL(li);
            long maxNumber = 0;
            string letraAduana = string.Empty;
            string Patente = string.Empty;
            CatalogoBLL bllCatalogo = new CatalogoBLL(li);
            Catalogo aduana = new Catalogo();
            PatentXEntity patenteXEntity = new PatentXEntity();

            // Null results from either lookup are checked here, and the filter value is then left
            // as an empty string.
            aduana = bllCatalogo.Select(idAduana);
            if (aduana != null)
                letraAduana = aduana.StringVar1;

            PatentXEntityBLL bllPatentXEntity = new PatentXEntityBLL(li);
            patenteXEntity = bllPatentXEntity.Select(idPatente);
            if (patenteXEntity != null)
                Patente = patenteXEntity.Number;


            long? foundNumber;
            // The filter adds the operation type to company, customs and patent, so each operation
            // type keeps its own reference sequence.
            foreach (Pedimento pedimento in bll.Select(new PedimentoFinder
            {
                IdCompania = li.IdCompany,
                Aduana = letraAduana,
                Patente = Patente,
                OperationType = tipooperacion
            }))
            {
                // Referencia is parsed here, not NumeroPedimento, so this sequence runs separately
                // from the one in NextPedimentoNumber.
                foundNumber = pattern.ParseNumber(pedimento.Referencia);
                if (foundNumber.HasValue && foundNumber.Value > maxNumber)
                    maxNumber = foundNumber.Value;
            }

            if (maxNumber == 0 && pattern.StartNumber.HasValue)
                maxNumber = pattern.StartNumber.Value;

            return pattern.GenerateNumber(maxNumber + 1);
        }
    }
}
