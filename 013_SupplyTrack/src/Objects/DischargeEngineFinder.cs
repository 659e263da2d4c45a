/*
 * Holds filter criteria for discharge queries. Every criterion is nullable, either as a nullable
 * value type or as a string, so null marks a criterion that was left unset.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Condiciones de filtrado para discharges.
    /// </summary>
    public class DischargeEngineFinder
    {
        public int? FilterMode;

        public int? IdPartModel;

        public System.Nullable<DateTime> MaximumDate;

        public System.Nullable<int> IdCompany;

        public System.Nullable<int> IdDischargeScenario;

        public System.Nullable<int> IdInvoice;

        public System.Nullable<int> IdMaterialStructure;

        public System.Nullable<DateTime> BOMDate;

        public System.Nullable<int> IdUnitSource;

        public System.Nullable<int> IdUnitTarget;

        public bool? DischargedMark;

        public bool? OnlyDirectDischarge;

        private string _IdsClavesPedimento;
        /// <summary>
        /// This property passes the string through unchanged, with no parsing or checks on get or
        /// set.
        /// </summary>
        public string IdsClavesPedimento
        {
            get
            {
                return _IdsClavesPedimento;
            }
            set
            {
                _IdsClavesPedimento = value;
            }
        }

        public int? CountryFilter;

        public bool? DischargeByBOM;
    }
}
