/*
 * Carries one change record for a material group as pairs of old and new ids for the same
 * attributes, plus the material and invoice-detail ids it concerns, the login that made the change
 * and when it was made. It only stores and returns values and has no behaviour of its own. Every
 * int property reads back any value of zero or below as -1, so callers can test for "not set" with
 * a single comparison against -1.
 */
using System;

namespace SupplyTrack.Objects
{
    public class MaterialGroupHistoric
    {
        #region "Fields"
        /// <summary>
        /// Most ids start at -1 to mark them as not yet assigned; the getters produce the same -1
        /// for any value at or below zero.
        /// </summary>
        protected int idMaterialGroupHistoric = -1;
        protected int idMaterialGroup = -1;
        protected int idTipoMaterialOld = -1;
        protected int idTipoMaterialNew = -1;
        protected int idFraccionOld = -1;
        protected int idFraccionNew = -1;
        protected int idUMTOld = -1;
        protected int idUMTNew = -1;
        /// <summary>
        /// idMaterial and idDetalleFactura have no initializer and so start at 0, but their getters
        /// still report -1 until a positive value is assigned.
        /// </summary>
        protected int idMaterial;
        protected int idDetalleFactura;
        protected int idPaisOld = -1;
        protected int idPaisNew = -1;
        /// <summary>
        /// Defaults to null, and the property returns it unchanged.
        /// </summary>
        protected string userLogin;
        /// <summary>
        /// Left unset, this holds DateTime.MinValue; the property does no checking or conversion.
        /// </summary>
        protected DateTime modifiedDate;
        protected int idTipoMaterialMLOld = -1;
        protected int idTipoMaterialMLNew = -1;
        #endregion

        #region "Properties"
        public int IdMaterialGroupHistoric
        {
            // The setter stores the raw value, but the getter maps anything not above zero to -1.
            // For example, assigning 0 or -5 reads back as -1, while assigning 7 reads back as 7.
            // A subclass reading the protected field directly sees the raw value instead.
            get { return (idMaterialGroupHistoric > 0 ? idMaterialGroupHistoric : -1); }
            set { idMaterialGroupHistoric = value; }
        }

        public int IdMaterialGroup
        {
            get { return (idMaterialGroup > 0 ? idMaterialGroup : -1); }
            set { idMaterialGroup = value; }
        }

        public int IdFraccionOld
        {
            get { return (idFraccionOld > 0 ? idFraccionOld : -1); }
            set { idFraccionOld = value; }
        }

        public int IdFraccionNew
        {
            get { return (idFraccionNew > 0 ? idFraccionNew : -1); }
            set { idFraccionNew = value; }
        }

        public int IdTipoMaterialOld
        {
            get { return (idTipoMaterialOld > 0 ? idTipoMaterialOld : -1); }
            set { idTipoMaterialOld = value; }
        }

        public int IdTipoMaterialNew
        {
            get { return (idTipoMaterialNew > 0 ? idTipoMaterialNew : -1); }
            set { idTipoMaterialNew = value; }
        }

        public int IdUMTOld
        {
            get { return (idUMTOld > 0 ? idUMTOld : -1); }
            set { idUMTOld = value; }
        }

        public int IdUMTNew
        {
            get { return (idUMTNew > 0 ? idUMTNew : -1); }
            set { idUMTNew = value; }
        }

        public int IdMaterial
        {
            get { return (idMaterial > 0 ? idMaterial : -1); }
            set { idMaterial = value; }
        }

        public int IdDetalleFactura
        {
            get { return (idDetalleFactura > 0 ? idDetalleFactura : -1); }
            set { idDetalleFactura = value; }
        }

        public int IdPaisOld
        {
            get { return (idPaisOld > 0 ? idPaisOld : -1); }
            set { idPaisOld = value; }
        }

        public int IdPaisNew
        {
            get { return (idPaisNew > 0 ? idPaisNew : -1); }
            set { idPaisNew = value; }
        }

        public string UserLogin
        {
            get { return userLogin; }
            set { userLogin = value; }
        }

        public DateTime ModifiedDate
        {
            get { return modifiedDate; }
            set { modifiedDate = value; }
        }

        public int IdTipoMaterialMLOld
        {
            get { return (idTipoMaterialMLOld > 0 ? idTipoMaterialMLOld : -1); }
            set { idTipoMaterialMLOld = value; }
        }

        public int IdTipoMaterialMLNew
        {
            get { return (idTipoMaterialMLNew > 0 ? idTipoMaterialMLNew : -1); }
            set { idTipoMaterialMLNew = value; }
        }
        #endregion
    }
}
