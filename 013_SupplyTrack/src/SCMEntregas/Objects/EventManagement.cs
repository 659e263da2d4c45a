/*
 * Holds one flat record that links an order, invoice, BL, BL master, YMS, WMS, cargo release,
 * withdrawal, prepediment, release and pickup by id, number and date, along with amounts T1 to T7,
 * a Total and five lists of FacturaCompra. Every member is a get/set property over a protected
 * field, and the field initializers supply the defaults. A new instance starts with ids at -1
 * (idWMS at 0), strings empty, dates null, amounts 0 and lists empty. Many id getters report any
 * value not above zero as -1. Many date properties store null but report DateTime.MinValue, so
 * callers can use -1 and MinValue as "not set". The properties are independent, so no call order
 * is needed.
 */
using System;

using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public class EventManagement: Generic
    {
        /// <summary>
        /// Returns the stored value as is. Unlike IdOrder or IdBL, this getter does not fold 0 or
        /// negatives into -1, so a stored 0 reads back as 0.
        /// </summary>
        public int IdBLMaster
        {
            get {return idBLMaster;}
            set {idBLMaster = value;}
        }

        public string BLMasterNumber
        {
            get {return bLMasterNumber;}
            set {bLMasterNumber = value;}
        }

        /// <summary>
        /// The setter accepts any list, null included, and replaces the instance's own default
        /// empty list. After a null is assigned, code that iterates this list must expect null. The
        /// same holds for the other four FacturaCompra lists.
        /// </summary>
        public IList<FacturaCompra> LstInvoiceSCM
        {
            get {return lstInvoiceSCM;}
            set {lstInvoiceSCM = value;}
        }

        public int IdPrepediment
        {
            // Any stored value of zero or below reads as -1, while the field keeps what was
            // assigned. For example, set 0 reads -1, set -7 reads -1 and set 12 reads 12.
            get {return idPrepediment > 0 ? idPrepediment : -1;}
            set {idPrepediment = value;}
        }

        public IList<FacturaCompra> LstCargoReleaseSCM
        {
            get {return lstCargoReleaseSCM;}
            set {lstCargoReleaseSCM = value;}
        }

        public IList<FacturaCompra> LstPedimentoSCM
        {
            get {return lstPedimentoSCM;}
            set {lstPedimentoSCM = value;}
        }

        public IList<FacturaCompra> LstWMSSCM
        {
            get {return lstWMSSCM;}
            set {lstWMSSCM = value;}
        }

        public IList<FacturaCompra> LstBLSCM
        {
            get {return lstBLSCM;}
            set {lstBLSCM = value;}
        }

        /// <summary>
        /// Has no MinValue mapping, unlike ReleaseDate, so a null date is returned as null.
        /// </summary>
        public DateTime? PrepedimentDate
        {
            get {return prepedimentDate;}
            set {prepedimentDate = value;}
        }

        public string PrepedimentNumber
        {
            get {return prepedimentNumber;}
            set {prepedimentNumber = value;}
        }

        public string ReleaseType
        {
            get {return releaseType;}
            set {releaseType = value;}
        }

        /// <summary>
        /// Has no normalization: the raw stored id is returned, with a default of -1.
        /// </summary>
        public int IdRelease
        {
            get {return idRelease;}
            set {idRelease = value;}
        }

        public DateTime? ReleaseDate
        {
            // A stored null comes back as DateTime.MinValue, so this getter never returns null.
            get {
            	if(releaseDate == null)
            		return new DateTime?(DateTime.MinValue);
            	else
                	return releaseDate;
            }
            set {            	
            	// Assigning DateTime.MinValue stores null, and any other value, null included, is
            	// stored unchanged. So setting MinValue and reading it back gives MinValue again,
            	// while the field holds null.
            	if(value == DateTime.MinValue && value != null)
            		releaseDate = null;
            	else 
                	releaseDate = value;
            }
        }

        public string ReleaseNumber
        {
            get {return releaseNumber;}
            set {releaseNumber = value;}
        }

        /// <summary>
        /// Total is stored on its own. Nothing in this class sums T1 to T7 into it.
        /// </summary>
        public double Total
        {
            get {return total;}
            set {total = value;}
        }

        public double T5
        {
            get {return t5;}
            set {t5 = value;}
        }

        public double T6
        {
            get {return t6;}
            set {t6 = value;}
        }

        public double T4
        {
            get {return t4;}
            set {t4 = value;}
        }

        public double T2
        {
            get {return t2;}
            set {t2 = value;}
        }

        public double T3
        {
            get {return t3;}
            set {t3 = value;}
        }

        public double T1
        {
            get {return t1;}
            set {t1 = value;}
        }

        public int IdOrder
        {
            // Uses the same fold as IdPrepediment: 0 or negative reads as -1.
            get {return idOrder > 0 ? idOrder : -1;}
            set {idOrder = value;}
        }

        public string OrderNumber
        {
            get {return orderNumber;}
            set {orderNumber = value;}
        }

        public DateTime? OrderDate
        {
            // Uses the same null-to-MinValue read and MinValue-to-null write as ReleaseDate.
            get {
            	if(orderDate == null)
            		return new DateTime?(DateTime.MinValue);
            	else
                	return orderDate;
            }
            set {            	
            	if(value == DateTime.MinValue && value != null)
            		orderDate = null;
            	else 
                	orderDate = value;
            }
        }

        public string OrderType
        {
            get {return orderType;}
            set {orderType = value;}
        }

        public int IdInvoice
        {
            // A nonpositive stored id reads as -1.
            get {return idInvoice > 0 ? idInvoice : -1;}
            set {idInvoice = value;}
        }

        public string InvoiceNumber
        {
            get {return invoiceNumber;}
            set {invoiceNumber = value;}
        }

        public DateTime? InvoiceDate
        {
            get {
            	if(invoiceDate == null)
            		return new DateTime?(DateTime.MinValue);
            	else
                	return invoiceDate;
            }
            set {            	
            	if(value == DateTime.MinValue && value != null)
            		invoiceDate = null;
            	else 
                	invoiceDate = value;
            }
        }

        public int IdBL
        {
            get {return idBL > 0 ? idBL : -1;}
            set {idBL = value;}
        }

        public string BLNumber
        {
            get {return blNumber;}
            set {blNumber = value;}
        }

        /// <summary>
        /// Returns the raw value, so a stored 0 is reported as 0, not -1.
        /// </summary>
        public int IdTransportType
        {
            get {return idTransportType;}
            set {idTransportType = value;}
        }

        public DateTime? BLDate
        {
            // Reports a null blDate as MinValue.
            get {
            	if(blDate == null)
            		return new DateTime?(DateTime.MinValue);
            	else
                	return blDate;
            }
            set {            	
            	if(value == DateTime.MinValue && value != null)
            		blDate = null;
            	else 
                	blDate = value;
            }
        }

        public int IdYMS
        {
            // A stored 0 or negative reads as -1.
            get {return idYMS > 0 ? idYMS : -1;}
            set {idYMS = value;}
        }

        public string YMSNumber
        {
            get {return ymsNumber;}
            set {ymsNumber = value;}
        }

        public DateTime? YMSDate
        {
            get {
            	if(ymsDate == null)
            		return new DateTime?(DateTime.MinValue);
            	else
                	return ymsDate;
            }
            set {            	
            	if(value == DateTime.MinValue && value != null)
            		ymsDate = null;
            	else 
                	ymsDate = value;
            }
        }

        /// <summary>
        /// Unlike the other id fields, this one has no initializer and starts at 0. The getter
        /// below turns that 0 into -1, so a fresh instance still reports -1.
        /// </summary>
        protected int idWMS;
        public int IdWMS
        {
            get {return idWMS > 0 ? idWMS : -1;}
            set {idWMS = value;}
        }

        public string WMSNumber
        {
            get {return wmsNumber;}
            set {wmsNumber = value;}
        }

        public DateTime? WMSDate
        {
            get {
            	if(wmsDate == null)
            		return new DateTime?(DateTime.MinValue);
            	else
                	return wmsDate;
            }
            set {            	
            	// Assigning MinValue is stored as null, and the getter above turns that null back
            	// into MinValue.
            	if(value == DateTime.MinValue && value != null)
            		wmsDate = null;
            	else 
                	wmsDate = value;
            }
        }

        public int IdCargoRelease
        {
            // A nonpositive stored id reads as -1.
            get {return idCargoRelease > 0 ? idCargoRelease : -1;}
            set {idCargoRelease = value;}
        }

        public string CargoReleaseNumber
        {
            get {return cargoReleaseNumber;}
            set {cargoReleaseNumber = value;}
        }

        public DateTime? CargoReleaseDate
        {
            get {
            	if(cargoReleaseDate == null)
            		return new DateTime?(DateTime.MinValue);
            	else
                	return cargoReleaseDate;
            }
            set {            	
            	// Stores MinValue as null, and the getter reports null as MinValue.
            	if(value == DateTime.MinValue && value != null)
            		cargoReleaseDate = null;
            	else 
                	cargoReleaseDate = value;
            }
        }

        public int IdWWithdrawal
        {
            // Any value of zero or below reads as -1.
            get {return idWWithdrawal > 0 ? idWWithdrawal : -1;}
            set {idWWithdrawal = value;}
        }

        public string WWithdrawalNumber
        {
            get {return wwithdrawalNumber;}
            set {wwithdrawalNumber = value;}
        }

        public DateTime? WWithdrawalDate
        {
            get {
            	if(wwithdrawalDate == null)
            		return new DateTime?(DateTime.MinValue);
            	else
                	return wwithdrawalDate;
            }
            set {
            	// Stores MinValue as null. Other values, including null, are kept as given.
            	if(value == DateTime.MinValue && value != null)
            		wwithdrawalDate = null;
            	else
                	wwithdrawalDate = value;
            }
        }
        
        public double T7
        {
            get {return t7;}
            set {t7 = value;}
        }

        public string PickupNumber
        {
            get {return pickupNumber;}
            set {pickupNumber = value;}
        }

        /// <summary>
        /// Has no MinValue mapping, so a null is returned as null.
        /// </summary>
        public DateTime? PickupDate
        {
            get {return pickupDate;}
            set {pickupDate = value;}
        }

        /// <summary>
        /// Returns the raw value with no fold to -1. It defaults to -1 from its initializer.
        /// </summary>
        public int IdReleaseDetail
        {
            get {return idReleaseDetail;}
            set {idReleaseDetail = value;}
        }

        /// <summary>
        /// These initializers set every default the getters above report. Ids start at -1, strings
        /// start empty rather than null, dates start null and amounts start at 0.
        /// </summary>
        protected int idOrder = -1;
        protected string orderNumber = string.Empty;
        protected DateTime? orderDate = null;
        protected string orderType = string.Empty;
        protected int idInvoice = -1;
        protected string invoiceNumber = string.Empty;
        protected DateTime? invoiceDate = null;
        protected int idBL = -1;
        protected string blNumber = string.Empty;
        protected DateTime? blDate = null;
        protected int idTransportType = -1;
        protected int idYMS = -1;
        protected string ymsNumber = string.Empty;
        protected DateTime? ymsDate = null;
        protected string wmsNumber = string.Empty;
        protected DateTime? wmsDate = null;
        protected int idCargoRelease = -1;
        protected string cargoReleaseNumber = string.Empty;
        protected DateTime? cargoReleaseDate = null;
        protected int idWWithdrawal = -1;
        protected string wwithdrawalNumber = string.Empty;
        protected DateTime? wwithdrawalDate = null;
        protected double t1 = 0;
        protected double t2 = 0;
        protected double t3 = 0;
        protected double t4 = 0;
        protected double t5 = 0;
        protected double t6 = 0;
        protected double t7 = 0;
        protected double total = 0;
        protected string releaseNumber = string.Empty;
        protected DateTime? releaseDate = null;
        protected int idRelease = -1;
        protected int idPrepediment = -1;
        protected string releaseType = string.Empty;
        protected string prepedimentNumber = string.Empty;
        protected DateTime? prepedimentDate = null;
        /// <summary>
        /// Each instance gets its own empty list. Adding to one instance's list never affects
        /// another instance.
        /// </summary>
        protected IList<FacturaCompra> lstBLSCM = new List<FacturaCompra>();
        protected IList<FacturaCompra> lstWMSSCM = new List<FacturaCompra>();
        protected IList<FacturaCompra> lstPedimentoSCM = new List<FacturaCompra>();
        protected IList<FacturaCompra> lstCargoReleaseSCM = new List<FacturaCompra>();
        protected IList<FacturaCompra> lstInvoiceSCM = new List<FacturaCompra>();
        protected string bLMasterNumber = string.Empty;
        protected int idBLMaster = -1;
        protected string pickupNumber = string.Empty;
        protected DateTime? pickupDate = null;
        protected int idReleaseDetail = -1;

        /// <summary>
        /// A null is passed through as null, with no MinValue mapping.
        /// </summary>
        public DateTime? PickupDateCargo {
			get {return pickupDateCargo;}
			set {pickupDateCargo = value;}
		}
		
		public string PickupCargoNumber {
			get {return pickupCargoNumber;}
			set {pickupCargoNumber = value;}
		}
		
		/// <summary>
		/// Returns the raw value. The default is -1.
		/// </summary>
		public int IdCargoReleaseDetail {
			get {return idCargoReleaseDetail;}
			set {idCargoReleaseDetail = value;}
		}
		        
        protected DateTime? pickupDateCargo = null;
        protected string pickupCargoNumber = string.Empty;
        protected int idCargoReleaseDetail = -1;

        /// <summary>
        /// The body is empty because all state comes from the field initializers, which run before
        /// it.
        /// </summary>
        public EventManagement()
        {
        }
    }
}
