/*
 * Holds one numbered equipment option and its list of suggested equipment; both properties are
 * plain get/set wrappers over their fields.
 */
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public class EquipmentOption
    {
        #region Properties

        private int optionNumber = -1;
        private IList<SuggestedEquipment> lstSuggestions;

        public int OptionNumber
        {
            get
            {
                return optionNumber;
            }
            set
            {
                optionNumber = value;
            }
        }
        public IList<SuggestedEquipment> LstSuggestions
        {
            get
            {
                return lstSuggestions;
            }
            set
            {
                lstSuggestions = value;
            }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// A new instance starts with option number -1 and an empty, non-null suggestion list; a
        /// caller can still set the list to null.
        /// </summary>
        public EquipmentOption()
        {
            OptionNumber = -1;
            LstSuggestions = new List<SuggestedEquipment>();

        }
        #endregion
    }
}
