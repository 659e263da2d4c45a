/*
 * Entity, derived from Generic, that relates a source id and a target id through a decimal factor,
 * optionally tied to a supplier part and a customer model, with modifiable and active flags. All
 * properties store and return values unchanged, and the class computes no conversion itself.
 */
namespace SupplyTrack.Objects
{
    #region CatMeasureUnitConversion
    /// <summary>
    /// CatMeasureUnitConversion
    /// </summary>  
    public class CatMeasureUnitConversion : Generic
    {
        #region Definicion de propiedades	
        public int IdConversion
	    {
		    get{ return idConversion; }
		    set{ idConversion = value; }
	    }
	    public int IdFrom
	    {
		    get{ return idFrom; }
		    set{ idFrom = value; }
	    }
	    public int IdTo
	    {
		    get{ return idTo; }
		    set{ idTo = value; }
	    }
	    public decimal Factor
	    {
		    get{ return factor; }
		    set{ factor = value; }
	    }
	    public int IdSupplierPart
	    {
		    get{ return idSupplierPart; }
		    set{ idSupplierPart = value; }
	    }
	    public int IdCustomerModel
	    {
		    get{ return idCustomerModel; }
		    set{ idCustomerModel = value; }
	    }
	    public bool Modifiable
	    {
		    get { return modifiable; }
		    set { modifiable = value; }
	    }
	    public bool Active
	    {
		    get { return active; }
		    set { active = value; }
	    }

	    #endregion	
	
	    #region Variables locales	

        /// <summary>
        /// The three main ids start at -1, while the supplier part and customer model ids below
        /// start at 0.
        /// </summary>
        protected int idConversion = -1;
	    protected int idFrom = -1;
	    protected int idTo = -1;
	    protected decimal factor = (decimal)0.0;
	    protected int idSupplierPart = 0;
	    protected int idCustomerModel = 0;
	    /// <summary>
	    /// New instances are modifiable and active unless a caller clears the flags.
	    /// </summary>
	    protected bool modifiable = true;
	    protected bool active=true;

	    #endregion

	    #region Constructores	

	    public CatMeasureUnitConversion() { }

	    #endregion

    }
    #endregion
}
