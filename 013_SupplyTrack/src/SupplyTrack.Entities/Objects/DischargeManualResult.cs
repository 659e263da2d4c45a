/*
 * Row model for a list of manual discharges. It holds customs-document fields as plain properties
 * and derives two display values from them. Status joins localized flags for the temporal-form
 * link, the open state, availability and reconciliation into one comma-separated text.
 * SelectedLink builds the edit-page address from the record's guid and the current mode.
 */
using System;
using System.Resources;
using SupplyTrack.Objects;


namespace SupplyTrack.Objects
{
    #region DischargeManual 

    public class DischargeManualResult
    {


        private int idPrepedimento;
        private Guid guidPrepedimento;
        private string numeroPatente;
        private string numeroPedimento;
        private string numeroAduana;
        private string claveDocumento;
        private bool linkedWithTemporal;
        /// <summary>
        /// Nullable, so an unknown quantity can be told apart from zero. Only an exact 0 marks the
        /// record as reconciled in Status.
        /// </summary>
        private double? availableQuantity;
        private bool closed;
        private string mode;

        public int IdPrepedimento
        {
            get
            {
                return idPrepedimento;
            }
            set
            {
                idPrepedimento = value;
            }
        }

        public Guid GuidPrepedimento
        {
            get
            {
                return guidPrepedimento;
            }
            set
            {
                guidPrepedimento = value;
            }
        }

        public string NumeroPatente
        {
            get
            {
                return numeroPatente;
            }
            set
            {
                numeroPatente = value;
            }
        }

        public string NumeroPedimento
        {
            get
            {
                return numeroPedimento;
            }
            set
            {
                numeroPedimento = value;
            }
        }

        public string NumeroAduana
        {
            get
            {
                return numeroAduana;
            }
            set
            {
                numeroAduana = value;
            }
        }

        public string ClaveDocumento
        {
            get
            {
                return claveDocumento;
            }
            set
            {
                claveDocumento = value;
            }
        }

        public bool LinkedWithTemporal
        {
            get
            {
                return linkedWithTemporal;
            }
            set
            {
                linkedWithTemporal = value;
            }
        }

        public double? AvailableQuantity
        {
            get
            {
                return availableQuantity;
            }
            set
            {
                availableQuantity = value;
            }
        }

        public bool Closed
        {
            get
            {
                return closed;
            }
            set
            {
                closed = value;
            }
        }

        /// <summary>
        /// Each flag appends ",text", and one leading comma is removed at the end. Example: linked
        /// and not closed gives "Linked,NotClosed". Not linked and closed with quantity 0 gives
        /// ",Available,Reconciled", which becomes "Available,Reconciled".
        /// </summary>
        public string Status
        {
            get
            {
                string status = string.Empty;

                if (LinkedWithTemporal)
                    status += Resources.SupplyTrack.LinkedtoTempImpoExpoForm;

                if (!Closed) // Y sino esta cerrado cuando no definimos nada es disponible y por defecto esta en false
                    status += "," + Resources.SupplyTrack.NotClosed;

                // Available is added only when neither earlier flag applied, which means the
                // record is unlinked and closed.
                if (status.Equals(string.Empty))
                    status += "," + Resources.SupplyTrack.Available;

                // With a null quantity, the lifted comparison to 0 is false, so Reconciled is not
                // added.
                if (AvailableQuantity == 0)
                    status += "," + Resources.SupplyTrack.Reconciled;

                // Only the first character is stripped, which is enough because each flag adds a
                // single leading comma.
                return status.StartsWith(",") ? status.Substring(1) : status;
            }
        }

        public string SelectedLink
        {
            get
            {
                // Guid concatenation uses its default hyphenated text form. A null Mode
                // concatenates as empty, which yields "&Mode=" with no value.
                return "Pag_DischargeManualEdit.aspx?guid=" + GuidPrepedimento + "&Mode=" + Mode;
            }
        }

        public string Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
            }
        }

    }

    #endregion

}
