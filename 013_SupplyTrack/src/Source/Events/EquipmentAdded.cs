/*
 * Supplies the document key and text placeholders for a BusinessEventRuntime event about one piece
 * of equipment on a shipment. GetDocumentIdentifier links the event to the shipment when
 * IdShipmentTrafico is set. FillReplacements uses that id together with idShipmentTraficoEquipment
 * to load the shipment and the equipment row. It then turns the equipment's catalog ids into
 * descriptions in the login's culture and writes seven placeholder values. Both ids must be
 * assigned before FillReplacements runs.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System;
using System.Collections.Generic;

namespace SupplyTrack.Events
{
    public class EquipmentAdded : BusinessEventRuntime
    {
        /// <summary>
        /// Nullable shipment key. GetDocumentIdentifier returns null while it is unset, and
        /// FillReplacements reads its Value, which throws InvalidOperationException when it is
        /// null.
        /// </summary>
        public int? IdShipmentTrafico;
        /// <summary>
        /// Key of the single equipment row whose number and catalog ids are reported. Because it is
        /// a plain int, an unassigned field holds 0.
        /// </summary>
        public int idShipmentTraficoEquipment;

        public override Objects.DocumentIdentifier GetDocumentIdentifier()
        {
            if (this.IdShipmentTrafico != null)
            {
                return new Objects.DocumentIdentifier
                {
                    IdShipmentTrafico = this.IdShipmentTrafico.Value
                };
            }

            return null;
        }

        public override void FillReplacements(Objects.ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = this.GetLoginInfo();
            BLL.OriginDestinationBLL originDestinationBLL = new BLL.OriginDestinationBLL(loginInfo);
            Objects.ObjectWS objectWS = new Objects.ObjectWS();
            BLL.ShipmentTraficoBLL shipmentTraficBLL = new BLL.ShipmentTraficoBLL(loginInfo);
            BLL.ShipmentEquipmentBLL shipmentEquipmentBLL = new BLL.ShipmentEquipmentBLL(loginInfo);
            Objects.ShipmentEquipment shipmentEquipment = new Objects.ShipmentEquipment();
            BLL.CatEquipmentTypeBLL catEquipmentTypeBll = new BLL.CatEquipmentTypeBLL(loginInfo);
            Objects.CatalogFinder catFinder = new Objects.CatalogFinder();
            BLL.EntidadBLL entityBLL = new BLL.EntidadBLL(loginInfo);
            BLL.UserBLL userBLL = new BLL.UserBLL(loginInfo);
            SupplyTrack.Objects.User user = new SupplyTrack.Objects.User();
            // The user for the current login supplies #UserName#.
            user = userBLL.Select(loginInfo.Login);
            string equipmentType = string.Empty;
            string cargoType = string.Empty;
            string boxType = string.Empty;

            Objects.ShipmentTrafico shipmentTrafic = shipmentTraficBLL.SelectShipmentByID(IdShipmentTrafico.Value);
            shipmentEquipment = shipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentEquipment(idShipmentTraficoEquipment);

            //EQUIPMENT TYPE
            if (shipmentEquipment.IdEquipmentType != null)
            {
                // The login's culture decides the language of the equipment type description.
                catFinder.Culture = loginInfo.Culture;
                catFinder.IdCatalog = shipmentEquipment.IdEquipmentType;
                Objects.CatEquipmentType catEquipmentType = new Objects.CatEquipmentType();
                catEquipmentType = catEquipmentTypeBll.SelectEquipmentById(catFinder);
                equipmentType = catEquipmentType.Description;
            }

            //CARGO TYPE
            if (shipmentEquipment.IdCargoType != null)
            {
                ChargeType chargeType = new ChargeType();
                ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(loginInfo);
                chargeType.Culture = loginInfo.Culture;
                chargeType.IdChargeType = shipmentEquipment.IdCargoType.Value;
                chargeType = chargeTypeBLL.SelectChargeTypeById(chargeType);
                cargoType = chargeType.Description;
            }

            //BOX TYPE
            if (shipmentEquipment.IdBoxType != null)
            {
                System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
                parameters[0] = new System.Data.SqlClient.SqlParameter("@culture", System.Data.SqlDbType.Char);
                parameters[0].Value = loginInfo.Culture;
                // The stored procedure gets only the culture and returns every box type for it.
                // The loop below finds the row for this equipment by comparing ids.
                System.Data.DataTable dataTable = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(SupplyTrack.Tools.ApplicationSettings.ConnectionString, System.Data.CommandType.StoredProcedure, "ST_ConsultarTiposCaja", parameters).Tables[0];

                foreach (System.Data.DataRow row in dataTable.Rows)
                {
                    // Ids are compared as strings. With no matching row boxType stays empty, and
                    // with several matches the last row's description is kept.
                    if (row["IdTipoCaja"].ToString() == shipmentEquipment.IdBoxType.Value.ToString())
                    {
                        boxType = row["Descripcion"].ToString();
                    }
                }
            }

            // A null catalog id leaves its placeholder as string.Empty. #DryRefrigerated# receives
            // the box type description.
            replacements.Set("#UserName#", user.Name);
            replacements.Set("#DocumentNumber#", shipmentTrafic.TrackingNumber);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ShipmentTrafico(shipmentTrafic.IdShipmentTrafico, shipmentTrafic.IdCompany));
            replacements.Set("#EquipmentNumber#", shipmentEquipment.EquipmentNumber);
            replacements.Set("#CargoType#", cargoType);
            replacements.Set("#EquipmentType#", equipmentType);
            replacements.Set("#DryRefrigerated#", boxType);
        }
    }
}
