/*
 * Holds a login name, a one-character action code and an identifier of any type as plain get/set
 * properties, with no checks. The class is marked with GenerateLogAction set to false.
 */
using System.Data.SqlClient;
using SupplyTrack.BLL;

#region Objects

namespace SupplyTrack.Objects
{
    [GenerateLogAction(false)]
    public class Bitacora
    {
        #region Propiedades
        private string login = string.Empty;
        private char accion;
        /// <summary>
        /// Starts as null and, being typed object, can hold an identifier of any type, so callers
        /// must cast it back themselves.
        /// </summary>
        private object idGenerico = null;
        #endregion

        #region Public Properties
        public string Login
        {
            get { return login; }
            set { login = value; }
        }
        public char Accion
        {
            get { return accion; }
            set { accion = value; }
        }
        public object IdGenerico
        {
            get { return idGenerico; }
            set { idGenerico = value; }
        }
        #endregion
    }
}

#endregion
