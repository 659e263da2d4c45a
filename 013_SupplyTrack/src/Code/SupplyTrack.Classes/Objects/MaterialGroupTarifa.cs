/*
 * Holds two data classes. MaterialGroupTarifa extends MaterialDescription with
 * tariff-classification ids, text fields and three related lists. Its id getters turn any stored
 * value of zero or less into -1, so "unset" always reads as -1. IdentificadoresXMaterialGroup is a
 * plain property bag: its ints default to 0, and every getter returns exactly what was set.
 */
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public class MaterialGroupTarifa : MaterialDescription 
    {
        /// <summary>
        /// Every id field starts at -1. The fields are protected, so derived classes see the raw
        /// stored value, which can be 0 or another negative, rather than the normalized value the
        /// getters return.
        /// </summary>
        protected int idFraccionesXMaterialGroup = -1;
        protected int idMaterialGroup = -1;
        protected int idFraccion = -1;
        protected int idTipoMaterial = -1;
        protected int idUMT = -1;
        protected int idPais = -1;
        protected string fraccion;
        protected string descFraccion;
        protected int idPartType = -1;
        protected int idTipoMaterialML = -1;
        /// <summary>
        /// These three lists are public fields with no property and no initializer, so they stay
        /// null until a caller assigns them.
        /// </summary>
        public IList<IdentificadoresXGrupo> identificadores;
        public IList<PermisosXMaterialGroup> permisos;
        public IList<ParteModelo> partesModelos;

        public int IdFraccionesXMaterialGroup
        {
            // This normalization repeats in every int getter of this class. Setting 5 reads back
            // 5, while setting 0 or -7 reads back -1. The setter stores the value unchanged.
            get { return idFraccionesXMaterialGroup > 0 ? idFraccionesXMaterialGroup : -1; }
            set { idFraccionesXMaterialGroup = value; }
        }
        public int IdMaterialGroup
        {
            get { return idMaterialGroup > 0 ? idMaterialGroup : -1; }
            set { idMaterialGroup = value; }
        }
        public int IdFraccion
        {
            get { return idFraccion > 0 ? idFraccion : -1; }
            set { idFraccion = value; }
        }
        public int IdTipoMaterial
        {
            get { return idTipoMaterial > 0 ? idTipoMaterial : -1; }
            set { idTipoMaterial = value; }
        }
        public int IdUMT
        {
            get { return idUMT > 0 ? idUMT : -1; }
            set { idUMT = value; }
        }
        public int IdPais
        {
            get { return idPais > 0 ? idPais : -1; }
            set { idPais = value; }
        }
        public string Fraccion
        {
            get { return fraccion; }
            set { fraccion = value; }
        }
        public string DescFraccion
        {
            get { return descFraccion; }
            set { descFraccion = value; }
        }
        public int IdPartType
        {
            get { return idPartType > 0 ? idPartType : -1; }
            set { idPartType = value; }
        }
        public int IdTipoMaterialML
        {
            get { return idTipoMaterialML > 0 ? idTipoMaterialML : -1; }
            set { idTipoMaterialML = value; }
        }
    }
    /// <summary>
    /// Unlike MaterialGroupTarifa, this class has no -1 defaults and no normalization. Unset ids
    /// read as 0, and unset strings read as null.
    /// </summary>
    public class IdentificadoresXMaterialGroup
    {
        
        private Int32 idIdentificadoresXMaterialGroup;
        private Int32 idIdentificador;
        private Int32 idMaterialgroup;
        private string complemento1;
        private string complemento2;
        private string complemento3;
        private string culture;
        private string identificador;
        private string descripcion;

        public Int32 IdIdentificadoresXMaterialGroup
        {
            get
            {
                return this.idIdentificadoresXMaterialGroup;
            }
            set
            {
                this.idIdentificadoresXMaterialGroup = value;
            }
        }

        public Int32 IdIdentificador
        {
            get
            {
                return this.idIdentificador;
            }
            set
            {
                this.idIdentificador = value;
            }
        }

        public Int32 IdMaterialgroup
        {
            get
            {
                return this.idMaterialgroup;
            }
            set
            {
                this.idMaterialgroup = value;
            }
        }

        public string Complemento1
        {
            get
            {
                return this.complemento1;
            }
            set
            {
                this.complemento1 = value;
            }
        }

        public string Complemento2
        {
            get
            {
                return this.complemento2;
            }
            set
            {
                this.complemento2 = value;
            }
        }

        public string Complemento3
        {
            get
            {
                return this.complemento3;
            }
            set
            {
                this.complemento3 = value;
            }
        }

        public string Culture
        {
            get
            {
                return this.culture;
            }
            set
            {
                this.culture = value;
            }
        }

        public string Identificador
        {
            get
            {
                return this.identificador;
            }
            set
            {
                this.identificador = value;
            }
        }

        public string Descripcion
        {
            get
            {
                return this.descripcion;
            }
            set
            {
                this.descripcion = value;
            }
        }
    }
}
