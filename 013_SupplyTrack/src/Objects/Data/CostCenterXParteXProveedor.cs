/*
 * Link record that pairs a cost center id with a supplier part id under its own id. All three ids
 * default to -1. Unlike the table classes it has no Serializable or table attribute and does not
 * derive from Generic.
 */
using System.Xml.Serialization;

namespace  SupplyTrack.Objects
{    
            
        public  class CostCenterXParteXProveedor
	{
        
          
           public int IdCostCenterXParteXProveedor
           {
                get  { return idCostCenterXParteXProveedor; }
	   		   
                set   {   idCostCenterXParteXProveedor = value; }
		    }
           public int IdCostCenter
           {
                get  { return idCostCenter; }
	   		   
                set   {   idCostCenter = value; }
		    }
           public int IdParteProveedor
           {
                get  { return idParteProveedor; }
	   		   
                set   {   idParteProveedor = value; }
		    }
            protected int idCostCenterXParteXProveedor = -1;
            protected int idParteProveedor = -1;
            protected int idCostCenter = -1;
	}
}
