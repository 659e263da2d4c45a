/*
 * Holds three string properties, NumeroCorporativo, RazonSocial and RFC. Each is backed by a
 * protected field that starts as an empty string, so a new instance never reads null until a
 * caller sets one. The class is serializable.
 */
using System;
namespace SupplyTrack.Objects
{
    [Serializable]
    public class ActiveCompany
    {
        protected string numeroCorporativo = string.Empty;
    	protected string razonSocial = string.Empty;
    	protected string rFC = string.Empty;
        #region Miembros Publicos

    	public String NumeroCorporativo
    	{
            get { return numeroCorporativo; }
            set { numeroCorporativo = value; }
    	}
    
    	public String RazonSocial
    	{
            get { return razonSocial; }
            set { razonSocial = value; }
    	}
    
        public String RFC
    	{
            get { return rFC; }
            set { rFC = value; }
    	}

        #endregion
    }
}
