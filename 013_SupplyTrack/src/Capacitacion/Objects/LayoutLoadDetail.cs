/*
 * Holds one detail row of a layout load: its own id, the parent load id, an optional import/export
 * form id, and a detail type kept only as a string code. DetailType has no field of its own. On
 * every access it converts DetailTypeCode to and from the LayoutLoadedDetailType enum through
 * Transform, so the code string is the only stored form of the type.
 */
using System;

using Brimelor.Shared.Tools;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// This class represents the properties and operations required by an LayoutLoadDetail to operate correctly.
    /// </summary>
    public class LayoutLoadDetail
    {
        #region Properties
        public int IdLayoutLoadDetail
        {
            get
            {
                return idLayoutLoadDetail;
            }

            set
            {
                idLayoutLoadDetail = value;
            }
        }

        public int IdLayoutLoad
        {
            get
            {
                return idLayoutLoad;
            }

            set
            {
                idLayoutLoad = value;
            }
        }

        public string DetailTypeCode
        {
            get
            {
                return dtdetailTypeCode;
            }
            set
            {
                dtdetailTypeCode = value;
            }
        }

        /// <summary>
        /// Reading converts the current code each time, and writing replaces DetailTypeCode, so the
        /// two properties always reflect the same stored string.
        /// </summary>
        public LayoutLoadedDetailType DetailType
        {
            get
            {
                return Transform.ToEnum<LayoutLoadedDetailType>(DetailTypeCode);
            }
            set
            {
                DetailTypeCode = Transform.EnumToString(value);
            }
        }


        public Nullable<int> IdImportExportForm
        {
            get { return idImportExportForm; }
            set
            {
                idImportExportForm = value;
            }
        }


        #endregion

        #region Attributes

        private int idLayoutLoadDetail;
        private int idLayoutLoad;
        private string dtdetailTypeCode;
        /// <summary>
        /// Null until a form id is assigned, unlike the integer ids above, which start at zero.
        /// </summary>
        private Nullable<int> idImportExportForm;

        #endregion
    }
}
