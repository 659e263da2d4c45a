/*
 * A plain holder that pairs an items string with a tooltip string through read-write properties
 * that do no checks.
 */
using System;

namespace SupplyTrack.WEB.Forms
{
    public class LoadItems
    {
        private String _ItemsString;
        private String _tooltip;

        public String ItemsString
        {
            get { return this._ItemsString; }
            set { this._ItemsString = value; }
        }

        public String tooltip
        {
            get { return this._tooltip; }
            set { this._tooltip = value; }
        }
    }
}
