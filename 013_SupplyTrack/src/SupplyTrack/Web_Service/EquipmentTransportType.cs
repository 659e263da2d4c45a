/*
 * Data holder pairing an equipment id with a transport type id; both stay -1 until assigned.
 */
using System.Web;

namespace SupplyTrack.Objects {
    public class EquipmentTransportType {

        public int IdEquipment {
            get { return idEquipment; }
            set { this.idEquipment = value; }
        }

        public int IdTransportType {
            get { return idTransportType; }
            set { this.idTransportType = value; }
        }

        protected int idEquipment=-1;
        protected int idTransportType=-1;

    }
}
