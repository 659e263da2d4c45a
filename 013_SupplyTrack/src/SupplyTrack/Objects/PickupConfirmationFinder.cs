/*
 * Carries search criteria for pickup confirmations as two integer ids, a pickup confirmation id
 * and a pre-BL package id. Each id starts at -1 until set and is returned unchanged by its
 * property.
 */
namespace SupplyTrack.Objects
{
    /// <summary>
    /// PickupConfirmationFinder
    /// </summary>
    public class PickupConfirmationFinder
    {

        #region Atributos

        protected int idPickupConfirmation = -1;
        protected int idPreBLPackage = -1;
        

        #endregion


        #region Propiedades

        public int IdPickupConfirmation
        { 
            get { return idPickupConfirmation; }
            set { idPickupConfirmation = value; }
        }

        public int IdPreBLPackage
        { 
            get { return idPreBLPackage; }
            set { this.idPreBLPackage = value; }
        }
       

        #endregion

    }

}
