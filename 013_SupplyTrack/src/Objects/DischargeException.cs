/*
 * Wraps errors from the Discharge engine in one exception type. The Exception constructor rewrites
 * the message into readable English through generate_message and keeps the original as
 * InnerException, while the string constructor uses its message as given. generate_message fills
 * placeholders through material_number and unit_name, which query the part-model and catalog data
 * layers. Building the exception can therefore run database lookups.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Excepción lanzada por el DischargeEngine.
    /// </summary>
    /// <remarks>
    /// Usada de cara a la API.
    /// </remarks>
    public class DischargeEngineException : Exception
    {
        #region construction
        /// <summary>
        /// Construir la instancia de esta excepción.
        /// </summary>
        public DischargeEngineException(Exception ex)
            : base(generate_message(ex), ex)
        {
        }

        /// <summary>
        /// Construir la instancia de esta excepción.
        /// </summary>
        public DischargeEngineException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Traducir mensajes de error del motor a mensajes de error más legibles.
        /// </summary>
        private static string generate_message(Exception ex)
        {
            // The type checks run in order and the first match returns.
            if (ex is Discharge.DErrorUnitConversionNotSupported)
            {
                Discharge.DErrorUnitConversionNotSupported e = (Discharge.DErrorUnitConversionNotSupported)ex;
                // Each placeholder is swapped with String.Replace. For example, an unknown unit
                // fills its slot with an empty string, giving "from '' to ''".
                return
                    "No conversion factor found for converting the material '#MATERIAL#' from '#SOURCE#' to '#TARGET#'."
                    .Replace("#MATERIAL#", material_number(e.Material))
                    .Replace("#SOURCE#", unit_name(e.IdUnitSource))
                    .Replace("#TARGET#", unit_name(e.IdUnitTarget));
            }

            if (ex is Discharge.DErrorInvalidUnitConversionFactor)
            {
                Discharge.DErrorInvalidUnitConversionFactor e = (Discharge.DErrorInvalidUnitConversionFactor)ex;
                return
                    "Invalid conversion factor '#FACTOR#' for converting the material '#MATERIAL#' from '#SOURCE#' to '#TARGET#'."
                    .Replace("#FACTOR#", e.ConversionFactor.ToString())
                    .Replace("#MATERIAL#", material_number(e.Material))
                    .Replace("#SOURCE#", unit_name(e.IdUnitSource))
                    .Replace("#TARGET#", unit_name(e.IdUnitTarget));
            }

            if (ex is Discharge.DErrorInvalidDischargeQuantity)
            {
                Discharge.DErrorInvalidDischargeQuantity e = (Discharge.DErrorInvalidDischargeQuantity)ex;
                return
                    "The quantity '#QUANTITY#' of material '#MATERIAL#' to discharge is invalid."
                    .Replace("#QUANTITY#", e.Quantity + " " + unit_name(e.IdUnit))
                    .Replace("#MATERIAL#", material_number(e.Material));
            }

            if (ex is Discharge.DErrorDischargeNotPersisted)
            {
                Discharge.DErrorDischargeNotPersisted e = (Discharge.DErrorDischargeNotPersisted)ex;
                return "An error occurred persisting the results of the discharge.";
            }

            if (ex is Discharge.DErrorExpiredDate)
            {
                Discharge.DErrorExpiredDate e = (Discharge.DErrorExpiredDate)ex;
                return "There is balance but expired.";
            }

            if (ex is Discharge.DErrorNoBalance)
            {
                Discharge.DErrorNoBalance e = (Discharge.DErrorNoBalance)ex;
                return "There is no balance";
            }

            // Any other exception keeps its own message. A null ex fails every is check and throws
            // NullReferenceException here.
            return ex.Message;
        }

        /// <summary>
        /// Obtener el número del material.
        /// </summary>
        private static string material_number(Discharge.DMaterial material)
        {
            // A null material skips the lookup and goes straight to the fallback label.
            if (material != null)
            {
                DAL.ParteModeloDAL dal = new DAL.ParteModeloDAL();
                // The part model is fetched by material.IdMaterial through SelectPartModelWSV2.
                SupplyTrack.Objects.ParteModelo pm = dal.SelectPartModelWSV2(new SupplyTrack.Objects.ParteModeloFinder { IdParte = material.IdMaterial });
                if (pm != null)
                {
                    // The company number and description are joined by " / ".
                    return pm.NumeroCompania + " / " + pm.Description;
                }
            }

            // The fallback labels by id. For example, material 42 becomes "material@42", and a
            // null material becomes just "material@".
            return "material@" + (material != null ? material.IdMaterial.ToString() : string.Empty);
        }

        /// <summary>
        /// Obtener el nombre de la unidad.
        /// </summary>
        private static string unit_name(int idUnit)
        {
            // The unit id is looked up as a catalog entry.
            DAL.CatalogoDAL dal = new DAL.CatalogoDAL();
            System.Collections.Generic.IList<SupplyTrack.Objects.Catalogo> rows
                = dal.Select(new SupplyTrack.Objects.CatalogoFinder { IdCatalogo = idUnit });
            // Only the first matching row's Name is used. With no rows the result is an empty
            // string.
            if (rows.Count > 0)
            {
                return rows[0].Name;
            }

            return string.Empty;
        }
        #endregion
    }
}
