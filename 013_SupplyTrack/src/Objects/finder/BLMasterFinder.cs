/*
 * Holds the search criteria for BL master lookups, such as ids, numbers, culture and flags.
 * Integer ids default to -1, strings to empty, and the nullable flags and the transaction to null,
 * so each criterion has a value that means it was not set. The only setter that changes its input
 * is Culture, which trims the value to a two-letter prefix.
 */
using System;
using System.Xml.Serialization;

namespace  SupplyTrack.Objects
{    
            
        public class BLMasterFinder
	{
        
         
           /// <summary>
           /// The nullable bool leaves three states, null, true and false, so an unset filter can
           /// be kept apart from an explicit false.
           /// </summary>
           public System.Nullable<bool>   NotRelatedToInvoiceSCM
           {
                get  { return notRelatedToInvoiceSCM; }
	   		   
                set   {   notRelatedToInvoiceSCM = value; }
           }      
           public int IdCompany
           {
                get  { return idCompany; }
	   		   
                set   {   idCompany = value; }
		    }
           public string CarrierNumber
           {
                get  { return carrierNumber; }
	   		   
                set   {   carrierNumber = value; }
            }
            public string LogisticRouteNumber
            {
                get { return logisticRouteNumber; }

                set { logisticRouteNumber = value; }
            }     
           public int IdCarrier
           {
                get  { return idCarrier; }
	   		   
                set   {   idCarrier = value; }
		    }
           public int IdBLMaster
           {
                get  { return idBLMaster; }
	   		   
                set   {   idBLMaster = value; }
		    }
            public int IdTransportType
            {
                get { return idTransportType; }

                set { idTransportType = value; }
            }
           public int IdLogisticRoute
           {
                get  { return idLogisticRoute; }
	   		   
                set   {   idLogisticRoute = value; }
		    }
           public string BLMasterNumber
           {
                get  { return bLMasterNumber; }
	   		   
                set   {   bLMasterNumber = value; }
		    }
           public string Culture
           {
                get  { return culture; }
	   		   
                // Keeps only the first two characters: "es-MX" becomes "es" and "en" stays "en". A
                // one-character or empty value becomes "". A null value throws
                // NullReferenceException on .Length.
                set   {   culture = value.Length>1?value.Substring(0, 2):string.Empty; }
		    }
           public int IdDestinationLocation
           {
                get  { return idDestinationLocation; }
	   		   
                set   {   idDestinationLocation = value; }
		    }
           /// <summary>
           /// PendingForWMS starts as null, the same as NotRelatedToInvoiceSCM, so it stays unset
           /// until assigned.
           /// </summary>
           public System.Nullable< bool> PendingForWMS
           {
                get  { return pendingForWMS; }
	   		   
                set   {   pendingForWMS = value; }
           }
           /// <summary>
           /// LinkedBL is a plain int defaulting to -1, not a nullable bool, so -1 is its unset
           /// value.
           /// </summary>
           public int LinkedBL
           {
                get  { return linkedBL; }
	   		   
                set   {   linkedBL = value; }
           }
           /// <summary>
           /// Transaction is a nullable int defaulting to null, unlike the id fields, which use -1
           /// as their unset value.
           /// </summary>
           public System.Nullable< int> Transaction
           {
                get  { return transaction; }
	   		   
                set   {   transaction = value; }
            }
            /// <summary>
            /// The defaults below are the finder's unset state: ids -1, strings empty, nullable
            /// flags and transaction null.
            /// </summary>
            protected int idBLMaster = -1;
            protected string bLMasterNumber = string.Empty;
            protected int idLogisticRoute = -1;
            protected int idTransportType = -1;
            protected string culture = string.Empty;
            protected int idCarrier = -1;
            protected string logisticRouteNumber = string.Empty;
            protected string carrierNumber = string.Empty;
            protected int idCompany = -1;
            protected int idDestinationLocation = -1;
            protected System.Nullable<bool> pendingForWMS = null;
            protected System.Nullable<bool> notRelatedToInvoiceSCM = null;
            protected int linkedBL = -1;
            protected System.Nullable<int> transaction = null;
	}
}
