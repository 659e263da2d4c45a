/*
 * Carries lookup criteria for material structure records as a mix of public fields and properties.
 * Most of them are nullable, so each can stay null when that criterion is not given. The four
 * properties only wrap private fields, and the constructor sets nothing.
 */
using System;

namespace SupplyTrack.Objects
{
    public class MaterialStructureFinder
    {
        #region variableDeclaration

        private DateTime? dateSent = null;

        #endregion
        #region constructor

        public MaterialStructureFinder()
        {

        }

        #endregion


        #region variabledefinition

        /// <summary>
        /// Public fields with no initializer start as null for the nullable types and strings, and
        /// as false for SearchModifiedDateInSubstitutes.
        /// </summary>
        public int? IdMaterialStructure;
        private int? idPartModelParent;
        public int? IdPartModel;
        public decimal? RequiredQty = null;
        public decimal? ScrapQty = null;
        public int? Item = null;
        private DateTime? dateMax = null;
        public string Culture;
        public int? IdCompany;
        public int? Priority;
        public int? IdMaterialSubstitute;
        public DateTime? ModifiedDate;
        public string IdCompaniaOBRILIO;
        public bool SearchModifiedDateInSubstitutes;
        public DateTime? StartDate;
        public DateTime? EndDate;

        /// <summary>
        /// exploded starts false and is read and written only through Exploded.
        /// </summary>
        private bool exploded;

        #endregion


        #region properties

        public int? IdPartModelParent {
            get { return idPartModelParent; }
            set { idPartModelParent = value; }
        }

        public DateTime? DateMax {
            get { return dateMax; }
            set { dateMax = value; }
        }

        public DateTime? DateSent {
            get { return dateSent; }
            set { dateSent = value; }
        }

        public bool Exploded {
            get { return exploded; }
            set { exploded = value; }
        }

        #endregion


        /// <summary>
        /// numberPart and numberPartParent are two public string fields declared together, and both
        /// are null until assigned.
        /// </summary>
        public string numberPart, numberPartParent;
    }
}
