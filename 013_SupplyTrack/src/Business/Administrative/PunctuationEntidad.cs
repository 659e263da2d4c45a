/*
 * Serializable entity, derived from Generic, recording a punctuation value for an entity under an
 * evaluation criterion, together with its date, code, event, login, rating user and order id.
 * Every property reads and writes its backing field directly. Only the constructor adds behaviour,
 * and it sets the order id to -1.
 */
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PunctuationEntidad : Generic
    {        
        #region Definicion de propiedades	
        public int IdPunctuation
	    {
		    get{ return idPunctuation; }
		    set{ idPunctuation = value; }
	    }
        public int IdCriterioEvaluacion
	    {
		    get{ return idCriterioEvaluacion; }
		    set{ idCriterioEvaluacion = value; }
	    }
	    public int IdEntidad
	    {
		    get{ return idEntidad; }
		    set{ idEntidad = value; }
	    }
	    public int Punctuation
	    {
		    get{ return punctuation; }
		    set{ punctuation = value; }
	    }
	    public Nullable<DateTime> Fecha
	    {
		    get { return fecha; }
		    set { fecha = value; }
	    }
	    public string Codigo
	    {
		    get { return codigo; }
		    set { codigo = value; }
	    }
	    public string Evento
	    {
		    get { return evento; }
		    set { evento = value; }
	    }
	    public string Login
	    {
		    get { return login; }
		    set { login = value; }
	    }
        public bool ManualCreation
	    {
		    get { return manualCreation; }
		    set { manualCreation = value; }
	    }
       public string UserRated
	    {
		    get { return userRated; }
		    set { userRated = value; }
	    }
       /// <summary>
       /// Unlike the other backing fields, this one is private and declared beside its property, so
       /// subclasses can reach it only through IdOrden.
       /// </summary>
       private int idOrden;
       public int IdOrden
       {
           get => idOrden;
           set => idOrden = value;
       }
        #endregion	
	
	    #region Constructores	

        // Constructor sin parametros (necesario para serializacion a objeto ligero)
        public PunctuationEntidad() {
            // Only the order id defaults to -1; the other ids and the punctuation keep the 0 from
            // their initializers.
            IdOrden = -1;
        }

	    #region Variables locales	

        protected int idPunctuation = 0;
	    protected int idCriterioEvaluacion = 0;
	    protected int idEntidad = 0;
	    protected int punctuation = 0;
	    /// <summary>
	    /// Fecha stays null until set, so readers must handle a missing date.
	    /// </summary>
	    protected Nullable<DateTime> fecha = null;
	    protected string codigo = string.Empty;
	    protected string evento = string.Empty;
	    protected string login = string.Empty;
        protected bool manualCreation= false;
        protected string userRated=string.Empty;
	    #endregion

	 
	    #endregion
    }
}
