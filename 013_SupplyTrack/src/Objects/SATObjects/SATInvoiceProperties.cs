/*
 * Holds display and identifying values for an invoice row: status image and tooltip, number, link,
 * two ids and three customs references. Each value sits in a public field with a matching public
 * property that reads and writes it unchanged, so setting either one changes the same state.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Marked serializable so runtime serializers that honour this attribute can store instances;
    /// they persist the fields, which hold all of this class's state.
    /// </summary>
    [Serializable]
	public class SATInvoiceProperties
	{
        public string statusImage;

        public string statusToolTip;

        public string invoiceNumber;

        public string link;
        /// <summary>
        /// Starts at -1, while idFile starts at 0, so a new instance reports IdFactura as -1 until
        /// it is assigned.
        /// </summary>
        public int idFactura = -1;

        public string statusInvoice;

        public int idFile;

        public string pedimento;

        public string patente;

        public string seccionAduanera;

        /// <summary>
        /// Passes straight through to statusImage; like every property below, it adds no checks, so
        /// null and empty strings are stored as given.
        /// </summary>
        public string StatusImage    
        {  
            get {  
                return statusImage ;
            }  
            set {  
                statusImage = value;
            } 
        }  

        public string StatusToolTip   
        {  
            get {  
                return statusToolTip ;
            }  
            set {  
                statusToolTip = value;
            } 
        }

        public string InvoiceNumber    
        {  
            get {  
                return invoiceNumber ;
            }  
            set {  
                invoiceNumber = value;
            } 
        }

        public string Link    
        {  
            get {  
                return link ;
            }  
            set {  
                link = value;
            } 
        }

        /// <summary>
        /// A fresh instance returns -1 here because of the field initializer above.
        /// </summary>
        public int IdFactura    
        {  
            get {
                return idFactura ;
            }  
            set {
                idFactura = value ;
            } 
        }
   
        public string StatusInvoice    
        {  
            get {  
                return statusInvoice;
            }  
            set {  
                statusInvoice = value;
            } 
        }

        public int IdFile    
        {  
            get {  
                return idFile ;
            }  
            set {  
                idFile = value ;
            } 
        }
        
        public string Pedimento    
        {  
            get {  
                return pedimento ;
            }  
            set {  
                pedimento = value ;
            } 
        }
        
		public string Patente
        {  
            get {  
                return patente ;
            }  
            set {  
                patente = value ;
            } 
        }
        
        public string SeccionAduanera    
        {  
            get {  
                return seccionAduanera ;
            }  
            set {  
                seccionAduanera = value ;
            } 
        }
	}
}
