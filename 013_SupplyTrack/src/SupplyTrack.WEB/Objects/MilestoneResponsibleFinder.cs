/*
 * A plain holder of milestone-responsible search values: nine fields, each exposed through a
 * property that reads and writes it with no checks or conversion.
 */
namespace SupplyTrack.Objects
{
    public class MilestoneResponsibleFinder
    {
        /// <summary>
        /// The fields are protected, so a subclass can read or set them directly without going
        /// through the properties.
        /// </summary>
        protected int idMilestoneResponsible;
        /// <summary>
        /// Every value except idMilestoneResponsible is nullable and starts as null, so each can
        /// stay unset; idMilestoneResponsible is a plain int and starts at 0.
        /// </summary>
        protected int? idMilestoneConfig;
        protected int? idMilestoneConfigCustom;
        protected string login;
        protected bool? active;
        protected int? idCompany;
        protected int? idSupplierCustomer;
        /// <summary>
        /// The bool? values each have three states: true, false, or unset (null).
        /// </summary>
        protected bool? inbound;
        protected bool? milestoneEnabled;

        public int IdMilestoneResponsible
        {
            get { return idMilestoneResponsible; }
            set { idMilestoneResponsible = value; }
        }

        public int? IdMilestoneConfig
        {
            get { return idMilestoneConfig; }
            set { idMilestoneConfig = value; }
        }

        public int? IdMilestoneConfigCustom
        {
            get { return idMilestoneConfigCustom; }
            set { idMilestoneConfigCustom = value; }
        }

        public string Login
        {
            get { return login; }
            set { login = value; }
        }

        public bool? Active
        {
            get { return active; }
            set { active = value; }
        }

        public int? IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }

        public int? IdSupplierCustomer
        {
            get { return idSupplierCustomer; }
            set { idSupplierCustomer = value; }
        }

        public bool? Inbound
        {
            get { return inbound; }
            set { inbound = value; }
        }

        public bool? MilestoneEnabled
        {
            get { return milestoneEnabled; }
            set { milestoneEnabled = value; }
        }
    }
}
