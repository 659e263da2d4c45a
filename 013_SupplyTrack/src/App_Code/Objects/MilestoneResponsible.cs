using System.Web;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Entidad relacionada a la asignación del control de fases de acuerdo a un proceso especifico.
    /// </summary>
    public class MilestoneResponsible
    {
        protected int idMilestoneResponsible;
        protected int? idMilestoneConfig;
        protected int? idMilestoneConfigCustom;
        protected string login;
        protected bool? active;

        /// <summary>
        /// Propiedad pública que representa el identificador único de el responsable de la fase
        /// asignado.
        /// </summary>
        public int IdMilestoneResponsible
        {
            get { return idMilestoneResponsible; }
            set { idMilestoneResponsible = value; }
        }

        /// <summary>
        /// Propiedad pública que representa el identificador de la configuración de la fase.
        /// </summary>
        public int? IdMilestoneConfig
        {
            get { return idMilestoneConfig; }
            set { idMilestoneConfig = value; }
        }

        /// <summary>
        /// Propiedad pública que representa el identificador de la fase.
        /// </summary>
        public int? IdMilestoneConfigCustom
        {
            get { return idMilestoneConfigCustom; }
            set { idMilestoneConfigCustom = value; }
        }

        /// <summary>
        /// Propiedad pública que representa la etiqueta única del usuario.
        /// </summary>
        public string Login
        {
            get { return login; }
            set { login = value; }
        }

        /// <summary>
        /// Propiedad pública que representa si la fase se encuentra activa o no.
        /// </summary>
        public bool? Active
        {
            get { return active; }
            set { active = value; }
        }

        /// <summary>
        /// Propiedad pública que devuelve los responsables de las fases seleccionadas.
        /// </summary>
        public User UserResponsible
        {
            get
            {
                User ClassDetail = new User();
                SupplyTrack.DAL.UserDAL ClassDAL = new SupplyTrack.DAL.UserDAL();
                UserFinder ClassFinder = new UserFinder();

                ClassFinder.Login = this.login;
                ClassDetail = ClassDAL.SelectUserByLogin(ClassFinder);

                return ClassDetail;
            }
        }
    }
}
