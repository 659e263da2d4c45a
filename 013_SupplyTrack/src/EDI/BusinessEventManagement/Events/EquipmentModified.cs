/*
 * Fills message placeholders when equipment on a shipment trafico changes. GetDocumentIdentifier
 * links the event to the shipment only when IdShipmentTrafico is set. FillReplacements then loads
 * the logged-in user, the shipment and the equipment row, and looks up the descriptions of the
 * equipment type, cargo type and box type in the login's culture. It sets seven placeholders, and
 * each description stays empty when its id is null.
 */
namespace SupplyTrack.Events
{
    using SupplyTrack.BLL;
    using SupplyTrack.Objects;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using Microsoft.ApplicationBlocks.Data;
    using SupplyTrack.Tools;
    public class EquipmentModified : BusinessEventRuntime
    {
        /// <summary>
        /// Null means the event has no document. FillReplacements reads .Value, so this must be set
        /// before that method runs or it throws InvalidOperationException.
        /// </summary>
        public int? IdShipmentTrafico = null;
        /// <summary>
        /// The primary key of the changed equipment row, which is used to load the equipment
        /// details below.
        /// </summary>
        public int idShipmentTraficoEquipment;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            // When no shipment id is set, null is returned instead of an empty identifier.
            if (IdShipmentTrafico != null)
                return new DocumentIdentifier
                {
                    IdShipmentTrafico = new int?(IdShipmentTrafico.Value)
                };
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = GetLoginInfo();
            OriginDestinationBLL originDestinationBLL = new OriginDestinationBLL(loginInfo);
            ObjectWS objectWS = new ObjectWS();
            ShipmentTraficoBLL shipmentTraficoBLL = new ShipmentTraficoBLL(loginInfo);
            ShipmentEquipmentBLL shipmentEquipmentBLL = new ShipmentEquipmentBLL(loginInfo);
            ShipmentEquipment shipmentEquipment = new ShipmentEquipment();
            CatEquipmentTypeBLL catEquipmentTypeBLL = new CatEquipmentTypeBLL(loginInfo);

            CatalogFinder catalogFinder = new CatalogFinder();
            EntidadBLL entidadBLL = new EntidadBLL(loginInfo);
            UserBLL userBLL = new UserBLL(loginInfo);
            User user = new User();
            // The user record for the current login supplies the #UserName# value.
            user = userBLL.Select(loginInfo.Login);

            // These start out empty so that a placeholder receives an empty string when its
            // catalog id is null.
            String sEquipmentType = String.Empty, sEquipmentNumber = String.Empty;
            String sCargoType = String.Empty, sDryRefrigerated = String.Empty;
            // Throws when IdShipmentTrafico is null, because .Value is read without a check.
            ShipmentTrafico shipmentForConvenienceReplacemnts = shipmentTraficoBLL.SelectShipmentByID(IdShipmentTrafico.Value);
            shipmentEquipment = shipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentEquipment
                (idShipmentTraficoEquipment);

            // The catalog lookup uses the login's culture, so the description comes back in the
            // user's language.
            if (shipmentEquipment.IdEquipmentType != null)
            {
                catalogFinder.Culture = loginInfo.Culture;
                catalogFinder.IdCatalog = shipmentEquipment.IdEquipmentType.Value;
                CatEquipmentType catEquipmentTypeObj = new CatEquipmentType();
                catEquipmentTypeObj = catEquipmentTypeBLL.SelectEquipmentById(catalogFinder);
                sEquipmentType = catEquipmentTypeObj.Description;
            }

            if (shipmentEquipment.IdCargoType != null)
            {
                ChargeType cargoTypeOBJ = new ChargeType();
                ChargeTypeBLL cargoTypeBLL = new ChargeTypeBLL(loginInfo);
                cargoTypeOBJ.Culture = loginInfo.Culture;
                cargoTypeOBJ.IdChargeType = shipmentEquipment.IdCargoType.Value;
                cargoTypeOBJ = cargoTypeBLL.SelectChargeTypeById(cargoTypeOBJ);
                sCargoType = cargoTypeOBJ.Description;
            }

            // Rather than querying one box type, this loads every box type for the culture and
            // scans for the matching id.
            if (shipmentEquipment.IdBoxType != null)
            {
                SqlParameter[] parameters = new SqlParameter[1];
                // The culture is sent as SqlDbType.Char to ST_ConsultarTiposCaja.
                parameters[0] = new SqlParameter("@culture", SqlDbType.Char);
                parameters[0].Value = loginInfo.Culture;

                DataTable dtBoxType = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset
                   (ApplicationSettings.ConnectionString,
                       CommandType.StoredProcedure, "ST_ConsultarTiposCaja",
                           parameters).Tables[0];

                foreach (DataRow DataRowBoxType in dtBoxType.Rows)
                {
                    // Ids are compared as strings. If no row matches, the value stays empty, and
                    // if several rows match, the last one wins.
                    if (DataRowBoxType["IdTipoCaja"].ToString() == shipmentEquipment.IdBoxType.Value.ToString())
                    {
                        sDryRefrigerated = DataRowBoxType["Descripcion"].ToString();
                    }
                }
            }

            replacements.Set("#UserName#", user.Name);
            replacements.Set("#DocumentNumber#", shipmentForConvenienceReplacemnts.TrackingNumber);
            // The link is built from the shipment's id and its company id, and is set as
            // #DocumentURL#.
            replacements.Set("#DocumentURL#", Urls.Brimelor_ShipmentTrafico(
                shipmentForConvenienceReplacemnts.IdShipmentTrafico,
                shipmentForConvenienceReplacemnts.IdCompany));
            replacements.Set("#EquipmentNumber#", shipmentEquipment.EquipmentNumber);
            replacements.Set("#CargoType#", sCargoType);
            replacements.Set("#EquipmentType#", sEquipmentType);
            replacements.Set("#DryRefrigerated#", sDryRefrigerated);
        }
    }
}
