/*
 * Plain data holder for an advance payment. Each of its five properties is backed by a protected
 * field that derived classes can reach directly, and the setters perform no checks.
 */
using System;

namespace SupplyTrack.Objects
{
    public class AdvancedPayment
    {
        #region Atributtes
            
            /// <summary>
            /// Both ids start at -1 rather than 0 until a value is assigned.
            /// </summary>
            protected int idAdvancedPayment = -1;
            public int IdAdvancedPayment
            {
                get
                {
                    return idAdvancedPayment;
                }
                set
                {
                    idAdvancedPayment = value;
                }
            }

            protected int idFactura = -1;
            public int IdFactura
            {
                get
                {
                    return idFactura;
                }
                set
                {
                    idFactura = value;
                }
            }

            protected string reference = string.Empty;
            public string Reference
            {
                get
                {
                    return reference;
                }
                set
                {
                    reference = value;
                }
            }

            /// <summary>
            /// Quantity is a decimal that likewise starts at -1, and Reference starts as an empty
            /// string rather than null.
            /// </summary>
            protected decimal quantity = -1;
            public decimal Quantity
            {
                get
                {
                    return quantity;
                }
                set
                {
                    quantity = value;
                }
            }

            /// <summary>
            /// With no initializer, Date holds default(DateTime), which is DateTime.MinValue, until
            /// it is set.
            /// </summary>
            protected DateTime date;
            public DateTime Date
            {
              get
                  {
                      return date;
                  }  
                  set
                  {
                      date = value;
                  }
            }
        #endregion
    } 
}
