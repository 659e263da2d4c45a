/*
 * Plain holder for a measurement-unit catalog row, with an id, a ClaveUM code and a unit text, and
 * no logic.
 */
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.Objects
{
    public class COVEMeasurementUnit
    {
        #region Campos
        /// <summary>
        /// -1 stands for an id not yet assigned; both strings start empty rather than null.
        /// </summary>
        private int idCatalogo = -1;
        private string claveUM = "";
        private string unit = "";
        #endregion

        #region Propiedades
        public int IdCatalogo
        {
            get { return idCatalogo; }
            set { idCatalogo = value; }
        }
        public string ClaveUM
        {
            get { return claveUM; }
            set { claveUM = value; }
        }
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }
        #endregion
    }
}
