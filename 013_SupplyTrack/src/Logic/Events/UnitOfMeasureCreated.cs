/*
 * Business event for a newly created unit of measure. It identifies itself by IdUnitMeasure and,
 * for the placeholders, reads the unit's catalog entry through CatalogoDAL and picks its Spanish
 * or English name by the login culture.
 */
#region Using

using System;
using SupplyTrack.Objects;
using System.Collections.Generic;
using IBatisNet.Common.Utilities;

#endregion

namespace SupplyTrack.Events
{
    public class UnitOfMeasureCreated : BusinessEventRuntime
    {
        public int? IdUnitMeasure;


        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdUnitMeasure.HasValue)
            {
                return new DocumentIdentifier { IdUnitMeasure = IdUnitMeasure.Value };
            }
            else return null;
        }


        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = base.GetLoginInfo();

            SupplyTrack.DAL.CatalogoDAL catDAL = new SupplyTrack.DAL.CatalogoDAL();
            SupplyTrack.Objects.CatalogoFinder objCatFinder = new SupplyTrack.Objects.CatalogoFinder();
            // The nullable id goes through ToString and back, so a null IdUnitMeasure makes
            // int.Parse throw a FormatException.
            objCatFinder.IdCatalogo = int.Parse(IdUnitMeasure.ToString());
            SupplyTrack.Objects.Catalogo objCatUnitMeasure = catDAL.SelectObjectCatalogo(objCatFinder);
            string um;

            // Substring test on the culture name: "es-MX" picks Nombre, while "en-US" and any
            // other culture whose name lacks "es" pick Name.
            if (loginInfo.Culture.Contains("es"))
                um = objCatUnitMeasure.Nombre;
            else
                um = objCatUnitMeasure.Name;

            // The document number placeholder gets the unit's id itself, not a catalog field.
            replacements.Set("#DocumentNumber#", IdUnitMeasure);
            replacements.Set("#MeasurementUnit#", um);

        }
    }
}
