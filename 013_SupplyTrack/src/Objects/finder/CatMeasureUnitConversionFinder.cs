/*
 * Criteria for measure-unit conversion lookups: source and target unit ids, supplier part,
 * customer model and an optional active flag. It derives from Generic. The defaults differ between
 * fields, so each field has its own unset value.
 */
using System;
using System.Xml.Serialization;

namespace  SupplyTrack.Objects
{    
            
        public class CatMeasureUnitConversionFinder : Generic
	{
        
          
           public int IdFrom
           {
                get  { return idFrom; }
	   		   
                set   {   idFrom = value; }
		    }
           public int IdTo
           {
                get  { return idTo; }
	   		   
                set   {   idTo = value; }
		    }
           public int IdSupplierPart
           {
                get  { return idSupplierPart; }
	   		   
                set   {   idSupplierPart = value; }
		    }
           public int IdCustomerModel
           {
                get  { return idCustomerModel; }
	   		   
                set   {   idCustomerModel = value; }
		    }
           /// <summary>
           /// Active is nullable and starts as null, so the flag stays unset until assigned.
           /// </summary>
           public System.Nullable< bool> Active
           {
                get  { return active; }
	   		   
                set   {   active = value; }
		    }
            protected int idFrom = -1;
            protected int idTo = -1;
            /// <summary>
            /// IdSupplierPart and IdCustomerModel default to 0, while IdFrom and IdTo default to
            /// -1. Any check for an unset value has to compare against the sentinel that belongs to
            /// that field.
            /// </summary>
            protected int idSupplierPart = 0;
            protected int idCustomerModel = 0;
            protected System.Nullable< bool> active = null; 
	}
}
