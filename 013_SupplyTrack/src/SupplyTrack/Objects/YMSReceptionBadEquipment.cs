/*
 * Business event for a yard reception with bad equipment. FillReplacements loads the reception and
 * joins the equipment descriptions of all its details. It fills the reception id as the document
 * number, the view URL and that joined text.
 */
using System;
using System.Collections.Generic;
using Objects = SupplyTrack.Objects;
using BLL = SupplyTrack.BLL;
// using SupplyTrack.Enum;
using SupplyTrack.Exceptions;
// using SupplyTrack.Constants;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class YMSReceptionBadEquipment : BusinessEventRuntime
    {
        public Nullable<System.Int32> IdYMS;

        public override Objects.DocumentIdentifier GetDocumentIdentifier()
        {
            // Returns null when no reception id was set.
            if (IdYMS != null)
            {
                return new Objects.DocumentIdentifier()
                {
                    IdYMS = IdYMS.Value
                };
            }

            return null;
        }

        public override void FillReplacements(Objects.ReplacementValues replacements, IList<Objects.Replacement> required)
        {
            Objects.LoginInfo lInfo = this.GetLoginInfo();

            BLL.YMSReceptionBLL ymsBLL = new BLL.YMSReceptionBLL(lInfo);
            Objects.YMSReception ymsE = ymsBLL.Select(IdYMS.Value);

            string equipmentDescription = string.Empty;

            // With no details the joined description stays an empty string.
            foreach (Objects.YMSReceptionDetail yMSReceptionDetailEquipments in ymsE.Details)
            {
                // Descriptions are joined with no separator, so "Trailer" and "Chassis" become
                // "TrailerChassis".
                equipmentDescription += yMSReceptionDetailEquipments.EquipmentDescription;
            }
            
            // The reception's own id serves as the document number.
            replacements.Set("#DocumentNumber#", ymsE.IdYMSReception);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewYMSReception(ymsE.IdYMSReception, ymsE.IdCompany));
            replacements.Set("#CatalogueName#", equipmentDescription);
        }
    }

}
