/*
 * Carries optional filter values (company, model, part, revision, identifier, order, order detail,
 * send date and flag) that callers set before passing the object on as a search parameter. It
 * holds no logic beyond plain properties backed by private fields.
 */
using System;

namespace SupplyTrack.Objects
{
    public class MaterialStructureActualFinder
    {
        private int _IdMaterialStructureActual;
        private int _IdCompany;
        private int _IdModel;
        /// <summary>
        /// Part, revision and identifier start as null rather than a default value, so a finder
        /// that never sets them passes null for those filters.
        /// </summary>
        private Int32? _IdPart = null;
        private string _REV = null;
        private string _Identifier = null;
        private int _IdOrderDetail;
        private int _IdOrder;
        /// <summary>
        /// Starts as an empty string, not null, unlike the other string filters in this class.
        /// </summary>
        private string obriLioCode = string.Empty;
        private Boolean _EvaulateActualDate = false;
        /// <summary>
        /// Send date and flag are nullable and start as null. The integer ids above are plain ints
        /// and start at 0.
        /// </summary>
        private DateTime? dateSent;
        private int? flag;
        public int? Flag
        {
            get { return flag; }
            set { flag = value; }
        }
        public DateTime? DateSent
        {
            get { return dateSent; }
            set { dateSent = value; }
        }

        public string OBRILIOCode
        {
            get { return obriLioCode; }
            set { obriLioCode = value; }
        }

        #region "PublicProperties"
        public int IdMaterialStructureActual
        {
            get { return _IdMaterialStructureActual; }
            set { _IdMaterialStructureActual = value; }
        }
        public int IdCompany
        {
            get { return _IdCompany; }
            set { _IdCompany = value; }
        }
         public int IdModel
        {
            get { return _IdModel; }
            set { _IdModel = value; }
        }
        public Int32? IdPart
        {
            get { return _IdPart; }
            set { _IdPart = value; }
        }
        public String REV
        {
            get { return _REV; }
            set { _REV = value; }
        }
        public string Identifier
        {
            get { return _Identifier; }
            set { _Identifier = value; }
        }

        public Int32 IdOrderDetail
        {
            get { return _IdOrderDetail; }
            set { _IdOrderDetail = value; }
        }

        public Int32 IdOrder
        {
            get { return _IdOrder; }
            set { _IdOrder = value; }
        }

        public Boolean EvaulateActualDate
        {
            get { return _EvaulateActualDate; }
            set { _EvaulateActualDate = value; }
        }
        #endregion
    }
}
