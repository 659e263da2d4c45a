/*
 * Holds one log entry with public fields for an id, a transference name, a date, a company and a
 * confirmed flag. It also defines four string constants, each equal to its own name.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace SupplyTrack.Objects
{
    public class LogTransference
    {
        public const string OBRILIO_BOM = "OBRILIO_BOM";
        public const string OBRILIO_DISCHARGES = "OBRILIO_DISCHARGES";
        public const string OBRILIO_CTM = "OBRILIO_CTM";
        public const string OBRILIO_ACTUAL_BOM = "OBRILIO_ACTUAL_BOM";
        /// <summary>
        /// These are public fields with no initializers, so IdLog starts at 0, Confirmed at false,
        /// Date at DateTime.MinValue and both strings at null.
        /// </summary>
        public int IdLog;
        public string Transference;
        public DateTime Date;
        public string Company;
        public bool Confirmed;
    }
}
