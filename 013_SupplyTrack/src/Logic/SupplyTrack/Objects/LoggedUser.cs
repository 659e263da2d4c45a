using System.Web;
namespace SupplyTrack.Objects
{
    [GenerateLogAction(false)]
    public class LoggedUser : Generic
    {
        protected string login = string.Empty;
      
        protected char blocked;
        protected string ip = string.Empty;
        protected string idSession;
        /// <summary>
        /// Gets or Sets the Login value
        /// </summary>
        public string Login
        {
            get { return login; }
            set { login = value; }
        }

        
        /// <summary>
        /// Gets or Sets the Blocked value
        /// </summary>
        public char Blocked
        {
            get { return blocked; }
            set { blocked = value; }
        }
        /// <summary>
        /// Gets or Sets the IP value
        /// </summary>
        public string IP
        {
            get { return ip; }
            set { ip = value; }
        }
        /// <summary>
        /// Gets or Sets the IdSession value
        /// </summary>
        public string IdSession
        {
            get { return idSession; }
            set { idSession = value; }
        }

    }
}
