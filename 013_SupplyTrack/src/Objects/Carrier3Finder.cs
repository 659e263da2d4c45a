/*
 * Holds search criteria for carrier records as plain get/set properties with no logic of their
 * own. Ids and Tipo start at -1 and text fields start as empty strings. Activo and Transaction are
 * nullable, so "not given" stays distinct from false or zero. NameTipo and IdCompany travel along
 * with the other criteria.
 */
using System;

namespace SupplyTrack.Objects
{
	/// <summary>
	/// Descripción breve de Carrier3Finder.
	/// </summary>
	public class Carrier3Finder
	{
		public Carrier3Finder()
		{
		}
		#region "Attributes"
        protected int idcarrier3 = -1;
        protected string nombre = System.String.Empty;
        protected string nombrecorto = System.String.Empty;
        protected int tipo = -1;
        protected string urlpage = System.String.Empty;
        /// <summary>
        /// Null means no value was given; true and false are two distinct settings.
        /// </summary>
        protected bool? activo = null;
        protected string nameTipo = System.String.Empty;
        protected int idCompany = -1;
        /// <summary>
        /// Transaction uses the same nullable pattern, while IdCompany marks absence with -1
        /// instead.
        /// </summary>
        protected int? transaction = null;
		#endregion

		#region "Properties"
		
		public int? Transaction
		{
			get { return transaction; }
			set { transaction = value;}
		}

        public int IdCarrier3
        {
            get { return idcarrier3; }
            set { idcarrier3 = value;}
        }
        
        public bool? Activo
        {
            get { return activo; }
            set { activo = value;}
        }

        public string Nombre
        {
            get { return nombre; }
            set { nombre = value;}
        }
        
        public string NombreCorto
        {
            get { return nombrecorto; }
            set { nombrecorto = value;}
        }
        
        public int Tipo
        {
            get { return tipo; }
            set { tipo = value;}
        }
        
        public string UrlPage
        {
            get { return urlpage; }
            set { urlpage = value;}
        }

        public string NameTipo
        {
            get { return nameTipo; }
            set { nameTipo = value;}
        }
        
        public int IdCompany
        {
        	get{return idCompany;}
        	set{idCompany = value;}
        }

		#endregion
		

	}
}
