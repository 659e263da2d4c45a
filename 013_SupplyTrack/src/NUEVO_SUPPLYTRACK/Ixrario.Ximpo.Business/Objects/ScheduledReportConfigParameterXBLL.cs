/*
 * Holds one parameter of a scheduled report configuration as a plain data object: two integer ids
 * and the parameter's name, value, data type and resource name, each exposed through a get/set
 * property over a private field with no validation, defaults or conversion.
 */
namespace SupplyTrack.Objects
{
    public class ScheduledReportConfigParameters
    {

        private int idScheduledReportConfigParameter;
        private int idScheduledReportConfig;
        private string parameterName;
        /// <summary>
        /// The value is kept as text next to a separate data-type string, so any typed use needs a
        /// conversion done by whoever reads it; null values pass through unchanged.
        /// </summary>
        private string parameterValue;
        private string parameterDataType;
        private string parameterResourceName;

        public int IdScheduledReportConfigParameter
        {
            get { return idScheduledReportConfigParameter; }
            set { idScheduledReportConfigParameter = value; }
        }

        public int IdScheduledReportConfig
        {
            get { return idScheduledReportConfig; }
            set { idScheduledReportConfig = value; }
        }

        public string ParameterName
        {
            get { return parameterName; }
            set { parameterName = value; }
        }

        public string ParameterValue
        {
            get { return parameterValue; }
            set { parameterValue = value; }
        }

        public string ParameterDataType
        {
            get { return parameterDataType; }
            set { parameterDataType = value; }
        }

        public string ParameterResourceName
        {
            get { return parameterResourceName; }
            set { parameterResourceName = value; }
        }


    }
}
