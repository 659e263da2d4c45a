/*
 * Carries user search criteria as plain fields, each exposed through a get/set property except
 * strSearch, which is a public field. Nothing here checks, combines or interprets the values, so a
 * new instance holds only the defaults below until callers set them.
 */
namespace SupplyTrack.Objects
{
    public class UserFinder
    {
        /// <summary>
        /// login starts as an empty literal, the same value that string.Empty gives the other
        /// string criteria, so none of them is null on a new instance.
        /// </summary>
        protected string login = "";
        

        /// <summary>
        /// Integer criteria start at -1 rather than the int default 0, and read -1 until a setter
        /// runs.
        /// </summary>
        protected int idEntidad = -1;
        protected int perfil = -1;
        /// <summary>
        /// activo starts true, so a new finder reports Activo as true unless a caller sets it to
        /// false.
        /// </summary>
        protected bool activo = true;
        protected int idLocation = -1;
        protected string userName = string.Empty;
        protected string numeroEmpleado = string.Empty;
        protected string email = string.Empty;
        protected int idGroup = -1;
        protected int idParentEntity = -1;
        protected string groupType = string.Empty;
        protected string culture = string.Empty;

        /// <summary>
        /// strSearch has no property, so callers read and assign the field directly.
        /// </summary>
        public string strSearch = string.Empty;

        /// <summary>
        /// Unlike the other integer criteria, idDistributionList has no initializer and so starts
        /// at 0, not -1.
        /// </summary>
        protected int idDistributionList;

       /// <summary>
       /// All group codes are kept in one string, and nothing here splits or parses it.
       /// </summary>
       protected string unwantedGroupsCodes=string.Empty;

        public string NumeroEmpleado
        {
            get { return numeroEmpleado; }
            set { numeroEmpleado = value; }
        }
        public string Email
        {
            get { return email; }
            set { email = value; }
        }
        public string Login
        {
            get { return login; }
            set { login = value; }
        }
        
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        public int IdEntidad
        {
            get { return idEntidad; }
            set { idEntidad = value; }
        }
        public int Perfil
        {
            get { return perfil; }
            set { perfil = value; }
        }
        public bool Activo
        {
            get { return activo; }
            set { activo = value; }
        }
        public int IdLocation
        {
            get { return idLocation; }
            set { idLocation = value; }
        }
        public int IdGroup
        {
            get { return idGroup; }
            set { idGroup = value; }
        }
        public int IdParentEntity
        {
            get { return idParentEntity; }
            set { idParentEntity = value; }
        }
        public string GroupType
        {
            get { return groupType; }
            set { groupType = value; }
        }
        public string Culture
        {
            get { return culture; }
            set { culture = value; }
        }


        public int IdDistributionList
        {
            get { return  idDistributionList;}
            set { idDistributionList = value; }
        }

        public string UnwantedGroupsCodes
        {
            get { return unwantedGroupsCodes; }
            set { unwantedGroupsCodes = value; }
        }
    }
}
