/*
 * Plain pair of a region id and a country id with pass-through properties.
 */
namespace SupplyTrack.Objects
{
    #region CountryRegion
    /// <summary>
    /// CountryRegion
    /// </summary>  
    public class CountryRegion
    {
	    #region Definicion de propiedades	
	 
	    public int IdRegion
	    {
		    get{ return idRegion; }
		    set{ idRegion = value; }
	    }
	    public int IdCountry
	    {
		    get{ return idCountry; }
		    set{ idCountry = value; }
	    }
 
	    #endregion	
	
	    #region Variables locales	

		/// <summary>
		/// Neither field has an initializer, so both ids default to 0 rather than the -1 used by
		/// many other entities in this namespace.
		/// </summary>
		protected int idRegion;
		protected int idCountry;

	    #endregion

	    #region Constructores	

	    // Constructor sin parametros (necesario para serializacion a objeto ligero)
	    public CountryRegion() {}

	    #endregion

    }
    #endregion
}
