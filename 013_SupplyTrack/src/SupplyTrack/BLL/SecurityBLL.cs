using System;
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using IBatisNet.DataAccess;
using System.Transactions;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Web;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Logica de seguridad del sistema 
    /// System security login
    /// </summary>
    public class SecurityBLL
    {
        #region Common Attributes

        protected ISqlMapper mapper;
        private LoginInfo li = new LoginInfo();

        /// <summary>
        /// Constructor de la clase
        /// Constructor for class
        /// </summary>
        /// <param name="info">Objeto de tipo Logininfo con la información del usuario. Info object type Logininfo login</param>
        public SecurityBLL(LoginInfo info)
        {
            li.Culture = info.Culture;
            li.IdCompany = info.IdCompany;
            li.Login = info.Login;
            li.Rights = info.Rights;
            mapper = Mapper.Instance();
        }

        #endregion

        #region User Rights

        /// <summary>
        /// Permisos sobre WMS
        /// Permission to WMS
        /// </summary>
        /// <returns> Retorna un valor booleano dependiendo de si tiene los permisos o no. Returns a boolean value depending on whether or not permissions.</returns>
        public bool CanAccessWMS()
        {
            return CanAccess(li.Rights, "1002");
        }

        /// <summary>
        /// Permisos sobre YMS
        /// Permission to YMS
        /// </summary>
        /// <returns> Retorna un valor booleano dependiendo de si tiene los permisos o no.Returns a boolean value depending on whether or not permissions.</returns>
        public bool CanAccessYMS()
        {
            return CanAccess(li.Rights, "1001");
        }

        /// <summary>
        /// Permisos sobre WMS-Ubicaciones Disponibles
        /// WMS-Available Locations Permissions
        /// </summary>
        /// <returns> Retorna un valor booleano dependiendo de si tiene los permisos o no.Returns a boolean value depending on whether or not permissions.</returns>
        public bool CanAccessWMSLocation()
        {
            return CanAccess(li.Rights, "1010");
        }

        /// <summary>
        /// Permisos sobre YMS-Ubicaciones Disponibles
        /// YMS-Available Locations Permissions
        /// </summary>
        /// <returns> Retorna un valor booleano dependiendo de si tiene los permisos o no. Returns a boolean value depending on whether or not permissions.</returns>
        public bool CanAccessYMSLocation()
        {
            return CanAccess(li.Rights, "1009");
        }

        /// <summary>
        /// Permisos sobre Transporte-TransportDocument
        /// Permissions on Transport-TransportDocument
        /// </summary>
        /// <returns> Retorna un valor booleano dependiendo de si tiene los permisos o no.Returns a boolean value depending on whether or not permissions.</returns>
        public bool CanAccessTransportDocument()
        {
            return CanAccess(li.Rights, "784");
        }

        /// <summary>
        /// Verifica si el login del usuario cuenta con los permisos enviados como parámetro
        /// Checks if the user logs you have sent as permission parameter
        /// </summary>
        /// <param name="permission"> Parámetro con el posible objeto a acceder. Parameter with the possible object to access</param>
        /// <returns> Regresa un valor boolenano dependiendo del permiso sobrre el objeto. Return a valor boolenano depending on the object over the permission</returns>
        public bool IsInRole(string permission)
        {
            foreach (string objPermission in li.Rights)
            {
                if (objPermission.Equals(permission))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Verifica si el login del usuario cuenta con los permisos enviados como parámetro
        /// Checks if the user logs you have sent as permission parameter
        /// </summary>
        /// <param name="rights"> Arreglo de cadena con los permisos del usuario. Array string with user permissions</param>
        /// <param name="permission"> Parámetro con el posible objeto a acceder. Parameter with the possible object to access</param>
        /// <returns> Regresa un valor boolenano dependiendo del permiso sobrre el objeto. Return a valor boolenano depending on the object over the permission</returns>
        private bool CanAccess(string[] rights, string permission)
        {
            foreach (string objPermission in rights)
            {
                if (objPermission.Equals(permission))
                {
                    return true;
                }

            }
            return false;
        }


        #endregion

    }
}
