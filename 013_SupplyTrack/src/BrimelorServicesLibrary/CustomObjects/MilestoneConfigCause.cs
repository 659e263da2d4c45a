/*
 * Holds one cause linked to a milestone configuration: the link's own id, the milestone
 * configuration id, the cause and cause factor ids, a default-cause switch, their descriptions and
 * a culture string. It is a plain data holder. Its protected fields let subclasses read and write
 * the values directly, without going through the properties.
 */
using System;

namespace SupplyTrack.Objects
{
    public class MilestoneConfigCause
    {
        /// <summary>
        /// Every id starts at -1 rather than 0, so an untouched instance reports -1 for each of the
        /// four ids.
        /// </summary>
        protected Int32 idMilestoneConfigCause = -1;
        protected Int32 idMilestoneConfig = -1;
        protected Int32 idCausa = -1;
        protected Int32 idCauseFactor = -1;
        protected Boolean defaultCause = false;
        /// <summary>
        /// Descriptions and culture start as empty strings, so reading them on a new instance
        /// yields "" rather than null until a setter assigns another value.
        /// </summary>
        protected String causeDescription = String.Empty;
        protected String causeFactorDescription = String.Empty;
        protected String culture = String.Empty;

        #region MASTER METODS
        /// <summary>
        /// Does nothing itself; the field initializers above supply all starting values.
        /// </summary>
        public MilestoneConfigCause()
        {
        }
        #endregion

        #region ATTRIBUTE METHODS
        public Int32 IdMilestoneConfigCause
        {
            get
            {
                return idMilestoneConfigCause;
            }
            set
            {
                idMilestoneConfigCause = value;
            }
        }

        public Int32 IdMilestoneConfig
        {
            get
            {
                return idMilestoneConfig;
            }
            set
            {
                idMilestoneConfig = value;
            }
        }

        public Int32 IdCausa
        {
            get
            {
                return idCausa;
            }
            set
            {
                idCausa = value;
            }
        }

        public Int32 IdCauseFactor
        {
            get
            {
                return idCauseFactor;
            }
            set
            {
                idCauseFactor = value;
            }
        }

        public Boolean DefaultCause
        {
            get
            {
                return defaultCause;
            }
            set
            {
                defaultCause = value;
            }
        }

        public String CauseDescription
        {
            get
            {
                return causeDescription;
            }
            set
            {
                causeDescription = value;
            }
        }

        public String CauseFactorDescription
        {
            get
            {
                return causeFactorDescription;
            }
            set
            {
                causeFactorDescription = value;
            }
        }

        public String Culture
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
        #endregion
    }
}
