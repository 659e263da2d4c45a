/*
 * Builds a side-by-side audit view of one record section, chosen by the Table code on a
 * GLOSAFinder, and binds it to GridAudit. FillGridAudit fetches data through GLOSABLL and fills a
 * DataTable in which each row pairs a localized field label with the value read by SelectGeneral
 * (or SelectGLOSA501) and, for most codes, the value read by the matching SelectMapeoNNN call.
 * Codes 507, 508, 552, 553, 555, 701 and 702 have no mapped source, so their table has only two
 * columns. After the switch, the grid's columns are rebuilt from the DataTable's columns and the
 * table is bound as the grid's data source.
 */
#region Usings

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;
using CaseExInfo;
using DatabaseConnection;
using BrimelorD.Logic;
using BrimelorD.Data;
using Brimelor.Shared.Data.Filter;
using InventoryEngine.Shared.Kit;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.ApplicationBlocks.Data;
using obout_Grid_NET;
using System.Data.Sql;
using System.Data.SqlClient;
using Resources;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Forms;

#endregion

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AuditGLOSA : SupplyTrackPage
    {
        /// <summary>
        /// Rebuilds GridAudit for the section named by objGlosaFinder.Table. Each case writes a
        /// fixed set of label rows. A code that matches no case still gets its columns, including
        /// BRIMELOR, but no rows.
        /// </summary>
        protected void FillGridAudit(GLOSAFinder objGlosaFinder)
        {
            // The grid's columns are cleared before anything is fetched, so columns from an
            // earlier call cannot carry over. They are added again at the end from the DataTable.
            GridAudit.Columns.Clear();
            // listModuloSAT holds the rows read by SelectGeneral and feeds the GLOSA column.
            // listModuloSI holds the SelectMapeo rows, and listReal is those rows after orderList,
            // which feeds the BRIMELOR column. Each case uses only element 0 of these lists.
            IList<GLOSA> listModuloSAT = new List<GLOSA>();
            IList<GLOSA> listModuloSI = new List<GLOSA>();
            IList<GLOSA> listReal = new List<GLOSA>();
            // Built in memory on each call and bound directly to the grid. Its column names double
            // as the grid's header texts.
            DataTable table = new DataTable();

            // The business object is built from the current login info, and every select in this
            // method goes through it.
            GLOSABLL gLOSABLL = new GLOSABLL(SupplyTrackPage.getLoginInfo());

            // The first column holds the localized field label for each row. The literal names
            // "GLOSA" and "BRIMELOR" below become the headers of the value columns.
            table.Columns.Add(Resources.SupplyTrack.Field, typeof(string));
            table.Columns.Add("GLOSA", typeof(string));
            // The third column is left out for exactly the codes whose cases read only
            // SelectGeneral. Rows.Add with more values than there are columns throws, so a
            // two-column case must supply at most two values. A new code that gets a mapped source
            // must not be added to this list.
            if (objGlosaFinder.Table != "508" && objGlosaFinder.Table != "507" && objGlosaFinder.Table != "552" && objGlosaFinder.Table != "553" && objGlosaFinder.Table != "555" && objGlosaFinder.Table != "701" && objGlosaFinder.Table != "702")
            {
                table.Columns.Add("BRIMELOR", typeof(string));
            }

            // Null means mapped data exists. The three-column cases set this only when listReal is
            // empty. The two-column cases always set it, as the fallback for null properties.
            string msj = null;

            // Each case is keyed by the section code as a string, for example "501". Most cases
            // follow one pattern: read the mapped rows, read the general rows, order the mapped
            // rows, then emit one row per field.
            switch (objGlosaFinder.Table)
            {
                // Section 501 is the only case that reads single objects, SelectMapeo501 and
                // SelectGLOSA501, instead of lists.
                case "501":
                    GLOSA mapeo = new GLOSA();
                    mapeo = gLOSABLL.SelectMapeo501(objGlosaFinder);

                    GLOSA ordered = gLOSABLL.SelectGLOSA501(objGlosaFinder);

                    // A null mapping is swapped for a freshly constructed GLOSA, so the property
                    // reads below don't throw. The BRIMELOR column then shows whatever defaults a
                    // new GLOSA holds.
                    if (mapeo == null) { mapeo = new GLOSA(); }
                    
                    // Each row is label, value from the SelectGLOSA501 result, then value from the
                    // mapping. Values that aren't strings are turned into text with ToString so
                    // they fit the string columns.
                    table.Rows.Add(new object[] { Resources.SupplyTrack.OperationType, ordered.OperationType, mapeo.OperationType});
                    table.Rows.Add(new object[] { Resources.SupplyTrack.Code, ordered.KeyDocument, mapeo.KeyDocument });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.SectionCustomsEntry, ordered.InputCustomSection, mapeo.InputCustomSection });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.CurpContributor, ordered.CurpContributor, mapeo.CurpContributor });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.RFC, ordered.RFC, mapeo.RFC });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.CurpCustomBroker, ordered.CurpCustomBroker, mapeo.CurpCustomBroker });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.ExchangeType, ordered.ExchangeType.ToString(), mapeo.ExchangeType.ToString() });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.TotalFreight, ordered.TotalFreight.ToString(), mapeo.TotalFreight.ToString() });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.TotalInsurances, ordered.TotalInsurances.ToString(), mapeo.TotalInsurances.ToString() });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.TotalPackages, ordered.TotalPackages.ToString(), mapeo.TotalPackages.ToString() });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.OtrosIncremental, ordered.TotalIncrementables.ToString(), mapeo.TotalIncrementables.ToString() });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.TotalDeductible, ordered.TotalDeductible.ToString(), mapeo.TotalDeductible.ToString() });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.GrossWeight, ordered.GrossWeight.ToString(), mapeo.GrossWeight.ToString() });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.OutputTransport, ordered.OutputTransport.ToString(), mapeo.OutputTransport.ToString() });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.ArrivalTransport, ordered.ArriveTransport.ToString(), mapeo.ArriveTransport.ToString() });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.InputTransport, ordered.InpuOutputTransport.ToString(), mapeo.InpuOutputTransport.ToString() });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.DestinyMerchandise, ordered.DestinyMerchandise.ToString(), mapeo.DestinyMerchandise.ToString() });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.ContributorName, ordered.ContributorName, mapeo.ContributorName });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.ContributorStreet, ordered.ContributorStreet, mapeo.ContributorStreet });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.ContributorCP, ordered.ContributorCP, mapeo.ContributorCP });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.ContributorCity, ordered.ContributorCity, mapeo.ContributorCity });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.ContributorState, ordered.ContributorState, mapeo.ContributorState });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.ContributorCountry, ordered.ContributorCountry, mapeo.ContributorCountry });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.Type, ordered.TypePedimento.ToString(), mapeo.TypePedimento.ToString() });
                    // Dates are written with plain ToString, so their text follows the current
                    // culture's default format.
                    table.Rows.Add(new object[] { Resources.SupplyTrack.ReceptionDate, ordered.ReceptionDate.ToString(), mapeo.ReceptionDate.ToString() });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.PaymentDate, ordered.RealPaymentDate.ToString(), mapeo.RealPaymentDate.ToString() });
                    break;
                // Section 502 compares carrier fields. It uses the shared list pattern that the
                // later three-column cases repeat.
                case "502":

                    listModuloSI = gLOSABLL.SelectMapeo502(objGlosaFinder);
                    listModuloSAT = gLOSABLL.SelectGeneral(objGlosaFinder);
                    // orderList decides which mapped row ends up at index 0 and therefore appears
                    // in the BRIMELOR column.
                    listReal = orderList(listModuloSI);

                    // When no mapped rows exist, msj gets the localized NoRelatedData text. Every
                    // BRIMELOR cell in this case then shows that text.
                    if (listReal.Count == 0) { msj = Resources.SupplyTrack.NoRelatedData; }

                    // The ?? operator evaluates its right side only when msj is null, so
                    // listReal[0] is read only when listReal has at least one row. For example,
                    // with Count 0 each cell shows NoRelatedData, and with Count 2 each cell shows
                    // listReal[0]'s value.
                    table.Rows.Add(new object[] { Resources.SupplyTrack.CarrierRFC, listModuloSAT[0].CarrierRFC, (msj ?? listReal[0].CarrierRFC) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.CarrierCURP, listModuloSAT[0].CarrierCURP, (msj ?? listReal[0].CarrierCURP) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.CarrierName, listModuloSAT[0].CarrierName, (msj ?? listReal[0].CarrierName) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.CarrierCountry, listModuloSAT[0].CarrierCountry, (msj ?? listReal[0].CarrierCountry) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.TransportIdentifier, listModuloSAT[0].TransportIdentifier, (msj ?? listReal[0].TransportIdentifier) });
                    break;
                // Section 503 compares the guide number and guide type.
                case "503":
                    listModuloSI = gLOSABLL.SelectMapeo503(objGlosaFinder);
                    listModuloSAT = gLOSABLL.SelectGeneral(objGlosaFinder);
                    listReal = orderList(listModuloSI);

                    if (listReal.Count == 0) { msj = Resources.SupplyTrack.NoRelatedData; }

                    table.Rows.Add(new object[] { Resources.SupplyTrack.GuideNumber, listModuloSAT[0].GuideNumber, (msj ?? listReal[0].GuideNumber) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.Type, listModuloSAT[0].GuideType, (msj ?? listReal[0].GuideType) });
                    break;
                // Section 504 compares the container number and type. The mapped ContainerType
                // needs ToString, but the general one is used as it stands.
                case "504":
                    listModuloSI = gLOSABLL.SelectMapeo504(objGlosaFinder);
                    listModuloSAT = gLOSABLL.SelectGeneral(objGlosaFinder);
                    listReal = orderList(listModuloSI);

                    if (listReal.Count == 0) { msj = Resources.SupplyTrack.NoRelatedData; }

                    table.Rows.Add(new object[] {Resources.SupplyTrack.ContainerNumber, listModuloSAT[0].ContainerNumber, (msj ?? listReal[0].ContainerNumber)});
                    table.Rows.Add(new object[] { Resources.SupplyTrack.ContainerType, listModuloSAT[0].ContainerType, (msj ?? listReal[0].ContainerType.ToString()) });
                    break;
                // Section 505 compares invoice and supplier fields. InvoiceDate from SelectGeneral
                // is placed as it stands, and the mapped date is turned into text with ToString.
                case "505":
                    listModuloSI = gLOSABLL.SelectMapeo505(objGlosaFinder);
                    listModuloSAT = gLOSABLL.SelectGeneral(objGlosaFinder);
                    listReal = orderList(listModuloSI);

                    if (listReal.Count == 0) { msj = Resources.SupplyTrack.NoRelatedData; }

                    table.Rows.Add(new object[] { Resources.SupplyTrack.InvoiceDate, listModuloSAT[0].InvoiceDate, (msj ?? listReal[0].InvoiceDate.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.InvoiceNumber, listModuloSAT[0].InvoiceNumber, (msj ?? listReal[0].InvoiceNumber) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.KeyInvoice, listModuloSAT[0].KeyInvoice, (msj ?? listReal[0].KeyInvoice) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.Currency, listModuloSAT[0].Currency, (msj ?? listReal[0].Currency) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.DollarValue, listModuloSAT[0].DollarValue.ToString(), (msj ?? listReal[0].DollarValue.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.ForeignCurrencyValue, listModuloSAT[0].ForeignCurrencyValue.ToString(), (msj ?? listReal[0].ForeignCurrencyValue.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.InvoiceCountry, listModuloSAT[0].InvoiceCountry, (msj ?? listReal[0].InvoiceCountry) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.InvoiceState, listModuloSAT[0].InvoiceState, (msj ?? listReal[0].InvoiceState) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.SupplierRFC, listModuloSAT[0].SupplierRFC, (msj ?? listReal[0].SupplierRFC) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.Supplier, listModuloSAT[0].Supplier, (msj ?? listReal[0].Supplier) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.SupplierStreet, listModuloSAT[0].SupplierStreet, (msj ?? listReal[0].SupplierStreet) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.SupplierCP, listModuloSAT[0].SupplierCP, (msj ?? listReal[0].SupplierCP) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.SupplierCity, listModuloSAT[0].SupplierCity, (msj ?? listReal[0].SupplierCity) });
                    break;
                // Section 506 compares the date type and operation date, both turned into text.
                case "506":


                    listModuloSI = gLOSABLL.SelectMapeo506(objGlosaFinder);
                    listModuloSAT = gLOSABLL.SelectGeneral(objGlosaFinder);
                    listReal = orderList(listModuloSI);

                    if (listReal.Count == 0) { msj = Resources.SupplyTrack.NoRelatedData; }

                    table.Rows.Add(new object[] { Resources.SupplyTrack.TypeDate, listModuloSAT[0].TypeDate.ToString(), (msj ?? listReal[0].TypeDate.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.OperationDate, listModuloSAT[0].OperationDate.ToString(), (msj ?? listReal[0].OperationDate.ToString()) });
                    break;
                // Section 507 has only a general source. If it returns no rows, every label gets
                // the NoRelatedData text in the GLOSA column.
                case "507":
                    #region 507
                    listModuloSAT = gLOSABLL.SelectGeneral(objGlosaFinder);
                    msj = Resources.SupplyTrack.NoRelatedData;

                    // This empty check comes before the else branch, which reads listModuloSAT[0],
                    // so that index is reached only when a row exists.
                    if (listModuloSAT.Count == 0)
                    {
                        table.Rows.Add(new object[] { Resources.SupplyTrack.KeyCase, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.Identifiers, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.Type, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.Complement, msj });
                    }
                    else
                    {
                        // For a single row, each null property falls back to the NoRelatedData
                        // text in msj.
                        table.Rows.Add(new object[] { Resources.SupplyTrack.KeyCase, listModuloSAT[0].KeyCase ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.Identifiers, listModuloSAT[0].CaseIdentifier ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.Type, listModuloSAT[0].TypePedimento.ToString() ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.Complement, listModuloSAT[0].CaseComplement ?? msj });
                    }
                    #endregion
                    break;
                // Section 508 shows account and warranty fields from the general source only, with
                // the same empty-list fallback as 507.
                case "508":
                    #region 508
                    listModuloSAT = gLOSABLL.SelectGeneral(objGlosaFinder);
                    msj = Resources.SupplyTrack.NoRelatedData;

                    if (listModuloSAT.Count == 0)
                    {
                        table.Rows.Add(new object[] { Resources.SupplyTrack.issuingInstitutionCustom, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.AccountNumber, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.Folio, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.AccountDate, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.AccountType, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.WarrantKey, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.unitValue, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.totalWarranty, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.Quantity, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.TitlesAssigned, msj });
                    }
                    else
                    {
                        table.Rows.Add(new object[] { Resources.SupplyTrack.issuingInstitutionCustom, listModuloSAT[0].IssuingInstitutionCustom.ToString() ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.AccountNumber, listModuloSAT[0].AccountNumber.ToString() ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.Folio, listModuloSAT[0].Folio ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.AccountDate, listModuloSAT[0].AccountDate.ToString() ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.AccountType, listModuloSAT[0].AccountType.ToString() ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.WarrantKey, listModuloSAT[0].WarrantKey.ToString() ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.unitValue, listModuloSAT[0].UnitValue.ToString() ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.totalWarranty, listModuloSAT[0].Total.ToString() ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.Quantity, listModuloSAT[0].Quantity.ToString() ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.TitlesAssigned, listModuloSAT[0].TitlesAssigned.ToString() ?? msj });
                    }
                    #endregion
                    break;
                // Section 509 compares the contribution key, rate, rate type and TypePedimento.
                case "509":


                    listModuloSI = gLOSABLL.SelectMapeo509(objGlosaFinder);
                    listModuloSAT = gLOSABLL.SelectGeneral(objGlosaFinder);
                    listReal = orderList(listModuloSI);

                    if (listReal.Count == 0) { msj = Resources.SupplyTrack.NoRelatedData; }

                    table.Rows.Add(new object[] { Resources.SupplyTrack.KeyContributions, listModuloSAT[0].KeyContributions.ToString(), (msj ?? listReal[0].KeyContributions.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.RateContribution, listModuloSAT[0].RateContribution.ToString(), (msj ?? listReal[0].RateContribution.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.RateType, listModuloSAT[0].TypeRate.ToString(), (msj ?? listReal[0].TypeRate.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.Type, listModuloSAT[0].TypePedimento.ToString(), (msj ?? listReal[0].TypePedimento.ToString()) });
                    break;
                // Section 510 compares the contribution key, payment method, amount and
                // TypePedimento.
                case "510":


                    listModuloSI = gLOSABLL.SelectMapeo510(objGlosaFinder);
                    listModuloSAT = gLOSABLL.SelectGeneral(objGlosaFinder);
                    listReal = orderList(listModuloSI);

                    if (listReal.Count == 0) { msj = Resources.SupplyTrack.NoRelatedData; }

                    table.Rows.Add(new object[] { Resources.SupplyTrack.KeyContributions, listModuloSAT[0].KeyContributions.ToString(), (msj ?? listReal[0].KeyContributions.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.PaymentForm, listModuloSAT[0].MethodPayment.ToString(), (msj ?? listReal[0].MethodPayment.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.Amount, listModuloSAT[0].Ammount.ToString(), (msj ?? listReal[0].Ammount.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.Type, listModuloSAT[0].TypePedimento.ToString(), (msj ?? listReal[0].TypePedimento.ToString()) });
                    break;
                // Section 511 compares only the observations text.
                case "511":


                    listModuloSI = gLOSABLL.SelectMapeo511(objGlosaFinder);
                    listModuloSAT = gLOSABLL.SelectGeneral(objGlosaFinder);
                    listReal = orderList(listModuloSI);

                    if (listReal.Count == 0) { msj = Resources.SupplyTrack.NoRelatedData; }

                    table.Rows.Add(new object[] { Resources.SupplyTrack.Observations, listModuloSAT[0].Observations, (msj ?? listReal[0].Observations) });
                    break;
                // Section 512 compares the original patente, pedimento, customs section, document
                // key, fraction, unit of measure and merchandise quantity.
                case "512":

                    listModuloSI = gLOSABLL.SelectMapeo512(objGlosaFinder);
                    listModuloSAT = gLOSABLL.SelectGeneral(objGlosaFinder);
                    listReal = orderList(listModuloSI);

                    if (listReal.Count == 0) { msj = Resources.SupplyTrack.NoRelatedData; }

                    table.Rows.Add(new object[] { Resources.SupplyTrack.OriginalPatente, listModuloSAT[0].OriginalPatenteCustoms.ToString(), (msj ?? listReal[0].OriginalPatenteCustoms.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.OriginalPedimento, listModuloSAT[0].OriginalPedimento.ToString(), (msj ?? listReal[0].OriginalPedimento.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.OriginalCustomSection, listModuloSAT[0].OriginalSectionCustom, (msj ?? listReal[0].OriginalSectionCustom) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.OriginalCode, listModuloSAT[0].KeyOriginalDocument, (msj ?? listReal[0].KeyOriginalDocument) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.OriginalFraction, listModuloSAT[0].OriginalFraction, (msj ?? listReal[0].OriginalFraction) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.UnitOfMeasurement, listModuloSAT[0].OriginalUM, (msj ?? listReal[0].OriginalUM) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.DownloadedMerchandise, listModuloSAT[0].MerchandiseQty.ToString(), (msj ?? listReal[0].MerchandiseQty.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.Type, listModuloSAT[0].TypePedimento.ToString(), (msj ?? listReal[0].TypePedimento.ToString()) });
                    break;
                // Section 520 compares recipient name, RFC, address, postal code, state and
                // country.
                case "520":


                    listModuloSI = gLOSABLL.SelectMapeo520(objGlosaFinder);
                    listModuloSAT = gLOSABLL.SelectGeneral(objGlosaFinder);
                    listReal = orderList(listModuloSI);

                    if (listReal.Count == 0) { msj = Resources.SupplyTrack.NoRelatedData; }

                    table.Rows.Add(new object[] { Resources.SupplyTrack.Recipient, listModuloSAT[0].Recipient, (msj ?? listReal[0].Recipient) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.RecipientRFC, listModuloSAT[0].RecipientRFC, (msj ?? listReal[0].RecipientRFC) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.RecipientAddress, listModuloSAT[0].RecipientStreet, (msj ?? listReal[0].RecipientStreet) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.RecipientCP, listModuloSAT[0].RecipientCP, (msj ?? listReal[0].RecipientCP) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.RecipientState, listModuloSAT[0].RecipientState, (msj ?? listReal[0].RecipientState) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.RecipientCountry, listModuloSAT[0].RecipientCountry, (msj ?? listReal[0].RecipientCountry) });
                    break;
                // Section 551 is the longest comparison: fraction, values, quantities and units,
                // keys, merchandise identity, and the countries and states involved.
                case "551":
                    listModuloSI = gLOSABLL.SelectMapeo551(objGlosaFinder);
                    listModuloSAT = gLOSABLL.SelectGeneral(objGlosaFinder);
                    listReal = orderList(listModuloSI);

                    if (listReal.Count == 0) { msj = Resources.SupplyTrack.NoRelatedData; }

                    table.Rows.Add(new object[] { Resources.SupplyTrack.Fraction, listModuloSAT[0].Fraction, (msj ?? listReal[0].Fraction) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.FractionSecuency, listModuloSAT[0].FractionSecuency.ToString(), (msj ?? listReal[0].FractionSecuency.ToString()) });
                    // A null FractionSubdivision shows as 0 in both value columns. The GLOSA cell
                    // gets the number itself, which the string column converts, and the BRIMELOR
                    // cell gets its text.
                    table.Rows.Add(new object[] { Resources.SupplyTrack.FractionSubdivision, listModuloSAT[0].FractionSubdivision ?? 0, (msj ?? (listReal[0].FractionSubdivision ?? 0).ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.MerchandiseDescription, listModuloSAT[0].MerchandiseDescription, (msj ?? listReal[0].MerchandiseDescription) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.UnitaryPrice, listModuloSAT[0].UnitPrice.ToString(), (msj ?? listReal[0].UnitPrice.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.CustomValue, listModuloSAT[0].CustomValue.ToString(), (msj ?? listReal[0].CustomValue.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.ComercialValue, listModuloSAT[0].ComercialValue.ToString(), (msj ?? listReal[0].ComercialValue.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.DollarValue, listModuloSAT[0].DollarValue.ToString(), (msj ?? listReal[0].DollarValue.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.QuantityUMC, listModuloSAT[0].QuantityUMC.ToString(), (msj ?? listReal[0].QuantityUMC.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.CUM, listModuloSAT[0].KeyUMC.ToString(), (msj ?? listReal[0].KeyUMC.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.QuantityUMT, listModuloSAT[0].QuantityUMT.ToString(), (msj ?? listReal[0].QuantityUMT.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.KeyUMT, listModuloSAT[0].KeyUMT.ToString(), (msj ?? listReal[0].KeyUMT.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.ValueAdded, listModuloSAT[0].ValueAdded.ToString(), (msj ?? listReal[0].ValueAdded.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.KeyEntailment, listModuloSAT[0].KeyEntailment.ToString(), (msj ?? listReal[0].KeyEntailment.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.KeyValorization, listModuloSAT[0].KeyValorization.ToString(), (msj ?? listReal[0].KeyValorization.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.PartNumber, listModuloSAT[0].CodeMerchandise, (msj ?? listReal[0].CodeMerchandise) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.Brand, listModuloSAT[0].BrandMerchandise, (msj ?? listReal[0].BrandMerchandise) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.Model, listModuloSAT[0].ModelMerchandise, (msj ?? listReal[0].ModelMerchandise) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.OriginDestinyCountry, listModuloSAT[0].OriginDestinyCountry, (msj ?? listReal[0].OriginDestinyCountry) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.BuyerSellerCountry, listModuloSAT[0].BuyerSellerCountry, (msj ?? listReal[0].BuyerSellerCountry) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.Origin, listModuloSAT[0].OriginState, (msj ?? listReal[0].OriginState) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.Destination, listModuloSAT[0].DestinyState, (msj ?? listReal[0].DestinyState) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.Buyer, listModuloSAT[0].BuyerState, (msj ?? listReal[0].BuyerState) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.Seller, listModuloSAT[0].SellerState, (msj ?? listReal[0].SellerState) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.Code, listModuloSAT[0].KeyDocument, (msj ?? listReal[0].KeyDocument) });
                    break;
                // Section 552 shows VIN and kilometers from the general source only.
                case "552":
                    #region 552
                    listModuloSAT = gLOSABLL.SelectGeneral(objGlosaFinder);
                    msj = Resources.SupplyTrack.NoRelatedData;

                    if (listModuloSAT.Count == 0)
                    {
                        table.Rows.Add(new object[] { Resources.SupplyTrack.VIN, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.Kilometers, msj });
                    }
                    else
                    {
                        table.Rows.Add(new object[] { Resources.SupplyTrack.VIN, listModuloSAT[0].VIN ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.Kilometers, listModuloSAT[0].Kilometers.ToString() ?? msj });
                    }
                    #endregion
                    break;
                // Section 553 shows fraction, permission and amount fields from the general source
                // only. Its labels are resource entries, so a label does not always match the
                // property shown beside it.
                case "553":
                    #region 553
                    listModuloSAT = gLOSABLL.SelectGeneral(objGlosaFinder);
                    msj = Resources.SupplyTrack.NoRelatedData;

                    if (listModuloSAT.Count == 0)
                    {
                        table.Rows.Add(new object[] { Resources.SupplyTrack.Fraction, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.FractionSecuency, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.VIN, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.Sign, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.VIN, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.QuantityUMT, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.DollarValue, msj });
                    }
                    else
                    {
                        table.Rows.Add(new object[] { Resources.SupplyTrack.Fraction, listModuloSAT[0].Fraction ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.FractionSecuency, listModuloSAT[0].FractionSecuency.ToString() ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.VIN, listModuloSAT[0].KeyPermission ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.Sign, listModuloSAT[0].Sign ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.VIN, listModuloSAT[0].PermissionNumber ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.QuantityUMT, listModuloSAT[0].QuantityUMT.ToString() ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.DollarValue, listModuloSAT[0].DollarValue.ToString() ?? msj });
                    }
                    #endregion
                    break;
                // Section 554 compares fraction, sequence, case key, case identifier and case
                // complement.
                case "554":


                    listModuloSI = gLOSABLL.SelectMapeo554(objGlosaFinder);
                    listModuloSAT = gLOSABLL.SelectGeneral(objGlosaFinder);
                    listReal = orderList(listModuloSI);

                    if (listReal.Count == 0) { msj = Resources.SupplyTrack.NoRelatedData; }

                    table.Rows.Add(new object[] { Resources.SupplyTrack.Fraction, listModuloSAT[0].Fraction, (msj ?? listReal[0].Fraction) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.FractionSecuency, listModuloSAT[0].FractionSecuency.ToString(), (msj ?? listReal[0].FractionSecuency.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.KeyCase, listModuloSAT[0].KeyCase, (msj ?? listReal[0].KeyCase) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.Identifiers, listModuloSAT[0].CaseIdentifier, (msj ?? listReal[0].CaseIdentifier) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.Complement, listModuloSAT[0].CaseComplement, (msj ?? listReal[0].CaseComplement) });
                    break;
                // Section 555 shows warranty account fields from the general source only.
                case "555":
                    #region 555
                    listModuloSAT = gLOSABLL.SelectGeneral(objGlosaFinder);
                    msj = Resources.SupplyTrack.NoRelatedData;

                    if (listModuloSAT.Count == 0)
                    {
                        table.Rows.Add(new object[] { Resources.SupplyTrack.issuingInstitutionCustom, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.IssuingInstitutionPartida, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.FolioAccountPartida, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.TitlesAssigned, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.unitValue, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.totalWarranty, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.TitlesAssigned, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.QuantityUMP, msj });
                    }
                    else
                    {
                        table.Rows.Add(new object[] { Resources.SupplyTrack.issuingInstitutionCustom, listModuloSAT[0].IssuingInstitutionCustom.ToString() ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.IssuingInstitutionPartida, listModuloSAT[0].IssuingInstitutionPartida.ToString() ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.FolioAccountPartida, listModuloSAT[0].FolioAccountPartida ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.TitlesAssigned, listModuloSAT[0].TitlesAssigned.ToString() ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.unitValue, listModuloSAT[0].UnitValue.ToString() ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.totalWarranty, listModuloSAT[0].Total.ToString() ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.TitlesAssigned, listModuloSAT[0].TitlesAssigned.ToString() ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.QuantityUMP, listModuloSAT[0].QuantityUMP.ToString() ?? msj });
                    }
                    #endregion
                    break;
                // Section 556 compares fraction-level contribution key, rate and rate type.
                case "556":


                    listModuloSI = gLOSABLL.SelectMapeo556(objGlosaFinder);
                    listModuloSAT = gLOSABLL.SelectGeneral(objGlosaFinder);
                    listReal = orderList(listModuloSI);

                    if (listReal.Count == 0) { msj = Resources.SupplyTrack.NoRelatedData; }

                    table.Rows.Add(new object[] { Resources.SupplyTrack.Fraction, listModuloSAT[0].Fraction, (msj ?? listReal[0].Fraction) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.FractionSecuency, listModuloSAT[0].FractionSecuency.ToString(), (msj ?? listReal[0].FractionSecuency.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.KeyContributions, listModuloSAT[0].KeyContributions.ToString(), (msj ?? listReal[0].KeyContributions.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.RateContribution, listModuloSAT[0].RateContribution.ToString(), (msj ?? listReal[0].RateContribution.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.RateType, listModuloSAT[0].TypeRate.ToString(), (msj ?? listReal[0].TypeRate.ToString()) });
                    break;
                // Section 557 compares fraction-level contribution key, payment method and amount.
                case "557":


                    listModuloSI = gLOSABLL.SelectMapeo557(objGlosaFinder);
                    listModuloSAT = gLOSABLL.SelectGeneral(objGlosaFinder);
                    listReal = orderList(listModuloSI);

                    if (listReal.Count == 0) { msj = Resources.SupplyTrack.NoRelatedData; }

                    table.Rows.Add(new object[] { Resources.SupplyTrack.Fraction, listModuloSAT[0].Fraction, (msj ?? listReal[0].Fraction) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.FractionSecuency, listModuloSAT[0].FractionSecuency.ToString(), (msj ?? listReal[0].FractionSecuency.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.KeyContributions, listModuloSAT[0].KeyContributions.ToString(), (msj ?? listReal[0].KeyContributions.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.PaymentForm, listModuloSAT[0].MethodPayment.ToString(), (msj ?? listReal[0].MethodPayment.ToString()) });
                    table.Rows.Add(new object[] { Resources.SupplyTrack.Amount, listModuloSAT[0].Ammount.ToString(), (msj ?? listReal[0].Ammount.ToString()) });
                    break;
                // Section 558 compares the observation sequence through the usual msj fallback.
                case "558":


                    listModuloSI = gLOSABLL.SelectMapeo558(objGlosaFinder);
                    listModuloSAT = gLOSABLL.SelectGeneral(objGlosaFinder);
                    listReal = orderList(listModuloSI);

                    if (listReal.Count == 0) { msj = Resources.SupplyTrack.NoRelatedData; }

                    table.Rows.Add(new object[] { Resources.SupplyTrack.SecuencyObservations, listModuloSAT[0].ObservationSecuency.ToString(), (msj ?? listReal[0].ObservationSecuency.ToString()) });
                    // The BRIMELOR cell for observations is the NoRelatedData text whatever
                    // listReal holds. Only the GLOSA side shows actual observation text.
                    table.Rows.Add(new object[] { Resources.SupplyTrack.Observations, listModuloSAT[0].Observations, (Resources.SupplyTrack.NoRelatedData) });
                    break;
                // Section 701 shows the payment date and previous-pedimento fields from the
                // general source only.
                case "701":
                    #region 701
                    listModuloSAT = gLOSABLL.SelectGeneral(objGlosaFinder);
                    msj = Resources.SupplyTrack.NoRelatedData;

                    if (listModuloSAT.Count == 0)
                    {
                        table.Rows.Add(new object[] { Resources.SupplyTrack.FechaPago, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.PreviousPedimento, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.PreviousPatenteCustom, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.PreviousKeyDocument, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.PreviousOperationDate, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.OriginalPedimento, msj });
                    }
                    else
                    {
                        table.Rows.Add(new object[] { Resources.SupplyTrack.FechaPago, listModuloSAT[0].PaymentDate.ToString() ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.PreviousPedimento, listModuloSAT[0].PreviousPedimento ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.PreviousPatenteCustom, listModuloSAT[0].PreviousPatenteCustom ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.PreviousKeyDocument, listModuloSAT[0].PreviousKeyDocument ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.PreviousOperationDate, listModuloSAT[0].PreviousOperationDate.ToString() ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.OriginalPedimento, listModuloSAT[0].OriginalPedimento.ToString() ?? msj });
                    }

                    #endregion
                    break;

                // Section 702 shows the contribution key, payment method and amount from the
                // general source only.
                case "702":
                    #region 702
                    listModuloSAT = gLOSABLL.SelectGeneral(objGlosaFinder);
                    msj = Resources.SupplyTrack.NoRelatedData;

                    if (listModuloSAT.Count == 0)
                    {
                        table.Rows.Add(new object[] { Resources.SupplyTrack.KeyContributions, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.PaymentForm, msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.Amount, msj });
                    }
                    else
                    {
                        table.Rows.Add(new object[] { Resources.SupplyTrack.KeyContributions, listModuloSAT[0].KeyContributions.ToString() ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.PaymentForm, listModuloSAT[0].MethodPayment.ToString() ?? msj });
                        table.Rows.Add(new object[] { Resources.SupplyTrack.Amount, listModuloSAT[0].Ammount.ToString() ?? msj });
                    }
                    #endregion
                    break;
            }

            // One BoundField is added per DataTable column, in column order, with the column name
            // as both the data field and the header text. The two-column cases therefore produce a
            // two-column grid, and every other code produces a three-column grid.
            foreach (DataColumn column in table.Columns)
            {
                BoundField bf = new BoundField();
                bf.DataField = column.ColumnName; bf.HeaderText = column.ColumnName;
                GridAudit.Columns.Add(bf);
            }

            // Binding happens only after the columns are rebuilt, so every bound column matches a
            // DataTable column by name.
            GridAudit.DataSource = table;
            GridAudit.DataBind();
        }
    }
}
