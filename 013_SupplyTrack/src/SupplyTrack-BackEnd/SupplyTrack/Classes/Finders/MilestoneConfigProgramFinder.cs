using System;
using Brimelor.Shared;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Summary description for MilestoneConfigProgramFinder
    /// </summary>
    [Serializable]
    public class MilestoneConfigProgramFinder
    {
        #region Attributes

        private int? idMilestoneConfigProgram = null;
        private int? idDocumentReference = null;
        protected int? idCompany = null;
        protected int? idSupplier = null;
        protected bool? active = null;

        #endregion Attributes

        #region Properties

        /// <summary>
        /// Property containing a equal to condition on IdMilestoneConfigProgram field in the database.
        /// </summary>
        public int? IdMilestoneConfigProgram
        {
            get { return idMilestoneConfigProgram; }
            set { idMilestoneConfigProgram = value; }
        }

        /// <summary>
        /// Property containing a equal to condition on IdDocumentReference field in the database.
        /// </summary>
        public int? IdDocumentReference
        {
            get { return idDocumentReference; }
            set { idDocumentReference = value; }
        }

        /// <summary>
        /// Property containing a equal to condition on IdCompany field in the database.
        /// </summary>
        public int? IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }

        /// <summary>
        /// Property containing a equal to condition on IdSupplier field in the database.
        /// </summary>
        public int? IdSupplier
        {
            get { return idSupplier; }
            set { idSupplier = value; }
        }

        /// <summary>
        /// Property containing a equal to condition on Active field in the database.
        /// </summary>
        public bool? Active
        {
            get { return active; }
            set { active = value; }
        }

        #endregion Properties

    }
}
