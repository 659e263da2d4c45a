/*
 * Serializable record of a selected order detail line with its amount and unit price, plus a
 * comparer that treats two records as equal when their m_idOrderDetail values match, ignoring
 * amount, price and document fields.
 */
using System;
using System.Collections.Generic;
using System.Collections.Generic;

namespace SupplyTrack.WEB.Forms {
   [Serializable]
   public class PODetailSelected {
      public int m_idOrderDetail = 0; 
      public decimal m_amount = 0;
      public decimal m_unitaryPrice = 0;
      public string m_documentType = String.Empty;
      /// <summary>
      /// Neither constructor sets m_documentType or m_idDocument, so they keep String.Empty and -1
      /// until assigned directly.
      /// </summary>
      public int m_idDocument = -1;

    public PODetailSelected(int idOrderDetail) {
      this.m_idOrderDetail = idOrderDetail;
    }

    public PODetailSelected(int idOrderDetail, decimal amount, decimal unitPrice) {
      this.m_idOrderDetail = idOrderDetail;
      this.m_amount = amount;
      this.m_unitaryPrice = unitPrice;
    }
   }

   class PODetailSelectedEqualityComparer : IEqualityComparer<PODetailSelected> {

      public bool Equals(PODetailSelected pds1, PODetailSelected pds2) {
         return pds1.m_idOrderDetail == pds2.m_idOrderDetail;
      }

      public int GetHashCode(PODetailSelected pds) {
         return pds.m_idOrderDetail.GetHashCode();
      }
   }

}
