/*
 * Serializable data object bound to the ST_Carrier3 table by SupplyTrackTableAttribute. Each
 * property reads and writes one protected field. Integer fields default to -1, strings to empty
 * and the active flag to null, so a freshly built carrier can be told apart from one loaded with
 * real values.
 */
using System;
using System.Xml.Serialization;

namespace  SupplyTrack.Objects
{    
     
    /// <summary> Object class that maps the 'Carrier3' table.  </summary>	
    [System.Serializable]
	[SupplyTrackTableAttribute("ST_Carrier3")]
	public class Carrier3 : Generic
	{
  
		/// <summary> idcarrier3. </summary>        
		public  int IdCarrier3 
        {
           get { return idcarrier3; }		   
           set {  idcarrier3 = value; }
		}
		
		/// <summary> nombre. </summary>        
		public  string Nombre 
        {
           get { return nombre; }		   
           set {  nombre = value; }
		}
		/// <summary>
		/// A nullable bool gives three states; it stays null until assigned, separate from an
		/// explicit true or false.
		/// </summary>
		public System.Nullable<bool> Activo
		{
			get{ return activo; }
			set{ activo = value; }
		}
		/// <summary> nombrecorto. </summary>        
		public  string NombreCorto 
        {
           get { return nombrecorto; }		   
           set {  nombrecorto = value; }
        }
        /// <summary> tipo. </summary>        
		public  int Tipo 
        {
           get { return tipo; }		   
           set {  tipo = value; }
        }	
        
        /// <summary> url. </summary>        
		public  string UrlPage 
        {
           get { return urlpage; }		   
           set {  urlpage = value; }
		}
        /// <summary> idCompany. </summary>   
        public int IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }
        /// <summary>
        /// A -1 default marks the id and company as unassigned, which is distinct from a real id of
        /// 0.
        /// </summary>
        protected int idcarrier3 = -1;
        protected string nombre = string.Empty;
        protected string nombrecorto = string.Empty;
        /// <summary>
        /// Tipo also defaults to -1 rather than 0, so an unset type is not confused with a type
        /// whose value is 0.
        /// </summary>
        protected int tipo = -1;
        protected string urlpage = string.Empty;
        protected int idCompany = -1;
        protected System.Nullable<bool> activo = null;
	}
}
