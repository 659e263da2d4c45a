/*
 * Data holder for a process type with a code, a culture and a description. Its properties pass
 * values to their fields untouched, without validation.
 */
using System.Web;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Descripción breve de ProcessType
    /// </summary>
    public class ProcessType
    {
        /// <summary>
        /// idProcessType has no initializer, so it starts at 0, and the strings start at null.
        /// </summary>
        int idProcessType;
        string processType;
        string culture;
        string processTypeDescription;

        public int IdProcessType
        {
            get
            {
                return idProcessType;
            }
            set
            {
                idProcessType = value;
            }
        }

        /// <summary>
        /// C# forbids a member from sharing its enclosing class's name, so the processType field is
        /// exposed as TypeProcess, and any code that binds by name must use TypeProcess.
        /// </summary>
        public string TypeProcess
        {
            get
            {
                return processType;
            }
            set
            {
                processType = value;
            }
        }

        public string Culture
        {
            get
            {
                return culture;
            }
            set
            {
                culture = value;
            }
        }

        public string ProcessTypeDescription
        {
            get
            {
                return processTypeDescription;
            }
            set
            {
                processTypeDescription = value;
            }
        }
    }
}
