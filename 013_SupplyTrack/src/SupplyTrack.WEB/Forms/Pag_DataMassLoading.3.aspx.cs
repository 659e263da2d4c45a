/*
 * Rebuilds the one grid grdDataMassLoading to show one of four kinds of mass-loaded records
 * (transfer proof details, entities, locations and transfer proof settlings), then binds a list of
 * those records to it. Each method follows the same order: set the row data keys, clear the
 * existing columns, add one BoundField per record property, append the status, log and final
 * template columns, then choose the data source and call DataBind. All four methods share the one
 * grid, so whichever runs last decides its columns and keys. A search text that is not blank
 * limits the bound rows to records in which one of the listed string properties contains it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BrimelorD.Logic;
using SupplyTrack.Objects;
using Resources;
namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DataMassLoading : SupplyTrackPage
    {
        /// <summary>
        /// Shows transfer proof detail rows, zero-padding three customs fields in place before
        /// filtering and binding. The caller's list items are changed, not copied, so the padded
        /// values remain on those objects after the call returns.
        /// </summary>
        public void FillTransferProofDetail(IList<DataMassLoading_TransferProofDetail> lstDMTP, string search)
        {						
			// The grid keeps these three values for each bound row, so every item in lstDMTP must
			// expose properties with exactly these names. Row events can then read the processing
			// file, the detail id and the status without looking up the record again.
			grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoadingTransferProofDetail", "Status" };

            // The grid may still hold the columns of another record kind from an earlier call, so
            // it is emptied before this layout is built. Without this, the new columns would be
            // appended after the old ones.
            grdDataMassLoading.Columns.Clear();

			// DataField gives the property read from each bound item, and HeaderText gives the
			// localized column heading. Columns appear left to right in the order they are added.
			BoundField _boundField = new BoundField();			
			_boundField.DataField = "Folio";
			_boundField.HeaderText = Resources.SupplyTrack.Folio;
			DataControlField _dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);
			
			_boundField = new BoundField();			
			_boundField.DataField = "Item";
			_boundField.HeaderText = Resources.SupplyTrack.Item;
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();			
			_boundField.DataField = "Destination";
			_boundField.HeaderText = Resources.SupplyTrack.Destination;
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);
			
			_boundField = new BoundField();			
			_boundField.DataField = "ModelNumber";
			_boundField.HeaderText = Resources.SupplyTrack.ModelNumber;
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();			
			_boundField.DataField = "Quantity";
			_boundField.HeaderText = Resources.SupplyTrack.Quantity;
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);
			
			_boundField = new BoundField();			
			_boundField.DataField = "Document";
			_boundField.HeaderText = Resources.SupplyTrack.Document;
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();			
			// The property name and the resource key differ here (Patente against Patent), so
			// DataField must match the record property and not the heading key.
			_boundField.DataField = "Patente";
			_boundField.HeaderText = Resources.SupplyTrack.Patent;
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);
			
			_boundField = new BoundField();			
			_boundField.DataField = "Pedimento";
			_boundField.HeaderText = Resources.SupplyTrack.ImpoExpoForm;
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();			
			_boundField.DataField = "AduanaSeccion";
			_boundField.HeaderText = Resources.SupplyTrack.AduanaSeccion;
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();			
			// FechaPedimento is shown as a column, but the search filter below does not include
			// it, so it never causes a row to match.
			_boundField.DataField = "FechaPedimento";
			_boundField.HeaderText = Resources.SupplyTrack.ImpoExpoDate;
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			// The status column is a TemplateField rather than a BoundField, so its cells are
			// built by GridViewItemTemplate, which is given the field name and the id key name of
			// this record kind.
			TemplateField tf = new TemplateField();
			tf.HeaderText = Resources.SupplyTrack.Status;
			grdDataMassLoading.Columns.Add(tf);
			// The template is assigned after the column is added, which still works because item
			// templates are instantiated when rows are created during DataBind. It only needs to
			// be set before that call.
			tf.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoadingTransferProofDetail");

			TemplateField tf2 = new TemplateField();
			tf2.HeaderText = Resources.SupplyTrack.Log;
			grdDataMassLoading.Columns.Add(tf2);
			tf2.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoadingTransferProofDetail");

			TemplateField tf3 = new TemplateField();
			// The last column gets both its header and its item cells from GridViewGralTemplate,
			// with a different key for each. The same last column is built in all four methods.
			tf3.HeaderTemplate = new GridViewGralTemplate("chkAll");
			var itemCanDeletedTemplate = new GridViewGralTemplate("CanDeleted");
			tf3.ItemTemplate = itemCanDeletedTemplate;
			grdDataMassLoading.Columns.Add(tf3);

            // Padding runs before the search filter, so the search is compared against the padded
            // text. For example, a Patente stored as "12" becomes "0012" and is then matched by
            // the search "0012".
            foreach(DataMassLoading_TransferProofDetail item in lstDMTP)
            {
                // A null or empty Patente is left as it is. Any other value is left-padded with
                // zeros to four characters, so "12" becomes "0012". PadLeft never shortens a
                // string, so "12345" stays "12345".
                item.Patente = string.IsNullOrEmpty(item.Patente) ? item.Patente : item.Patente.PadLeft(4, '0');
                // Pedimento is padded to seven characters in the same way, so "12345" becomes
                // "0012345". A value of seven or more characters is not changed.
                item.Pedimento = string.IsNullOrEmpty(item.Pedimento) ? item.Pedimento : item.Pedimento.PadLeft(7, '0');
                // AduanaSeccion is padded to three characters, so "47" becomes "047". A null or
                // empty value stays null or empty.
                item.AduanaSeccion = string.IsNullOrEmpty(item.AduanaSeccion) ? item.AduanaSeccion : item.AduanaSeccion.PadLeft(3, '0');
            }

            // A null, empty or whitespace-only search binds the whole list. Any other search,
            // including one with leading spaces, is used as typed without trimming, so " 12"
            // matches only where a space comes before "12".
            if (!(string.IsNullOrWhiteSpace(search)) && !(string.IsNullOrEmpty(search)))
            {
                // A record is kept if any one listed property contains the search as an ordinal,
                // case-sensitive substring, so "abc" does not match "ABC". Quantity and
                // FechaPedimento are not searched. ToList runs the filter once here, so the grid
                // binds a fixed list.
                grdDataMassLoading.DataSource = lstDMTP.Where(u => u.Folio.Contains(search) || u.Item.Contains(search)
                    || u.Document.Contains(search) || u.ModelNumber.Contains(search) || u.Destination.Contains(search)
                    || u.Patente.Contains(search) || u.Pedimento.Contains(search) || u.AduanaSeccion.Contains(search)
                    || u.Status.Contains(search) || u.LogMessage.Contains(search)).ToList();
            }
            else
            {
                // With no search, the list is bound as passed. An empty list gives a grid that has
                // the new columns but no rows.
                grdDataMassLoading.DataSource = lstDMTP;
            }
            
            // DataBind builds the rows from the columns and data source set above. The columns,
            // keys and templates must all be in place before this call.
            grdDataMassLoading.DataBind();
        }		

        /// <summary>
        /// Shows entity rows with the same grid layout sequence as the other methods, but with many
        /// more bound columns and no padding step.
        /// </summary>
        public void fillEntityGrid(IList<DataMassLoading_Entities> lstEntities, string search)
        {
            // The entity id key, IdDataMassLoadingEntities, takes the second position in place of
            // the transfer proof detail id. Items bound here must have a property with that name.
            grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoadingEntities", "Status" };

			// Clearing is needed because this method may run after one of the other three, which
			// left a different set of columns on the shared grid.
			grdDataMassLoading.Columns.Clear();

			// Tipo is the first column. Everything after it follows in the order added here, and
			// the three template columns come last.
			BoundField _boundField = new BoundField();			
			_boundField.DataField = "Tipo";
			_boundField.HeaderText = Resources.SupplyTrack.Type;			
			DataControlField _dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);
			
			_boundField = new BoundField();			
			_boundField.DataField = "NumeroEntidad";
			_boundField.HeaderText = Resources.SupplyTrack.EntityNumber;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);
			
			_boundField = new BoundField();
			_boundField.DataField = "NumeroCorporativo";
			_boundField.HeaderText = Resources.SupplyTrack.CorporateNumber;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "RazonSocial";
			_boundField.HeaderText = Resources.SupplyTrack.CorporateName;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "Dir1";
			_boundField.HeaderText = Resources.SupplyTrack.Street;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "ExtNumber";
			_boundField.HeaderText = Resources.SupplyTrack.NumExt;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "IntNumber";
			_boundField.HeaderText = Resources.SupplyTrack.NumInt;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "Neighborhood";
			_boundField.HeaderText = Resources.SupplyTrack.Neighborhood;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "Pais";
			_boundField.HeaderText = Resources.SupplyTrack.Country;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "Estado";
			_boundField.HeaderText = Resources.SupplyTrack.State;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "Ciudad";
			_boundField.HeaderText = Resources.SupplyTrack.City;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);
			
			_boundField = new BoundField();
			_boundField.DataField = "CP";
			_boundField.HeaderText = Resources.SupplyTrack.ZipCode;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "Telefono1";
			// Telefono1 and Telefono2 share one base heading, and the " 1" and " 2" suffixes keep
			// the two columns apart. The same applies to the PgWeb1 and PgWeb2 columns further
			// down.
			_boundField.HeaderText = Resources.SupplyTrack.Telephone + " 1";			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "Telefono2";
			_boundField.HeaderText = Resources.SupplyTrack.Telephone + " 2";			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "Fax";
			_boundField.HeaderText = Resources.SupplyTrack.Fax;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "RFC";
			_boundField.HeaderText = Resources.SupplyTrack.TaxId;            
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

            _boundField = new BoundField();
            _boundField.DataField = "Contacto";
            // This heading comes from LocRM.GetString with a string key instead of a
            // Resources.SupplyTrack property. A misspelled key is therefore not caught at compile
            // time.
            _boundField.HeaderText = LocRM.GetString("Contacto");
            _dtField = (DataControlField)_boundField;            
            grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "PgWeb1";
			_boundField.HeaderText = Resources.SupplyTrack.UrlPage + " 1";
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "PgWeb2";
			_boundField.HeaderText = Resources.SupplyTrack.UrlPage + " 2";
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "Activo";
			_boundField.HeaderText = Resources.SupplyTrack.Active;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

            _boundField = new BoundField();
            _boundField.DataField = "Siglas";
            _boundField.HeaderText = LocRM.GetString("Siglas");
            _dtField = (DataControlField)_boundField;
            grdDataMassLoading.Columns.Add(_dtField);

            _boundField = new BoundField();
            _boundField.DataField = "URLLogo";
            _boundField.HeaderText = LocRM.GetString("URLLogo");
            _dtField = (DataControlField)_boundField;
            grdDataMassLoading.Columns.Add(_dtField);

            _boundField = new BoundField();
            _boundField.DataField = "Giro";
            _boundField.HeaderText = LocRM.GetString("BusinessOrder");
            _dtField = (DataControlField)_boundField;
            grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "Curp";
			_boundField.HeaderText = Resources.SupplyTrack.Curp;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

            _boundField = new BoundField();
            _boundField.DataField = "Productor";
            _boundField.HeaderText = LocRM.GetString("Productor");
            _dtField = (DataControlField)_boundField;
            grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "NombreCorto";
			_boundField.HeaderText = Resources.SupplyTrack.ShortName;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

            _boundField = new BoundField();
            _boundField.DataField = "RepresentanteLegal";
            _boundField.HeaderText = LocRM.GetString("RepresentanteLegal");
            _dtField = (DataControlField)_boundField;            
            grdDataMassLoading.Columns.Add(_dtField);

            _boundField = new BoundField();
            _boundField.DataField = "RFCRepresentanteLegal";
            _boundField.HeaderText = Resources.SupplyTrack.TaxIDLegalRepresentative;
            _dtField = (DataControlField)_boundField;
            grdDataMassLoading.Columns.Add(_dtField);

            _boundField = new BoundField();
            _boundField.DataField = "DefaultInvoiceType";
            _boundField.HeaderText = Resources.SupplyTrack.InvoiceType;
            _dtField = (DataControlField)_boundField;
            grdDataMassLoading.Columns.Add(_dtField);

            _boundField = new BoundField();
            _boundField.DataField = "NEEC";
            // NEEC is a literal heading and is not looked up through any resource, so it reads the
            // same in every culture.
            _boundField.HeaderText = "NEEC";
            _dtField = (DataControlField)_boundField;
            grdDataMassLoading.Columns.Add(_dtField);

            _boundField = new BoundField();
            _boundField.DataField = "IsDummy";
            _boundField.HeaderText = LocRM.GetString("IsDummy");
            _dtField = (DataControlField)_boundField;
            grdDataMassLoading.Columns.Add(_dtField);

            _boundField = new BoundField();
            _boundField.DataField = "NumeroGafeteUnico";
            _boundField.HeaderText = Resources.SupplyTrack.UniqueBadgeNumber;
            _dtField = (DataControlField)_boundField;
            grdDataMassLoading.Columns.Add(_dtField);

			// The status and log template columns receive IdDataMassLoadingEntities as their id
			// key name, matching the second data key set at the top of this method.
			TemplateField tf = new TemplateField();
			tf.HeaderText = Resources.SupplyTrack.Status;
			grdDataMassLoading.Columns.Add(tf);
			tf.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoadingEntities");

			TemplateField tf2 = new TemplateField();
			tf2.HeaderText = Resources.SupplyTrack.Log;
			grdDataMassLoading.Columns.Add(tf2);
			tf2.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoadingEntities");

			TemplateField tf3 = new TemplateField();
			// The same header and item templates as the other methods make up the last column, so
			// whatever works on that column works alike for every record kind.
			tf3.HeaderTemplate = new GridViewGralTemplate("chkAll");
			var itemCanDeletedTemplate = new GridViewGralTemplate("CanDeleted");
			tf3.ItemTemplate = itemCanDeletedTemplate;
			grdDataMassLoading.Columns.Add(tf3);

            // Unlike the two transfer proof methods, this test checks only IsNullOrWhiteSpace.
            // That still covers null and empty, so blank input again binds the whole list.
            if (!(string.IsNullOrWhiteSpace(search)))
            {
                // Ordinal, case-sensitive substring match across the listed properties, with
                // Status and LogMessage included. RepresentanteLegal, RFCRepresentanteLegal,
                // DefaultInvoiceType, NEEC and IsDummy are shown but never searched. Activo is
                // matched as text, so the search has to equal part of its stored string form.
                grdDataMassLoading.DataSource = lstEntities.Where(u => u.Tipo.Contains(search) || u.NumeroEntidad.Contains(search)
                    || u.NumeroCorporativo.Contains(search) || u.RazonSocial.Contains(search) || u.Dir1.Contains(search) || u.ExtNumber.Contains(search)
                    || u.IntNumber.Contains(search) || u.Neighborhood.Contains(search) || u.CP.Contains(search) || u.Pais.Contains(search)
                    || u.Estado.Contains(search) || u.Ciudad.Contains(search) || u.CP.Contains(search) || u.Telefono1.Contains(search)
                    || u.Telefono2.Contains(search) || u.Fax.Contains(search) || u.RFC.Contains(search) || u.Contacto.Contains(search)
                    || u.PgWeb1.Contains(search) || u.PgWeb2.Contains(search) || u.Activo.Contains(search) || u.Curp.Contains(search)
                    || u.NombreCorto.Contains(search) || u.NumeroGafeteUnico.Contains(search) || u.Siglas.Contains(search) || u.URLLogo.Contains(search)
                    || u.Giro.Contains(search)  || u.Status.Contains(search) || u.LogMessage.Contains(search)
                    || u.Productor.Contains(search)).ToList();
            }
            else
            {
                // The full list is bound when the search is blank.
                grdDataMassLoading.DataSource = lstEntities;
            }
            // Binding happens last, after the columns, keys and data source are set.
            grdDataMassLoading.DataBind();
        }		

        /// <summary>
        /// Shows location rows. Here the search filter covers every bound column as well as Status
        /// and LogMessage, and there is no padding step.
        /// </summary>
        public void fillLocationGrid(IList<DataMassLoading_Locations> lstLocations, string search)
        {
            // IdDataMassLoadingLocation is the per-row id key for this record kind. The status and
            // log templates below are given the same name.
            grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoadingLocation", "Status" };

			// The columns left by the previous record kind are removed before the location layout
			// is added.
			grdDataMassLoading.Columns.Clear();

			BoundField _boundField = new BoundField();			
			_boundField.DataField = "TipoUbicacion";
			_boundField.HeaderText = Resources.SupplyTrack.LocationType;			
			DataControlField _dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);
			
			_boundField = new BoundField();			
			_boundField.DataField = "Entidad";
			// The Entidad property is shown under the entity number heading. Only the heading text
			// ties this column to entities.
			_boundField.HeaderText = Resources.SupplyTrack.EntityNumber;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);
			
			_boundField = new BoundField();
			_boundField.DataField = "NumeroUbicacion";
			_boundField.HeaderText = Resources.SupplyTrack.LocationNumber;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "Descripcion";
			_boundField.HeaderText = Resources.SupplyTrack.Description;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "Domicilio";
			_boundField.HeaderText = Resources.SupplyTrack.Street;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "ExtNumber";
			_boundField.HeaderText = Resources.SupplyTrack.NumExt;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "IntNumber";
			_boundField.HeaderText = Resources.SupplyTrack.NumInt;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "Neighborhood";
			_boundField.HeaderText = Resources.SupplyTrack.Neighborhood;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "Pais";
			_boundField.HeaderText = Resources.SupplyTrack.Country;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "Estado";
			_boundField.HeaderText = Resources.SupplyTrack.State;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "Ciudad";
			_boundField.HeaderText = Resources.SupplyTrack.City;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);
			
			_boundField = new BoundField();
			_boundField.DataField = "CP";
			_boundField.HeaderText = Resources.SupplyTrack.ZipCode;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "Activo";
			// Activo and the flag-like columns that follow are plain BoundFields, so each cell
			// shows the value's text as it is and not a checkbox.
			_boundField.HeaderText = Resources.SupplyTrack.Active;
            _dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);
			
			_boundField = new BoundField();
			_boundField.DataField = "Nacional";
			_boundField.HeaderText = Resources.SupplyTrack.National;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

            _boundField = new BoundField();
            _boundField.DataField = "Aduana";
            _boundField.HeaderText = Resources.SupplyTrack.Aduana;
            _dtField = (DataControlField)_boundField;
            grdDataMassLoading.Columns.Add(_dtField);

            _boundField = new BoundField();
            _boundField.DataField = "YMS";
            // YMS and WMS have literal headings that are not localized, like NEEC in the entity
            // grid.
            _boundField.HeaderText = "YMS";
            _dtField = (DataControlField)_boundField;
            grdDataMassLoading.Columns.Add(_dtField);

            _boundField = new BoundField();
            _boundField.DataField = "WMS";
            _boundField.HeaderText = "WMS";
            _dtField = (DataControlField)_boundField;
            grdDataMassLoading.Columns.Add(_dtField);

            _boundField = new BoundField();
            _boundField.DataField = "TimeLimit";
            // The TimeLimit column uses the resource key GuardHouseTimeLimit. The DataField and
            // the key differ, so renaming one does not rename the other.
            _boundField.HeaderText = LocRM.GetString("GuardHouseTimeLimit");
            _dtField = (DataControlField)_boundField;
            grdDataMassLoading.Columns.Add(_dtField);

            _boundField = new BoundField();
            _boundField.DataField = "Bank";
            // The Bank property is labelled through the ShowBank key. Here too the heading key and
            // the property name differ.
            _boundField.HeaderText = LocRM.GetString("ShowBank");
            _dtField = (DataControlField)_boundField;
            grdDataMassLoading.Columns.Add(_dtField);

            _boundField = new BoundField();
            _boundField.DataField = "CanReceive";
            _boundField.HeaderText = LocRM.GetString("CanReceive");
            _dtField = (DataControlField)_boundField;
            grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();
			_boundField.DataField = "Inspection";
			_boundField.HeaderText = Resources.SupplyTrack.Inspection;			
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

            _boundField = new BoundField();
            _boundField.DataField = "AutoReleaseFinalConfirmation";
            // AutoReleaseFinalConfirmation is labelled through the shorter key
            // AutoReleaseConfirmation.
            _boundField.HeaderText = LocRM.GetString("AutoReleaseConfirmation");
            _dtField = (DataControlField)_boundField;
            grdDataMassLoading.Columns.Add(_dtField);

            _boundField = new BoundField();
            _boundField.DataField = "IsRecintoFiscal";
            _boundField.HeaderText = Resources.SupplyTrack.RecintoFiscalEstrategico;
            _dtField = (DataControlField)_boundField;
            grdDataMassLoading.Columns.Add(_dtField);

			// The same three template columns close the location layout, each given the location
			// id key name.
			TemplateField tf = new TemplateField();
			tf.HeaderText = Resources.SupplyTrack.Status;
			grdDataMassLoading.Columns.Add(tf);
			tf.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoadingLocation");

			TemplateField tf2 = new TemplateField();
			tf2.HeaderText = Resources.SupplyTrack.Log;
			grdDataMassLoading.Columns.Add(tf2);
			tf2.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoadingLocation");

			TemplateField tf3 = new TemplateField();
			tf3.HeaderTemplate = new GridViewGralTemplate("chkAll");
			var itemCanDeletedTemplate = new GridViewGralTemplate("CanDeleted");
			tf3.ItemTemplate = itemCanDeletedTemplate;
			grdDataMassLoading.Columns.Add(tf3);

            // Whitespace-only search text counts as no search, and the whole list is bound.
            if (!(string.IsNullOrWhiteSpace(search)))
            {
                // Each of the twenty-three bound location properties is searched, together with
                // Status and LogMessage. The match is an ordinal, case-sensitive substring test,
                // and one hit on any property keeps the record.
                grdDataMassLoading.DataSource = lstLocations.Where(u => u.TipoUbicacion.Contains(search) || u.Entidad.Contains(search)
                    || u.NumeroUbicacion.Contains(search) || u.Descripcion.Contains(search) || u.Domicilio.Contains(search) || u.ExtNumber.Contains(search)
                    || u.IntNumber.Contains(search) || u.Neighborhood.Contains(search) || u.CP.Contains(search) || u.Pais.Contains(search)
                    || u.Estado.Contains(search) || u.Ciudad.Contains(search) || u.CP.Contains(search) || u.CP.Contains(search)
                    || u.Activo.Contains(search) || u.Nacional.Contains(search) || u.Inspection.Contains(search)
                    || u.Aduana.Contains(search) || u.YMS.Contains(search) || u.WMS.Contains(search) || u.TimeLimit.Contains(search)
                    || u.Bank.Contains(search) || u.CanReceive.Contains(search) || u.AutoReleaseFinalConfirmation.Contains(search)
                    || u.IsRecintoFiscal.Contains(search) || u.Status.Contains(search) || u.LogMessage.Contains(search)).ToList();
            }
            else
            {
                // Unfiltered binding of the caller's list.
                grdDataMassLoading.DataSource = lstLocations;
            }
            // The rows are created here from the location layout built above.
            grdDataMassLoading.DataBind();
        }
		
        /// <summary>
        /// Shows transfer proof settling rows. Like the transfer proof detail grid it has Folio,
        /// Item and Quantity columns, but here they are followed by invoice, order and reference
        /// columns and there is no padding.
        /// </summary>
        public void FillTransferProofSettling(IList<DataMassLoading_TransferProofSettling> lstDMTPS, string search)
        {
            // The settling id key takes the second position. Row handlers reading DataKeys must
            // expect this name when this grid is shown.
            grdDataMassLoading.DataKeyNames = new string[] { "IdProcessingFile", "IdDataMassLoadingTransferProofSettling", "Status" };

			// Replaces the columns left by whichever grid was built before.
			grdDataMassLoading.Columns.Clear();

			BoundField _boundField = new BoundField();			
			_boundField.DataField = "Folio";
			_boundField.HeaderText = Resources.SupplyTrack.Folio;
			DataControlField _dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);
			
			_boundField = new BoundField();			
			_boundField.DataField = "Item";
			_boundField.HeaderText = Resources.SupplyTrack.Item;
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();			
			_boundField.DataField = "Quantity";
			_boundField.HeaderText = Resources.SupplyTrack.Quantity;
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();			
			_boundField.DataField = "InvoiceNumber";
			_boundField.HeaderText = Resources.SupplyTrack.InvoiceNumber;
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();			
			_boundField.DataField = "InvoiceItem";
			_boundField.HeaderText = Resources.SupplyTrack.InvoiceItem;
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();			
			_boundField.DataField = "OrderNumber";
			_boundField.HeaderText = Resources.SupplyTrack.OrderNumber;
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

			_boundField = new BoundField();			
			_boundField.DataField = "ReferenceNumber";
			_boundField.HeaderText = Resources.SupplyTrack.ReferenceNumber;
			_dtField = (DataControlField)_boundField;			
			grdDataMassLoading.Columns.Add(_dtField);

            // Automatic is shown under the automatic settling heading but is not part of the
            // search filter below.
            _boundField = new BoundField();
            _boundField.DataField = "Automatic";
            _boundField.HeaderText = Resources.SupplyTrack.AutomaticSettling;
            _dtField = (DataControlField)_boundField;
            grdDataMassLoading.Columns.Add(_dtField);

			// The status and log template columns here are given
			// IdDataMassLoadingTransferProofSettling as their id key name.
			TemplateField tf = new TemplateField();
			tf.HeaderText = Resources.SupplyTrack.Status;
			grdDataMassLoading.Columns.Add(tf);
			tf.ItemTemplate = new GridViewItemTemplate("Status", "IdDataMassLoadingTransferProofSettling");

			TemplateField tf2 = new TemplateField();
			tf2.HeaderText = Resources.SupplyTrack.Log;
			grdDataMassLoading.Columns.Add(tf2);
			tf2.ItemTemplate = new GridViewItemTemplate("LogMessage", "IdDataMassLoadingTransferProofSettling");

			TemplateField tf3 = new TemplateField();
			// The last column is built from the same pair of GridViewGralTemplate keys as the
			// other three grids.
			tf3.HeaderTemplate = new GridViewGralTemplate("chkAll");
			var itemCanDeletedTemplate = new GridViewGralTemplate("CanDeleted");
			tf3.ItemTemplate = itemCanDeletedTemplate;
			grdDataMassLoading.Columns.Add(tf3);

            // Null, empty and whitespace-only search texts all skip the filter and bind every row.
            if (!(string.IsNullOrWhiteSpace(search)) && !(string.IsNullOrEmpty(search)))
            {
                // Quantity and Automatic are not searched. Any other listed property containing
                // the exact, case-sensitive search text keeps the record.
                grdDataMassLoading.DataSource = lstDMTPS.Where(u => u.Folio.Contains(search) || u.Item.Contains(search)
                    || u.InvoiceNumber.Contains(search) || u.InvoiceItem.Contains(search) || u.OrderNumber.Contains(search)
                    || u.ReferenceNumber.Contains(search) || u.Status.Contains(search) || u.LogMessage.Contains(search)).ToList();
            }
            else
            {
                // The whole settling list is bound when there is no search.
                grdDataMassLoading.DataSource = lstDMTPS;
            }
            
            // DataBind renders the settling rows with the columns and keys set in this call.
            grdDataMassLoading.DataBind();
        }
    }
}
