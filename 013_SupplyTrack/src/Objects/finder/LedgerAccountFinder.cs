/*
 * Criteria for ledger account lookups by ledger account, sub-ledger account, cost center, company
 * and number, plus an active flag. The ids default to -1 and the number to an empty string.
 */
using System.Xml.Serialization;

namespace  SupplyTrack.Objects
{    
            
        public  class LedgerAccountFinder
	{
        
          
           public int IdCostCenter
           {
                get  { return idCostCenter; }
	   		   
                set   {   idCostCenter = value; }
		    }
           public int IdSubLedgerAccount
           {
                get  { return idSubLedgerAccount; }
	   		   
                set   {   idSubLedgerAccount = value; }
		    }
           public int IdLedgerAccount
           {
                get  { return idLedgerAccount; }
	   		   
                set   {   idLedgerAccount = value; }
		    }
           public int IdCompany
           {
                get  { return idCompany; }
	   		   
                set   {   idCompany = value; }
		    }
           public string Number
           {
                get  { return number; }
	   		   
                set   {   number = value; }
		    }
           /// <summary>
           /// Active is a plain bool defaulting to true, so a new finder already asks for active
           /// accounts. It cannot express "either state" the way the nullable flags in the other
           /// finders can.
           /// </summary>
           public bool Active
           {
                get  { return active; }
	   		   
                set   {   active = value; }
		    }
            /// <summary>
            /// The -1 ids and the empty number are the unset values; active = true is the only
            /// default that is not an unset marker.
            /// </summary>
            protected int idLedgerAccount = -1;
            protected int idCompany = -1;
            protected string number = string.Empty;
            protected bool active = true;
            protected int idCostCenter = -1;
            protected int idSubLedgerAccount = -1;
	}
}
