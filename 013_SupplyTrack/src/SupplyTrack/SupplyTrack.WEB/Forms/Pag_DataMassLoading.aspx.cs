/*
 * Builds the column layout of one shared results grid, grdDataMassLoading, for four kinds of
 * mass-loaded records and binds a list of them to it. Each Fill method runs the same steps in
 * order: it sets the data keys, clears the old columns, adds one bound column per record field,
 * appends status, log and checkbox template columns, then filters the list by a search string and
 * calls DataBind. Every method rewrites the same grid, so the last call decides both the layout
 * and the rows. The search is an in-memory substring match over the record's string fields.
 */
#region "Using"
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Collections;
using System.Collections.Generic;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.Business;
using Ionic.Zip;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using System.Data;
using System.Security;
using HtmlAgilityPack;
using System.Transactions;
using Newtonsoft.Json;

#endregion

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DataMassLoading : SupplyTrackPage
    {
        /// <summary>
        /// Lays out 41 bound columns plus three template columns for
        /// DataMassLoading_PrepedimentoHeader rows, then binds the list, filtered by search when it
        /// has text. Despite its name, lstUoM holds header records here. With 41 bound columns, the
        /// Status template sits at index 41, the log template at 42 and the checkbox column at 43.
        /// Any code that reads cells by position depends on this count.
        /// </summary>
        public void FillPrepedimentoHeader(IList<DataMassLoading_PrepedimentoHeader> lstUoM, String search)
        {
            // Every item must expose IdProcessingFile, IdDataMassLoading_PrepedimentoHeader and
            // Status as properties, or DataBind fails while building the row keys. Handlers can
            // then read a row's ids from DataKeys by name or by position 0, 1 and 2 without
            // showing them as columns. Keep this order if any handler indexes the values.
            grdDataMassLoading.DataKeyNames = new String[] { "IdProcessingFile", "IdDataMassLoading_PrepedimentoHeader", "Status" };
            // Clearing is required because all four Fill methods reuse this grid. Without it, a
            // second call would append its columns after the earlier layout, for example 10 UOM
            // columns after the 44 header columns.
            grdDataMassLoading.Columns.Clear();
            // Each field follows the same four steps: create a BoundField, name the item property
            // it reads, set a header from the strongly typed resource class, and add the column.
            // The order of these blocks is the on-screen column order. DataField must match a
            // public property name of the item exactly, or binding throws on the first row. Header
            // text is resolved when this method runs, so it follows the UI culture of that
            // request.
            BoundField column1 = new BoundField();
            column1.DataField = "NumeroPedimento"; 
            column1.HeaderText = Resources.SupplyTrack.PedimentNumber;
            DataControlField columnId1 = column1;
            grdDataMassLoading.Columns.Add(columnId1);

            BoundField column2 = new BoundField();
            column2.DataField = "Patente"; 
            column2.HeaderText = Resources.SupplyTrack.Patent;
            DataControlField columnId2 = column2;
            grdDataMassLoading.Columns.Add(columnId2);

            BoundField column3 = new BoundField();
            column3.DataField = "AduanaSeccion"; 
            column3.HeaderText = Resources.SupplyTrack.AduanaSeccion;
            DataControlField columnId3 = column3;
            grdDataMassLoading.Columns.Add(columnId3);

            BoundField column4 = new BoundField();
            column4.DataField = "NumeroEntidadDespacho"; 
            column4.HeaderText = Resources.SupplyTrack.ClearenceOperatorNumber;
            DataControlField columnId4 = column4;
            grdDataMassLoading.Columns.Add(columnId4);

            BoundField column5 = new BoundField();
            column5.DataField = "Referencia"; 
            column5.HeaderText = Resources.SupplyTrack.LoadDetailsReference;
            DataControlField columnId5 = column5;
            grdDataMassLoading.Columns.Add(columnId5);

            BoundField column6 = new BoundField();
            column6.DataField = "TipoOperacion"; 
            column6.HeaderText = Resources.SupplyTrack.OperationType;
            DataControlField columnId6 = column6;
            grdDataMassLoading.Columns.Add(columnId6);

            BoundField column7 = new BoundField();
            column7.DataField = "ClavePedimento"; 
            column7.HeaderText = Resources.SupplyTrack.ClaveDocumento;
            DataControlField columnId7 = column7;
            grdDataMassLoading.Columns.Add(columnId7);

            BoundField column8 = new BoundField();
            column8.DataField = "Regimen"; 
            column8.HeaderText = Resources.SupplyTrack.Regimen;
            DataControlField columnId8 = column8;
            grdDataMassLoading.Columns.Add(columnId8);

            BoundField column9 = new BoundField();
            column9.DataField = "DestinoOrigen"; 
            column9.HeaderText = Resources.SupplyTrack.DestinationOrigin;
            DataControlField columnId9 = column9;
            grdDataMassLoading.Columns.Add(columnId9);
            
            BoundField column10 = new BoundField();
            column10.DataField = "TipoCambio"; 
            column10.HeaderText = Resources.SupplyTrack.ExchangeRate;
            DataControlField columnId10 = column10;
            grdDataMassLoading.Columns.Add(columnId10);
            
            BoundField column11 = new BoundField();
            column11.DataField = "TransporteEntradaSalida"; 
            column11.HeaderText = Resources.SupplyTrack.TransportationEntranceExit;
            DataControlField columnId11 = column11;
            grdDataMassLoading.Columns.Add(columnId11);

            BoundField column12 = new BoundField();
            column12.DataField = "TransporteArribo"; 
            column12.HeaderText = Resources.SupplyTrack.ArrivalTransport;
            DataControlField columnId12 = column12;
            grdDataMassLoading.Columns.Add(columnId12);

            BoundField column13 = new BoundField();
            column13.DataField = "TransporteSalida"; 
            column13.HeaderText = Resources.SupplyTrack.ExitTransportType;
            DataControlField columnId13 = column13;
            grdDataMassLoading.Columns.Add(columnId13);

            BoundField column14 = new BoundField();
            column14.DataField = "FechaPresentacion"; 
            column14.HeaderText = Resources.SupplyTrack.FechaPresentacion;
            DataControlField columnId14 = column14;
            grdDataMassLoading.Columns.Add(columnId14);

            BoundField column15 = new BoundField();
            column15.DataField = "FechaPago"; 
            column15.HeaderText = Resources.SupplyTrack.PaymentDate;
            DataControlField columnId15 = column15;
            grdDataMassLoading.Columns.Add(columnId15);

            BoundField column16 = new BoundField();
            column16.DataField = "FechaVencimiento"; 
            column16.HeaderText = Resources.SupplyTrack.Expirationdate;
            DataControlField columnId16 = column16;
            grdDataMassLoading.Columns.Add(columnId16);

            BoundField column17 = new BoundField();
            column17.DataField = "ValorComercial"; 
            column17.HeaderText = Resources.SupplyTrack.ValueCommercial;
            DataControlField columnId17 = column17;
            grdDataMassLoading.Columns.Add(columnId17);
            
            BoundField column18 = new BoundField();
            column18.DataField = "ValorAduana"; 
            column18.HeaderText = Resources.SupplyTrack.Value_Customs;
            DataControlField columnId18 = column18;
            grdDataMassLoading.Columns.Add(columnId18);

            BoundField column19 = new BoundField();
            column19.DataField = "ValorDolares"; 
            column19.HeaderText = Resources.SupplyTrack.ValueDollars;
            DataControlField columnId19 = column19;
            grdDataMassLoading.Columns.Add(columnId19);

            BoundField column20 = new BoundField();
            column20.DataField = "Incrementables"; 
            column20.HeaderText = Resources.SupplyTrack.Incrementables;
            DataControlField columnId20 = column20;
            grdDataMassLoading.Columns.Add(columnId20);

            BoundField column21 = new BoundField();
            column21.DataField = "Seguros"; 
            column21.HeaderText = Resources.SupplyTrack.Insurance;
            DataControlField columnId21 = column21;
            grdDataMassLoading.Columns.Add(columnId21);

            BoundField column22 = new BoundField();
            column22.DataField = "Fletes"; 
            column22.HeaderText = Resources.SupplyTrack.Freight;
            DataControlField columnId22 = column22;
            grdDataMassLoading.Columns.Add(columnId22);

            BoundField column23 = new BoundField();
            column23.DataField = "Embalajes"; 
            column23.HeaderText = Resources.SupplyTrack.Packagings;
            DataControlField columnId23 = column23;
            grdDataMassLoading.Columns.Add(columnId23);

            BoundField column24 = new BoundField();
            column24.DataField = "OtrosIncrementables"; 
            column24.HeaderText = Resources.SupplyTrack.OtrosIncremental;
            DataControlField columnId24 = column24;
            grdDataMassLoading.Columns.Add(columnId24);

            BoundField column25 = new BoundField();
            column25.DataField = "PesoBruto"; 
            column25.HeaderText = Resources.SupplyTrack.GrosssWeight;
            DataControlField columnId25 = column25;
            grdDataMassLoading.Columns.Add(columnId25);

            BoundField column26 = new BoundField();
            column26.DataField = "MarcasBultos"; 
            column26.HeaderText = Resources.SupplyTrack.MarcasBultos;
            DataControlField columnId26 = column26;
            grdDataMassLoading.Columns.Add(columnId26);

            BoundField column27 = new BoundField();
            column27.DataField = "NumeroUbicacionMercancia"; 
            column27.HeaderText = Resources.SupplyTrack.PortofExit;
            DataControlField columnId27 = column27;
            grdDataMassLoading.Columns.Add(columnId27);

            BoundField column28 = new BoundField();
            column28.DataField = "Observaciones"; 
            column28.HeaderText = Resources.SupplyTrack.Observations;
            DataControlField columnId28 = column28;
            grdDataMassLoading.Columns.Add(columnId28);

            BoundField column29 = new BoundField();
            column29.DataField = "ClavePagoElectronico"; 
            column29.HeaderText = Resources.SupplyTrack.BankReferenceNumber;
            DataControlField columnId29 = column29;
            grdDataMassLoading.Columns.Add(columnId29);

            BoundField column30 = new BoundField();
            column30.DataField = "NumeroPedimentoOriginal"; 
            column30.HeaderText = Resources.SupplyTrack.OriginalDocumentNumber;
            DataControlField columnId30 = column30;
            grdDataMassLoading.Columns.Add(columnId30);

            BoundField column31 = new BoundField();
            column31.DataField = "PatenteAduanalOriginal"; 
            column31.HeaderText = Resources.SupplyTrack.OriginalCustomBrokerNumber;
            DataControlField columnId31 = column31;
            grdDataMassLoading.Columns.Add(columnId31);

            BoundField column32 = new BoundField();
            column32.DataField = "AduanaSeccionOriginal"; 
            column32.HeaderText = Resources.SupplyTrack.OriginalCustomsDispatch;
            DataControlField columnId32 = column32;
            grdDataMassLoading.Columns.Add(columnId32);

            BoundField column33 = new BoundField();
            column33.DataField = "ClaveDocumentoOriginal"; 
            column33.HeaderText = Resources.SupplyTrack.OriginalCodeD;
            DataControlField columnId33 = column33;
            grdDataMassLoading.Columns.Add(columnId33);

            BoundField column34 = new BoundField();
            column34.DataField = "FechaOperacionOriginal"; 
            column34.HeaderText = Resources.SupplyTrack.OriginalOperationDate;
            DataControlField columnId34 = column34;
            grdDataMassLoading.Columns.Add(columnId34);

            BoundField column35 = new BoundField();
            column35.DataField = "FechaPagoRectificacion"; 
            column35.HeaderText = Resources.SupplyTrack.CorrectionPaymentDate;
            DataControlField columnId35 = column35;
            grdDataMassLoading.Columns.Add(columnId35);

            BoundField column36 = new BoundField();
            // MotivoRectificacion is displayed, but the search below does not test it.
            column36.DataField = "MotivoRectificacion";
            column36.HeaderText = Resources.SupplyTrack.ReasonCorrection;
            DataControlField columnId36 = column36;
            grdDataMassLoading.Columns.Add(columnId36);
            

            BoundField column37 = new BoundField();
            column37.DataField = "NumeroUbicacionPedimento"; 
            column37.HeaderText = Resources.SupplyTrack.LocationNumberP;
            DataControlField columnId37 = column37;
            grdDataMassLoading.Columns.Add(columnId37);

            BoundField column38 = new BoundField();
            column38.DataField = "TrackingNumber";
            column38.HeaderText = Resources.SupplyTrack.TrackingNumber;
            DataControlField columnId38 = column38;
            grdDataMassLoading.Columns.Add(columnId38);


            // Unlike the other headers, this one is a fixed string rather than a resource lookup,
            // so it reads the same under every culture.
            BoundField column39 = new BoundField();
            column39.DataField = "Bulks";
            column39.HeaderText = "Bulks";
            DataControlField columnId39 = column39;
            grdDataMassLoading.Columns.Add(columnId39);


            BoundField column40 = new BoundField();
            column40.DataField = "FechaOriginalCambioRegimen_Regularizacion";
            column40.HeaderText = Resources.SupplyTrack.OriginalDateRegularization;
            DataControlField columnId40 = column40;
            grdDataMassLoading.Columns.Add(columnId40);


            // This is the last bound column, at index 40, so the template columns that follow
            // start at index 41.
            BoundField column41 = new BoundField();
            column41.DataField = "ElectronicAcknowledgePedComplete";
            column41.HeaderText = Resources.SupplyTrack.ElectronicAcknowledgePedComplete;
            DataControlField columnId41 = column41;
            grdDataMassLoading.Columns.Add(columnId41);


            // The same three template columns close every layout built on this page, after the
            // bound columns. The status template is given the field to show and the same id key
            // that DataKeyNames names for this record type.
            TemplateField Column4999 = new TemplateField();
            Column4999.HeaderText = Resources.SupplyTrack.Status;
            grdDataMassLoading.Columns.Add(Column4999);

            // Assigning the template after the column is added still works, because a
            // TemplateField instantiates its ItemTemplate only when rows are created during the
            // DataBind call at the end of the method.
            Column4999.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoading_PrepedimentoHeader");

            TemplateField Column5050 = new TemplateField();
            Column5050.HeaderText = Resources.SupplyTrack.Log;
            grdDataMassLoading.Columns.Add(Column5050);

            // This column uses the same template class as the status column, pointed at LogMessage
            // instead. LogMessage has no BoundField of its own above, so this template is the
            // grid's only link to it.
            Column5050.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoading_PrepedimentoHeader");

            // The last column uses one template class twice: the "chkAll" key fills the header and
            // the "CanDeleted" key fills each row. A single item template object serves every row,
            // because the grid calls InstantiateIn once per row, each time into that row's own
            // container.
            TemplateField Column51 = new TemplateField();
            Column51.HeaderTemplate = new GridViewGralTemplate("chkAll");
            GridViewGralTemplate ctx = new GridViewGralTemplate("CanDeleted");
            // GridViewGralTemplate already implements ITemplate, as the header assignment above
            // shows, so this cast only restates the type.
            Column51.ItemTemplate = (ITemplate)ctx;
            grdDataMassLoading.Columns.Add(Column51);

            // Filtering runs only when search has at least one non-whitespace character. Null,
            // empty or all-space input binds the whole list. The search text is not trimmed, so "
            // 42" only matches a field that contains the leading space too.
            if (!string.IsNullOrWhiteSpace(search) && !string.IsNullOrEmpty(search))
            {
                // A row is kept when any tested string field contains search as an ordinal,
                // case-sensitive substring: "AB" matches "XABY" but not "xaby". Each null check
                // stops Contains from throwing on an unset field, so a null field simply doesn't
                // match. ClavePedimento, MotivoRectificacion, Bulks,
                // FechaOriginalCambioRegimen_Regularizacion and ElectronicAcknowledgePedComplete
                // are not tested, so text found only in them leaves the row out. ToList runs the
                // filter once, before binding.
                grdDataMassLoading.DataSource = lstUoM.Where(mot => ((mot.NumeroPedimento != null && mot.NumeroPedimento.Contains(search)) || (mot.Patente != null && mot.Patente.Contains(search)) || (mot.AduanaSeccion != null && mot.AduanaSeccion.Contains(search)) || (mot.NumeroEntidadDespacho != null && mot.NumeroEntidadDespacho.Contains(search)) || (mot.Referencia != null && mot.Referencia.Contains(search)) || (mot.TipoOperacion != null && mot.TipoOperacion.Contains(search)) || (mot.Regimen != null && mot.Regimen.Contains(search)) || (mot.DestinoOrigen != null && mot.DestinoOrigen.Contains(search)) || (mot.TransporteEntradaSalida != null && mot.TransporteEntradaSalida.Contains(search)) || (mot.TransporteArribo != null && mot.TransporteArribo.Contains(search)) || (mot.TransporteSalida != null && mot.TransporteSalida.Contains(search)) || (mot.FechaPresentacion != null && mot.FechaPresentacion.Contains(search)) || (mot.FechaPago != null && mot.FechaPago.Contains(search)) || (mot.FechaVencimiento != null && mot.FechaVencimiento.Contains(search)) || (mot.ValorComercial != null && mot.ValorComercial.Contains(search)) || (mot.ValorAduana != null && mot.ValorAduana.Contains(search)) || (mot.ValorDolares != null && mot.ValorDolares.Contains(search)) || (mot.Incrementables != null && mot.Incrementables.Contains(search)) || (mot.Seguros != null && mot.Seguros.Contains(search)) || (mot.Fletes != null && mot.Fletes.Contains(search)) || (mot.Embalajes != null && mot.Embalajes.Contains(search)) || (mot.OtrosIncrementables != null && mot.OtrosIncrementables.Contains(search)) || (mot.PesoBruto != null && mot.PesoBruto.Contains(search)) || (mot.MarcasBultos != null && mot.MarcasBultos.Contains(search)) || (mot.NumeroUbicacionMercancia != null && mot.NumeroUbicacionMercancia.Contains(search)) || (mot.Observaciones != null && mot.Observaciones.Contains(search)) || (mot.ClavePagoElectronico != null && mot.ClavePagoElectronico.Contains(search)) || (mot.NumeroPedimentoOriginal != null && mot.NumeroPedimentoOriginal.Contains(search)) || (mot.PatenteAduanalOriginal != null && mot.PatenteAduanalOriginal.Contains(search)) || (mot.AduanaSeccionOriginal != null && mot.AduanaSeccionOriginal.Contains(search)) || (mot.ClaveDocumentoOriginal != null && mot.ClaveDocumentoOriginal.Contains(search)) || (mot.FechaOperacionOriginal != null && mot.FechaOperacionOriginal.Contains(search)) || (mot.FechaPagoRectificacion != null && mot.FechaPagoRectificacion.Contains(search)) || (mot.NumeroUbicacionPedimento != null && mot.NumeroUbicacionPedimento.Contains(search)) || (mot.TrackingNumber != null && mot.TrackingNumber.Contains(search)))).ToList();
            }
            else
            {
                // Binds the caller's list as is. Both paths keep the original row order, because
                // Where preserves sequence order.
                grdDataMassLoading.DataSource = lstUoM;
            }
            // DataBind builds the rows from the columns and keys set above, so it must come after
            // them. Binding any earlier would render the previous layout.
            grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// Follows the same steps as FillPrepedimentoHeader for DataMassLoading_UOMConversions
        /// rows. With seven bound columns, the status template is at index 7, the log at 8 and the
        /// checkbox column at 9. Factor is tested with Contains, so it is text on the item and
        /// matches as text: "0.5" matches "10.5".
        /// </summary>
        public void FillUOMConversions(IList<DataMassLoading_UOMConversions> lstUoM, String search)
        {
            // The middle key, IdDataMassLoadingUOMConversions, is also the id passed to the status
            // and log templates below. A rename must change all three places together.
            grdDataMassLoading.DataKeyNames = new String[] { "IdProcessingFile", "IdDataMassLoadingUOMConversions", "Status" };
            // Drops the previous layout, whichever Fill method built it.
            grdDataMassLoading.Columns.Clear();
            BoundField column1 = new BoundField();
            column1.DataField = "OriginUnit"; 
            column1.HeaderText = Resources.SupplyTrack.UnitOrigin;
            DataControlField columnId1 = column1;
            grdDataMassLoading.Columns.Add(columnId1);

            BoundField column2 = new BoundField();
            column2.DataField = "DestinationUnit"; 
            column2.HeaderText = Resources.SupplyTrack.DestinationUnit;
            DataControlField columnId2 = column2;
            grdDataMassLoading.Columns.Add(columnId2);

            BoundField column3 = new BoundField();
            column3.DataField = "Factor"; 
            column3.HeaderText = Resources.SupplyTrack.ConversionFactor;
            DataControlField columnId3 = column3;
            grdDataMassLoading.Columns.Add(columnId3);

            BoundField column4 = new BoundField();
            column4.DataField = "PartNumber"; 
            column4.HeaderText = Resources.SupplyTrack.PartNumber;
            DataControlField columnId4 = column4;
            grdDataMassLoading.Columns.Add(columnId4);

            BoundField column5 = new BoundField();
            column5.DataField = "ModelNumber"; 
            column5.HeaderText = Resources.SupplyTrack.ModelNumber;
            DataControlField columnId5 = column5;
            grdDataMassLoading.Columns.Add(columnId5);

            BoundField column6 = new BoundField();
            column6.DataField = "SupplierNumber"; 
            column6.HeaderText = Resources.SupplyTrack.SupplierNumber;
            DataControlField columnId6 = column6;
            grdDataMassLoading.Columns.Add(columnId6);

            BoundField column7 = new BoundField();
            column7.DataField = "CustomerNumber"; 
            column7.HeaderText = Resources.SupplyTrack.CustomerNumber;
            DataControlField columnId7 = column7;
            grdDataMassLoading.Columns.Add(columnId7);

            // The same three trailing columns as the header layout, here keyed on the conversion
            // id.
            TemplateField Column4999 = new TemplateField();
            Column4999.HeaderText = Resources.SupplyTrack.Status;
            grdDataMassLoading.Columns.Add(Column4999);

            Column4999.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoadingUOMConversions");

            TemplateField Column5050 = new TemplateField();
            Column5050.HeaderText = Resources.SupplyTrack.Log;
            grdDataMassLoading.Columns.Add(Column5050);

            Column5050.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoadingUOMConversions");

            // The checkbox column is built exactly as in the header layout, so the header and row
            // keys behave the same across record types.
            TemplateField Column51 = new TemplateField();
            Column51.HeaderTemplate = new GridViewGralTemplate("chkAll");
            GridViewGralTemplate ctx = new GridViewGralTemplate("CanDeleted");
            Column51.ItemTemplate = (ITemplate)ctx;
            grdDataMassLoading.Columns.Add(Column51);

            // The same gate as the header search: only text with a non-whitespace character
            // filters the list.
            if (!string.IsNullOrWhiteSpace(search) && !string.IsNullOrEmpty(search))
            {
                // All seven bound fields are tested, so every visible value can match. For
                // example, "KG" keeps a row whose OriginUnit or DestinationUnit contains "KG", but
                // not one that contains only "kg".
                grdDataMassLoading.DataSource = lstUoM.Where(mou => ((mou.OriginUnit != null && mou.OriginUnit.Contains(search)) || (mou.DestinationUnit != null && mou.DestinationUnit.Contains(search)) || (mou.Factor != null && mou.Factor.Contains(search)) || (mou.PartNumber != null && mou.PartNumber.Contains(search)) || (mou.ModelNumber != null && mou.ModelNumber.Contains(search)) || (mou.SupplierNumber != null && mou.SupplierNumber.Contains(search)) || (mou.CustomerNumber != null && mou.CustomerNumber.Contains(search)))).ToList();
            }
            else
            {
                grdDataMassLoading.DataSource = lstUoM;
            }
            // Binds whichever list was chosen, with the conversion columns and keys now in place.
            grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// Follows the same steps for DataMassLoading_TransferProof rows, with seven bound columns,
        /// so the status template is at index 7, the log at 8 and the checkbox column at 9. The
        /// list parameter is named lstDMTP here.
        /// </summary>
        public void FillTransferProof(IList<DataMassLoading_TransferProof> lstDMTP, String search)
        {
            // The items must expose IdDataMassLoadingTransferProof alongside IdProcessingFile and
            // Status. The same id is passed to the two templates below.
            grdDataMassLoading.DataKeyNames = new String[] { "IdProcessingFile", "IdDataMassLoadingTransferProof", "Status" };
            grdDataMassLoading.Columns.Clear();
            BoundField column1 = new BoundField();
            column1.DataField = "CustomerNumber"; 
            column1.HeaderText = Resources.SupplyTrack.CustomerNumber;
            DataControlField columnId1 = column1;
            grdDataMassLoading.Columns.Add(columnId1);

            BoundField column2 = new BoundField();
            column2.DataField = "Folio"; 
            column2.HeaderText = Resources.SupplyTrack.Folio;
            DataControlField columnId2 = column2;
            grdDataMassLoading.Columns.Add(columnId2);

            BoundField column3 = new BoundField();
            column3.DataField = "ExpeditionDate"; 
            column3.HeaderText = Resources.SupplyTrack.ExpeditionDate;
            DataControlField columnId3 = column3;
            grdDataMassLoading.Columns.Add(columnId3);

            BoundField column4 = new BoundField();
            column4.DataField = "PeriodMonth"; 
            column4.HeaderText = Resources.SupplyTrack.PeriodMonth;
            DataControlField columnId4 = column4;
            grdDataMassLoading.Columns.Add(columnId4);

            BoundField column5 = new BoundField();
            column5.DataField = "PeriodYear";  
            column5.HeaderText = Resources.SupplyTrack.PeriodYear;
            DataControlField columnId5 = column5;
            grdDataMassLoading.Columns.Add(columnId5);

            BoundField column6 = new BoundField();
            column6.DataField = "IsComplementary"; 
            column6.HeaderText = Resources.SupplyTrack.IsComplementary;
            DataControlField columnId6 = column6;
            grdDataMassLoading.Columns.Add(columnId6);

            BoundField column7 = new BoundField();
            column7.DataField = "ADACE"; 
            // The ADACE header is a fixed string rather than a resource lookup, so it is not
            // localized.
            column7.HeaderText = "ADACE";
            DataControlField columnId7 = column7;
            grdDataMassLoading.Columns.Add(columnId7);
            
            // The trailing template columns start right after ADACE, at index 7.
            TemplateField Column4999 = new TemplateField();
            Column4999.HeaderText = Resources.SupplyTrack.Status;
            grdDataMassLoading.Columns.Add(Column4999);

            Column4999.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoadingTransferProof");

            TemplateField Column5050 = new TemplateField();
            Column5050.HeaderText = Resources.SupplyTrack.Log;
            grdDataMassLoading.Columns.Add(Column5050);

            Column5050.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoadingTransferProof");

            TemplateField Column51 = new TemplateField();
            Column51.HeaderTemplate = new GridViewGralTemplate("chkAll");
            GridViewGralTemplate ctx = new GridViewGralTemplate("CanDeleted");
            Column51.ItemTemplate = (ITemplate)ctx;
            grdDataMassLoading.Columns.Add(Column51);

            if (!string.IsNullOrWhiteSpace(search) && !string.IsNullOrEmpty(search))
            {
                // Six of the seven bound fields are tested. ADACE is shown but not searched, so a
                // value found only there leaves the row out. Period and flag fields are compared
                // as text: "1" would match a PeriodMonth of "10", "11" or "12".
                grdDataMassLoading.DataSource = lstDMTP.Where(mov => ((mov.CustomerNumber != null && mov.CustomerNumber.Contains(search)) || (mov.Folio != null && mov.Folio.Contains(search)) || (mov.ExpeditionDate != null && mov.ExpeditionDate.Contains(search)) || (mov.PeriodMonth != null && mov.PeriodMonth.Contains(search)) || (mov.PeriodYear != null && mov.PeriodYear.Contains(search)) || (mov.IsComplementary != null && mov.IsComplementary.Contains(search)))).ToList();
            }
            else
            {
                // Binds the transfer proof list unfiltered, in its original order.
                grdDataMassLoading.DataSource = lstDMTP;
            }
            grdDataMassLoading.DataBind();
        }

        /// <summary>
        /// Follows the same steps for DataMassLoading_Partidas rows, with 30 bound columns, so the
        /// status template is at index 30, the log at 31 and the checkbox column at 32. Unlike the
        /// header and transfer proof layouts, every bound field here is also searched.
        /// </summary>
        public void FillPartidas(IList<DataMassLoading_Partidas> lstPartidas, String search)
        {
            // The items must expose IdDataMassLoadingPartidas, which the status and log templates
            // below also receive as their id field.
            grdDataMassLoading.DataKeyNames = new String[] { "IdProcessingFile", "IdDataMassLoadingPartidas", "Status" };
            grdDataMassLoading.Columns.Clear();
            BoundField column1 = new BoundField();
            column1.DataField = "NumeroPedimento"; 
            column1.HeaderText = Resources.SupplyTrack.PedimentNumber;
            DataControlField columnId1 = column1;
            grdDataMassLoading.Columns.Add(columnId1);

            BoundField column2 = new BoundField();
            column2.DataField = "Patente"; 
            column2.HeaderText = Resources.SupplyTrack.Patent;
            DataControlField columnId2 = column2;
            grdDataMassLoading.Columns.Add(columnId2);

            BoundField column3 = new BoundField();
            column3.DataField = "AduanaSeccion"; 
            column3.HeaderText = Resources.SupplyTrack.AduanaSeccion;
            DataControlField columnId3 = column3;
            grdDataMassLoading.Columns.Add(columnId3);

            BoundField column4 = new BoundField();
            column4.DataField = "NumeroPartida";   
            column4.HeaderText = Resources.SupplyTrack.ItemLevelNumber;
            DataControlField columnId4 = column4;
            grdDataMassLoading.Columns.Add(columnId4);

            BoundField column5 = new BoundField();
            column5.DataField = "Fraccion";  
            column5.HeaderText = Resources.SupplyTrack.FraccionHTS;
            DataControlField columnId5 = column5;
            grdDataMassLoading.Columns.Add(columnId5);

            BoundField column6 = new BoundField();
            column6.DataField = "Descripcion";  
            column6.HeaderText = Resources.SupplyTrack.Description;
            DataControlField columnId6 = column6;
            grdDataMassLoading.Columns.Add(columnId6);

            BoundField column7 = new BoundField();
            column7.DataField = "Subdivision";  
            column7.HeaderText = Resources.SupplyTrack.Subdivision;
            DataControlField columnId7 = column7;
            grdDataMassLoading.Columns.Add(columnId7);

            BoundField column8 = new BoundField();
            column8.DataField = "Vinculacion"; 
            column8.HeaderText = Resources.SupplyTrack.Vinculacion;
            DataControlField columnId8 = column8;
            grdDataMassLoading.Columns.Add(columnId8);

            BoundField column9 = new BoundField();
            column9.DataField = "MetodoValoracion";  
            column9.HeaderText = Resources.SupplyTrack.ValorationMethod;
            DataControlField columnId9 = column9;
            grdDataMassLoading.Columns.Add(columnId9);

            BoundField column10 = new BoundField();
            column10.DataField = "UMC";  
            column10.HeaderText = Resources.SupplyTrack.CUM;
            DataControlField columnId10 = column10;
            grdDataMassLoading.Columns.Add(columnId10);

            BoundField column11 = new BoundField();
            column11.DataField = "CantidadUMC";  
            column11.HeaderText = Resources.SupplyTrack.CMUQuantity;
            DataControlField columnId11 = column11;
            grdDataMassLoading.Columns.Add(columnId11);

            BoundField column12 = new BoundField();
            column12.DataField = "UMT";  
            column12.HeaderText = Resources.SupplyTrack.UMT;
            DataControlField columnId12 = column12;
            grdDataMassLoading.Columns.Add(columnId12);

            BoundField column13 = new BoundField();
            column13.DataField = "CantidadUMT";  
            column13.HeaderText = Resources.SupplyTrack.UMTQuantity;
            DataControlField columnId13 = column13;
            grdDataMassLoading.Columns.Add(columnId13);

            BoundField column14 = new BoundField();
            column14.DataField = "PaisVC";  
            column14.HeaderText = Resources.SupplyTrack.SellerBuyerCountry;
            DataControlField columnId14 = column14;
            grdDataMassLoading.Columns.Add(columnId14);

            BoundField column15 = new BoundField();
            column15.DataField = "PaisOD";  
            column15.HeaderText = Resources.SupplyTrack.OriginDestinyCountry;
            DataControlField columnId15 = column15;
            grdDataMassLoading.Columns.Add(columnId15);

            BoundField column16 = new BoundField();
            // A single property, ValorUSDExpo_ValorAduanaImpo, feeds this column, with its header
            // taken from the USDCustomValue resource.
            column16.DataField = "ValorUSDExpo_ValorAduanaImpo";  
            column16.HeaderText = Resources.SupplyTrack.USDCustomValue;
            DataControlField columnId16 = column16;
            grdDataMassLoading.Columns.Add(columnId16);
            
            BoundField column17 = new BoundField();
            column17.DataField = "ValorComercial"; 
            column17.HeaderText = Resources.SupplyTrack.ValueCommercial;
            DataControlField columnId17 = column17;
            grdDataMassLoading.Columns.Add(columnId17);
            
            BoundField column18 = new BoundField();
            column18.DataField = "PrecioUnitario";
            column18.HeaderText = Resources.SupplyTrack.UnitaryPrice;
            DataControlField columnId18 = column18;
            grdDataMassLoading.Columns.Add(columnId18);

            BoundField column19 = new BoundField();
            column19.DataField = "ValorAgregado"; 
            column19.HeaderText = Resources.SupplyTrack.ValueAdded;
            DataControlField columnId19 = column19;
            grdDataMassLoading.Columns.Add(columnId19);

            BoundField column20 = new BoundField();
            column20.DataField = "Observaciones"; 
            column20.HeaderText = Resources.SupplyTrack.Observations;
            DataControlField columnId20 = column20;
            grdDataMassLoading.Columns.Add(columnId20);

            BoundField column21 = new BoundField();
            column21.DataField = "FormaPagoSugerida"; 
            column21.HeaderText = Resources.SupplyTrack.SuggestedPaymentMethod;
            DataControlField columnId21 = column21;
            grdDataMassLoading.Columns.Add(columnId21);

            BoundField column22 = new BoundField();
            column22.DataField = "Identificador"; 
            column22.HeaderText = Resources.SupplyTrack.Identifier;
            DataControlField columnId22 = column22;
            grdDataMassLoading.Columns.Add(columnId22);

            BoundField column23 = new BoundField();
            column23.DataField = "Complemento1";  
            column23.HeaderText = Resources.SupplyTrack.Complement1;
            DataControlField columnId23 = column23;
            grdDataMassLoading.Columns.Add(columnId23);

            BoundField column24 = new BoundField();
            column24.DataField = "Complemento2"; 
            column24.HeaderText = Resources.SupplyTrack.Complement2;
            DataControlField columnId24 = column24;
            grdDataMassLoading.Columns.Add(columnId24);

            BoundField column25 = new BoundField();
            column25.DataField = "Complemento3"; 
            // The resource property is complement3 in lowercase. Generated resource properties are
            // case-sensitive, so this name must match the key exactly.
            column25.HeaderText = Resources.SupplyTrack.complement3;
            DataControlField columnId25 = column25;
            grdDataMassLoading.Columns.Add(columnId25);

            BoundField column26 = new BoundField();
            column26.DataField = "Contribucion"; 
            column26.HeaderText = Resources.SupplyTrack.Contribution;
            DataControlField columnId26 = column26;
            grdDataMassLoading.Columns.Add(columnId26);

            BoundField column27 = new BoundField();
            column27.DataField = "FormaPago"; 
            column27.HeaderText = Resources.SupplyTrack.PaymentForm;
            DataControlField columnId27 = column27;
            grdDataMassLoading.Columns.Add(columnId27);

            BoundField column28 = new BoundField();
            column28.DataField = "Importe"; 
            column28.HeaderText = Resources.SupplyTrack.Amount;
            DataControlField columnId28 = column28;
            grdDataMassLoading.Columns.Add(columnId28);

            BoundField column29 = new BoundField();
            column29.DataField = "TipoTasa"; 
            column29.HeaderText = Resources.SupplyTrack.RateType;
            DataControlField columnId29 = column29;
            grdDataMassLoading.Columns.Add(columnId29);

            BoundField column30 = new BoundField();
            column30.DataField = "Tasa";  
            column30.HeaderText = Resources.SupplyTrack.Rate;
            DataControlField columnId30 = column30;
            grdDataMassLoading.Columns.Add(columnId30);

            // The template columns follow Tasa, the 30th bound column, at index 30.
            TemplateField Column4999 = new TemplateField();
            Column4999.HeaderText = Resources.SupplyTrack.Status;
            grdDataMassLoading.Columns.Add(Column4999);

            Column4999.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoadingPartidas");

            TemplateField Column5050 = new TemplateField();
            Column5050.HeaderText = Resources.SupplyTrack.Log;
            grdDataMassLoading.Columns.Add(Column5050);

            Column5050.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoadingPartidas");

            TemplateField Column51 = new TemplateField();
            Column51.HeaderTemplate = new GridViewGralTemplate("chkAll");
            GridViewGralTemplate ctx = new GridViewGralTemplate("CanDeleted");
            Column51.ItemTemplate = (ITemplate)ctx;
            grdDataMassLoading.Columns.Add(Column51);

            if (!string.IsNullOrWhiteSpace(search) && !string.IsNullOrEmpty(search))
            {
                // All 30 bound fields are tested with the same ordinal substring match. Amount and
                // rate fields such as Importe and Tasa are strings here, so "16" matches both
                // "0.16" and "160".
                grdDataMassLoading.DataSource = lstPartidas.Where(mow => ((mow.NumeroPedimento != null && mow.NumeroPedimento.Contains(search)) || (mow.Patente != null && mow.Patente.Contains(search)) || (mow.AduanaSeccion != null && mow.AduanaSeccion.Contains(search)) || (mow.NumeroPartida != null && mow.NumeroPartida.Contains(search)) || (mow.Fraccion != null && mow.Fraccion.Contains(search)) || (mow.Descripcion != null && mow.Descripcion.Contains(search)) || (mow.Subdivision != null && mow.Subdivision.Contains(search)) || (mow.Vinculacion != null && mow.Vinculacion.Contains(search)) || (mow.MetodoValoracion != null && mow.MetodoValoracion.Contains(search)) || (mow.UMC != null && mow.UMC.Contains(search)) || (mow.CantidadUMC != null && mow.CantidadUMC.Contains(search)) || (mow.UMT != null && mow.UMT.Contains(search)) || (mow.CantidadUMT != null && mow.CantidadUMT.Contains(search)) || (mow.PaisVC != null && mow.PaisVC.Contains(search)) || (mow.PaisOD != null && mow.PaisOD.Contains(search)) || (mow.ValorUSDExpo_ValorAduanaImpo != null && mow.ValorUSDExpo_ValorAduanaImpo.Contains(search)) || (mow.ValorComercial != null && mow.ValorComercial.Contains(search)) || (mow.PrecioUnitario != null && mow.PrecioUnitario.Contains(search)) || (mow.ValorAgregado != null && mow.ValorAgregado.Contains(search)) || (mow.Observaciones != null && mow.Observaciones.Contains(search)) || (mow.FormaPagoSugerida != null && mow.FormaPagoSugerida.Contains(search)) || (mow.Identificador != null && mow.Identificador.Contains(search)) || (mow.Complemento1 != null && mow.Complemento1.Contains(search)) || (mow.Complemento2 != null && mow.Complemento2.Contains(search)) || (mow.Complemento3 != null && mow.Complemento3.Contains(search)) || (mow.Contribucion != null && mow.Contribucion.Contains(search)) || (mow.FormaPago != null && mow.FormaPago.Contains(search)) || (mow.Importe != null && mow.Importe.Contains(search)) || (mow.TipoTasa != null && mow.TipoTasa.Contains(search)) || (mow.Tasa != null && mow.Tasa.Contains(search)))).ToList();
            }
            else
            {
                grdDataMassLoading.DataSource = lstPartidas;
            }
            // Binds the partidas rows against the 33-column layout built above.
            grdDataMassLoading.DataBind();
        }

    }
}
