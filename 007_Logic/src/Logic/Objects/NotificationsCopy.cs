/*
 * Plain record that pairs a login with a copy mail address for a company, with an active flag; its
 * protected fields are open to subclasses.
 */
namespace SupplyTrack.Objects
{
    public class NotificationsCopy
    {
        protected string login = string.Empty;
        public string Login
        {
            get { return login; }
            set
            {
                login = value;
            }
        }

        protected string copyMail = string.Empty;
        public string CopyMail
        {
            get { return copyMail; }
            set
            {
                copyMail = value;
            }
        }

        /// <summary>
        /// New instances start active unless a caller clears the flag.
        /// </summary>
        protected bool active = true;
        public bool Active
        {
            get { return active; }
            set
            {
                active = value;
            }
        }

        /// <summary>
        /// Starts at -1 rather than the int default of 0 and stays there until a caller assigns a
        /// company id.
        /// </summary>
        protected int idCompany = -1;
        public int IdCompany
        {
            get { return idCompany; }
            set
            {
                idCompany = value;
            }
        }
    }
}
