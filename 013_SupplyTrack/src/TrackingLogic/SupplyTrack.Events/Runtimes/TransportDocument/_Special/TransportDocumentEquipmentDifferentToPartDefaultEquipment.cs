/*
 * Business event runtime for a transport document whose equipment differs from the part's default
 * equipment. It identifies the document by IdTransportDocument and fills two catalogue-name
 * placeholders from the catalog entries of the two equipment ids.
 */
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.Events
{
    public class TransportDocumentEquipmentDifferentToPartDefaultEquipment : BusinessEventRuntime
    {
        #region Specific

        public int? IdTransportDocument;
        /// <summary>
        /// Unlike IdTransportDocument, these are plain ints, so an unset one stays 0 and is passed
        /// to the catalog lookup as 0.
        /// </summary>
        public int IdEquipment1;
        public int IdEquipment2;

        #endregion

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdTransportDocument.HasValue)
                return new DocumentIdentifier() { IdTransportDocument = IdTransportDocument.Value };
            else return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            var loginInfo = GetLoginInfo();
            var documentoBLL = new DocumentoTransporteBLL(loginInfo);
            var catalogoBLL = new CatalogoBLL(loginInfo);

            var catalogo1 = catalogoBLL.Select(this.IdEquipment1);
            var catalogo2 = catalogoBLL.Select(this.IdEquipment2);

            replacements.Set("#CatalogueName#", catalogo1.Name);
            replacements.Set("#CatalogueName2#", catalogo2.Name);
        }

    }
}
