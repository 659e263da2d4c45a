/*
 * Holds the filter values for an operations analysis: a company id, a date range, a one-character
 * type, a supplier id and a culture string. Each value is read and written through a plain get/set
 * property with no checks. The ids start at -1 and the culture at "en-US" until a caller sets
 * them. The two dates start at DateTime.MinValue.
 */
using System;

namespace SupplyTrack.Objects
{
	/// <summary>
	/// OperationsAnalysis
	/// </summary>
    public class OperationsAnalysis
    {

        /// <summary>
        /// -1 marks an id that has not been assigned; nothing in this class rejects it or any other
        /// value.
        /// </summary>
        protected int idCompany = -1; 
        protected DateTime dateIni; 
        protected DateTime dateEnd; 
        protected char  p_type;
        protected int idSupplier = -1; 
	    protected string culture = "en-US";

        #region Properties

        public int IdCompany
        { 
            get { return idCompany; }
            set { this.idCompany = value; }
        }

        public DateTime DateIni
        { 
            get { return dateIni; }
            set { this.dateIni = value; }
        }

        public DateTime DateEnd
        { 
            get { return dateEnd; }
            set { this.dateEnd = value; }
        }

        public char p_Type
        { 
            get { return p_type; }
            set { this.p_type = value; }
        }
        
        public int IdSupplier
        {
            get { return idSupplier; }
            set { this.idSupplier = value; }
        }

        public string Culture
	    {
		    get { return culture; }
		    set { culture = value; }
	    }

        #endregion
      
    }

}
