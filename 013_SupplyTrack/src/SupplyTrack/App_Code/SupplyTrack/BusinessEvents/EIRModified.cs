/*
 * Fills the placeholder tokens of a notification about a shipment's EIR data. The caller sets
 * IdShipmentTrafico and idShipmentTraficoPDADF before either override is called. FillReplacements
 * loads records in a fixed order: the session user, the shipment, the PDADF record, and then the
 * port entry that the PDADF record points to. It then writes text and link values into the shared
 * ReplacementValues.
 */
namespace SupplyTrack.Events
{
    #region Using

    using BLL;
    using DAL;
    using Objects;
    using System.Collections;
    using System.Collections.Generic;
    using Tools;

    #endregion

    public class EIRModified : BusinessEventRuntime
    {
        #region Variables

        /// <summary>
        /// Id del embarque de comercio exterior.
        /// </summary>
        public int? IdShipmentTrafico;
        /// <summary>
        /// Key of the PDADF record that FillReplacements loads directly. It is not nullable, so an
        /// unset value stays 0.
        /// </summary>
        public int idShipmentTraficoPDADF;

        #endregion

        #region Metodos

        /// <summary>
        /// Obtiene el identificador del documento.
        /// </summary>
        /// <returns>Documento identificado por el evento.</returns>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            // With no shipment id the event identifies no document and returns null. Otherwise the
            // identifier carries only the shipment id.
            return IdShipmentTrafico != null ? new DocumentIdentifier() { IdShipmentTrafico = this.IdShipmentTrafico.Value } : null;
        }

        /// <summary>
        /// Llena los parametros para mandar la notificacion.
        /// </summary>
        /// <param name="replacements"></param>
        /// <param name="required"></param>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();

            ShipmentTraficoBLL oShipmentBLL = new ShipmentTraficoBLL(login);
            ShipmentTraficoPDADFBLL oShipmentPDADFBLL = new ShipmentTraficoPDADFBLL(login);
            ShipmentTraficoPDADF oShipmentPDADF = new ShipmentTraficoPDADF();
            
            PortEntryBLL oEntradaBLL = new PortEntryBLL(login);
            PortEntry oEntrada = new PortEntry();
            
            UserBLL oUserBLL = new UserBLL(login);
            User User = new User();

            // The user row is found by the session's login name, and its Name fills #UserName#.
            User = oUserBLL.Select(login.Login);

            ShipmentTrafico oShipment = oShipmentBLL.SelectShipmentByID(IdShipmentTrafico.Value);
            // The PDADF record is read by its own key, not by the shipment. This must come before
            // the port-entry lookup, because IdPortEntry comes from this record.
            oShipmentPDADF = oShipmentPDADFBLL.SelectShipmentTraficoPDADFByIdShipmentTraficoPDADF(idShipmentTraficoPDADF);
            oEntrada = oEntradaBLL.SelectPortEntryById(oShipmentPDADF.IdPortEntry);

            replacements.Set("#UserName#", User.Name);
            replacements.Set("#DocumentNumber#", oShipment.TrackingNumber);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ShipmentTrafico(oShipment.IdShipmentTrafico, oShipment.IdCompany));
            replacements.Set("#EntryNumber#", oShipmentPDADF.PortEntry);
            // The entry link mixes ids from the port entry with the shipment's operation type and
            // company, so all three loaded records feed one URL.
            replacements.Set("#EntryURL#", Urls.Brimelor_PortEntry(oEntrada.IdPortEntry, oShipment.OperationType, oShipment.IdCompany, oEntrada.IdShipmentTrafico.Value));
            replacements.Set("#CargoOrderNumber#", oShipmentPDADF.CargoOrder);
            // An operation type of 'I' passes "1" to the link builder, and any other character
            // passes "2".
            replacements.Set("#CargoOrderURL#", Urls.Brimelor_CargoOrder(oShipmentPDADF.IdCargoOrder, oShipment.IdCompany, oShipment.OperationType == 'I' ? "1" : "2"));
            // A null EIR number becomes an empty string, so the token is still replaced.
            replacements.Set("#EIRNumber#", oShipmentPDADF.EIRNumber != null ? oShipmentPDADF.EIRNumber : string.Empty);
            // The date renders as the culture's short date plus a 24-hour time, so 2:05 PM appears
            // as 14:05. A missing date gives an empty string.
            replacements.Set("#EIRDate#", oShipmentPDADF.EIRDate.HasValue ? oShipmentPDADF.EIRDate.Value.ToShortDateString() + " " + oShipmentPDADF.EIRDate.Value.ToString("HH:mm") : string.Empty);
        }

        #endregion
    }
}
