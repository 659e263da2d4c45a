/*
 * Pairs a read-only object id, starting at -1, with a name that reads and stores null as an empty
 * string.
 */
namespace SupplyTrack.Objects
{
    public class Right : Generic
    {
        private int idObject = -1;
        public int IdObject
        {
            get { return idObject; }
        }

        private string objectName;
        public string ObjectName
        {
            get { return objectName ?? string.Empty; }
            set { objectName = value ?? string.Empty; }
        }

    }
}
