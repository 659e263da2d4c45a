using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class InfoLayoutSAAIM3FTPLogBLL : GenericBLL<InfoLayoutSAAIM3FTPLog, InfoLayoutSAAIM3FTPLogDAL, int, InfoLayoutSAAIM3FTPLog>
    {
        private InfoLayoutSAAIM3FTPLogDAL objInfoLayoutSAAIM3FTPLogDAL = new InfoLayoutSAAIM3FTPLogDAL();
        /// <summary>
        /// Constructor de la clase BLL de InfoLayoutSAAIM3FTPLog
        /// </summary>
        /// <param name="li">Información del Login</param>
        public InfoLayoutSAAIM3FTPLogBLL(LoginInfo li)
            : base(li)
        {
        }
    }
}
