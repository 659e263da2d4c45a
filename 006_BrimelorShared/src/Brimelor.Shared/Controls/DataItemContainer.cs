/*
 * Wraps one data-bound item with its source index and display position, so templates instantiated
 * inside this naming container can read the item and pick alternating-row values.
 */
using System.Web.UI;

namespace Brimelor.Shared.Controls
{
    public class DataItemContainer : Control, IDataItemContainer, INamingContainer
    {
        private readonly object dataValue;
        private readonly int dataIndex;
        private readonly int displayIndex;

        public DataItemContainer(object dataValue, int dataIndex, int displayIndex)
        {
            this.dataValue = dataValue;
            this.dataIndex = dataIndex;
            this.displayIndex = displayIndex;
        }

        public object DataItem { get { return dataValue; } }
        public int DataItemIndex { get { return dataIndex; } }
        public int DisplayIndex { get { return displayIndex; } }
        /// <summary>
        /// Odd display positions alternate: DisplayIndex 0 gives normal, 1 gives alternating, 2
        /// normal again.
        /// </summary>
        public bool Alternating { get { return displayIndex % 2 != 0; } }

        public object Alternate(object normal, object alternating)
        {
            return Alternating ? alternating : normal;
        }
    }
}
