/*
 * Mutable data holder for a shipment record that points to its partial shipment, exporter,
 * consignee, export port, transport type and filing option by integer ids, plus a USPPI string, an
 * optional export date and a SED label. Every property reads and writes its protected field
 * directly, except ExportDate, which converts DateTime.MinValue to null.
 */
using System;

namespace SupplyTrack.Objects
{
    public class ComplementShipment
    {
        /// <summary>
        /// Integer fields start at -1 rather than 0, so code that checks whether an id has been
        /// assigned must compare against -1.
        /// </summary>
        protected int idComplementShipment = -1;
        protected int idPartialShipment = -1;
        protected int idExporter = -1;
        protected string usppi = string.Empty;
        protected DateTime? exportDate = null;
        protected int idConsignee = -1;
        protected int idExportPort = -1;
        protected int idTransportType = -1;
        protected int portUnloading = -1;
        protected int filingOption = -1;
        /// <summary>
        /// Starts as null while usppi starts as an empty string, so a new instance returns null
        /// from SEDLabel but "" from USPPI.
        /// </summary>
        protected string sedLabel = null;

        public int IdComplementShipment
        {
            get { return idComplementShipment; }
            set { idComplementShipment = value; }
        }

        public int IdPartialShipment
        {
            get { return idPartialShipment; }
            set { idPartialShipment = value; }
        }

        public int IdExporter
        {
            get { return idExporter; }
            set { idExporter = value; }
        }

        public string USPPI
        {
            get { return usppi; }
            set { usppi = value; }
        }

        public DateTime? ExportDate
        {
            // The getter also maps MinValue to null because the field is protected and a subclass
            // can write MinValue to it without going through the setter.
            get { return exportDate == DateTime.MinValue ? null : exportDate; }
            // Setting DateTime.MinValue stores null, so a later get returns null rather than
            // MinValue.
            set { exportDate = value == DateTime.MinValue ? null : value; }
        }

        public int IdConsignee
        {
            get { return idConsignee; }
            set { idConsignee = value; }
        }

        public int IdExportPort
        {
            get { return idExportPort; }
            set { idExportPort = value; }
        }

        public int IdTransportType
        {
            get { return idTransportType; }
            set { idTransportType = value; }
        }

        public int PortUnloading
        {
            get { return portUnloading; }
            set { portUnloading = value; }
        }

        public int FilingOption
        {
            get { return filingOption; }
            set { filingOption = value; }
        }

        public string SEDLabel
        {
            get { return sedLabel; }
            set { sedLabel = value; }
        }

    }
}
