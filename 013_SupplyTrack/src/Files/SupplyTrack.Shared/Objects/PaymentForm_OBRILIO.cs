/*
 * Carries a payment form as a name and description pair, filled either empty or from a payment
 * condition.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Payment form from OBRILIO only includes  Name and Description 
    /// </summary>
    [Serializable]
    public class PaymentForm_OBRILIO
    {
        #region Propierties
        public string Nombre
        {
            get
            {
                return nombre;
            }
            set
            {
                nombre = value;
            }
        }
        public string Descripcion
        {
            get
            {
                return descripcion;
            }
            set
            {
                descripcion = value;
            }
        }
        #endregion

        #region Atributtes
        protected string nombre = string.Empty;
        protected string descripcion = string.Empty;
        #endregion

        #region Constructors
        public PaymentForm_OBRILIO()
        {
            // Repeats the field initializers, so a default instance starts with two empty strings.
            nombre = string.Empty;
            descripcion = string.Empty;
        }
        /// <summary>
        /// Copies Name and Description from the given condition; a null condition throws
        /// NullReferenceException, and null values are copied as null rather than turned into empty
        /// strings.
        /// </summary>
        public PaymentForm_OBRILIO(CatPaymentCondition paymentCondition)
        {
            nombre = paymentCondition.Name;
            Descripcion = paymentCondition.Description;
        }
        #endregion

    }
}
