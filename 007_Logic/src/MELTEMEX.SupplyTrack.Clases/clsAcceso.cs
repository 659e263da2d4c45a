using System;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
 

namespace MELTEMEX.SupplyTrack.Clases
{
    public class clsAcceso
    {
        public clsAcceso() { }
        public static string username=string.Empty;
		public static string usernameen=string.Empty;
		public static string nombre=string.Empty;
		public static string nombreen=string.Empty;
        public static string email = string.Empty;
        public static string code = string.Empty;
        public static string telefono=string.Empty;
        public static string IdiomaNotificacion=string.Empty;

        /// <summary>
        /// Método para retornar el árbol de Objetos con información en los idiomas.
        /// </summary>
        /// <param name="cNet">String de Conexión</param>
        /// <param name="idObjeto">Id del objeto a consultar. Si se envía el parámetro idObjeto = int.MinValue, se recuperan todos los elementos del árbol.</param>
        /// <param name="culture">Idioma de la persona</param>
        /// <returns>El árbol de elementos</returns>
        public static DataSet ConsultaObjetos(string cNet, int idObjeto, string culture)
        {
            try
            {
                if (idObjeto.Equals(int.MinValue))
                {
                    return SqlHelper.ExecuteDataset(cNet, 
                        CommandType.StoredProcedure, 
                        "gt_sp_Select_Objects",
                        new SqlParameter("@culture", culture));
                }
                else
                {
                    SqlParameter[] spa = new SqlParameter[2];

                    spa[0] = new SqlParameter("@idObject", idObjeto);
                    spa[1] = new SqlParameter("@culture", culture);

                    return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "gt_sp_Select_Objects", spa);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

		/// <summary>
		/// Método para consultar grupos
		/// </summary>
		/// <param name="cNet">String de conexión</param>
		/// <param name="idGroup">id del grupo</param>
		/// <param name="culture">Cultura del idioma solicitado</param>
		/// <returns>Dataset con la información del grupo</returns>
		public static DataSet ConsultaGrupos(string cNet, int idGroup, string culture)
		{
			try
			{
				SqlParameter[] spa=new SqlParameter[7];
				spa[0]=new SqlParameter("@idGroup",SqlDbType.Int);
				spa[1]=new SqlParameter("@nombre",SqlDbType.VarChar);
				spa[2]=new SqlParameter("@descripcion",SqlDbType.VarChar);
				spa[3]=new SqlParameter("@name",SqlDbType.VarChar);
				spa[4]=new SqlParameter("@description",SqlDbType.VarChar);
				spa[5]=new SqlParameter("@culture",SqlDbType.VarChar);
				spa[5].Value=culture;
				spa[6]=new SqlParameter("@Code",SqlDbType.VarChar);
				if(!idGroup.Equals(int.MinValue))	spa[0].Value=idGroup;
				if (!username.Equals(string.Empty)) spa[1].Value=username;
				if (!nombre.Equals(string.Empty)) spa[2].Value=nombre;
				if (!usernameen.Equals(string.Empty)) spa[3].Value=usernameen;
				if (!nombreen.Equals(string.Empty)) spa[4].Value=nombreen;
				if (!code.Equals(string.Empty)) spa[6].Value=code;

				return SqlHelper.ExecuteDataset(cNet,CommandType.StoredProcedure,"gt_sp_Select_Groups",spa);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Método para devolver los usuarios en el sistema
		/// </summary>
		/// <param name="cNet">String de Conexión</param>
		/// <param name="login">Login a consultar. Poner '' si se quieren todos los usuarios</param>
        /// <param name="Active">Usuarios activos o no. Es un booleano. Si 'Active' = false se devolverán todos los registros independientemente de si son activos o no</param>
		/// <returns>Dataset con los datos del usuario o de los usuarios.</returns>
		public static DataSet ConsultaUsuarios(string cNet,string login,bool Active)
		{
			try
			{
                SqlParameter[] spa = new SqlParameter[7];
				spa[0]=new SqlParameter("@login",SqlDbType.VarChar);
                spa[1]=new SqlParameter("@Active", Active);
				spa[2]=new SqlParameter("@nombre",SqlDbType.VarChar);
                spa[3]=new SqlParameter("@descripcion",SqlDbType.VarChar);
                spa[4]=new SqlParameter("@email",SqlDbType.VarChar);
                spa[5]=new SqlParameter("@telefono",SqlDbType.VarChar);
                spa[6]=new SqlParameter("@IdiomaNotificacion",SqlDbType.VarChar);

				if (!login.Equals(string.Empty)) spa[0].Value=login;
				if (!username.Equals(string.Empty)) spa[2].Value=username;
				if (!nombre.Equals(string.Empty)) spa[3].Value=nombre;
                if (!email.Equals(string.Empty)) spa[4].Value = email;
                if (!telefono.Equals(string.Empty)) spa[5].Value = telefono;
                if (!IdiomaNotificacion.Equals(string.Empty)) spa[6].Value = IdiomaNotificacion;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,"gt_sp_Select_Users", spa);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
        
        
        public static DataSet ConsultaUsuarios(string cNet, string login, int IdEntidad, int IdUbicacion, bool Active)
        {
            try
            {
                SqlParameter[] spa = new SqlParameter[9];
                spa[0] = new SqlParameter("@login", SqlDbType.VarChar);
                spa[1] = new SqlParameter("@IdEntidad", SqlDbType.Int);
                spa[2] = new SqlParameter("@IdUbicacion", SqlDbType.Int);
                spa[3] = new SqlParameter("@Active", Active);
                spa[4] = new SqlParameter("@nombre", SqlDbType.VarChar);
                spa[5] = new SqlParameter("@descripcion", SqlDbType.VarChar);
                spa[6] = new SqlParameter("@email", SqlDbType.VarChar);
                spa[7] = new SqlParameter("@telefono", SqlDbType.VarChar);
                spa[8] = new SqlParameter("@IdiomaNotificacion", SqlDbType.VarChar);

                if (!login.Equals(string.Empty)) spa[0].Value = login;
                if (!IdEntidad.Equals(int.MinValue))	spa[1].Value=IdEntidad;
                if (!IdUbicacion.Equals(int.MinValue)) spa[2].Value = IdUbicacion;
                if (!username.Equals(string.Empty)) spa[4].Value = username;
                if (!nombre.Equals(string.Empty)) spa[5].Value = nombre;
                if (!email.Equals(string.Empty)) spa[6].Value = email;
                if (!telefono.Equals(string.Empty)) spa[7].Value = telefono;
                if (!IdiomaNotificacion.Equals(string.Empty)) spa[8].Value = IdiomaNotificacion;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "gt_sp_Select_Users", spa);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataSet ConsultaEntidadesXUsuario(string cNet,string login,int idcompania)
        {
            try
            {
                SqlParameter[] spa = new SqlParameter[2];
                spa[0]=new SqlParameter("@login",login);
                spa[1]=new SqlParameter("@IdCompania",idcompania);

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarEntidadesXUsuario", spa);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
        }

        public static Boolean CompruebaROOT(string login)
        {
                string[] Roots = ConfigurationSettings.AppSettings["root"].Split(',');

                foreach (string r in Roots)
                {
                    if (r.ToLower().Equals(login.ToLower())) return false;
                }
                return true;
        }

		/// <summary>
		/// Método para consultar los accessos de un usuario 
		/// </summary>
		/// <param name="cNet">String de Conexión</param>
		/// <param name="login">Login a consultar</param>
		/// <returns>Dataset con los datos de los accesos del usuario</returns>
		public static DataSet ConsultaAccesoUsuario(string cNet,string login)
		{
			try
			{
				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,"gt_sp_Select_UserAccess",new SqlParameter("@login",login));
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Método para la consulta de los objetos asignados (o no) a un grupo 
		/// </summary>
		/// <param name="cNet">String de Conexión</param>
		/// <param name="idObjeto">Id del objeto. Si se ponde int.MinValue se recuperan todos los objetos</param>
		/// <param name="idGrupo">Id del grupo. Si se ponde int.MinValue se recuperan todos los grupos del sistema</param>
        /// <param name="Type">'Assigned' si se quieren los objetos que están asignados al grupo, o 'NotAssigned' si se quieren los objetos no asignados</param>
		/// <param name="culture">Idioma de los datos a recuperar</param>
		/// <returns>Dataset con los datos de los objetos asignados o no a un grupo</returns>
        public static DataSet ConsultaObjetosXGrupo(string cNet, int idObjeto, int idGrupo, string Type, string culture)
        {
            try
            {
                SqlParameter[] spa = new SqlParameter[4];
                spa[0] = new SqlParameter("@idObject", SqlDbType.VarChar);
                spa[1] = new SqlParameter("@idGroup", SqlDbType.Int);
                spa[2] = new SqlParameter("@Type", Type);
                spa[3] = new SqlParameter("@culture", culture);

                if (!idObjeto.Equals(int.MinValue)) spa[0].Value = idObjeto;
                if (!idGrupo.Equals(int.MinValue)) spa[1].Value = idGrupo;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "gt_sp_Select_ObjectsXGroups", spa);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

		/// <summary>
		/// Método para la consulta de los objetos asignados (o no) a un grupo 
		/// </summary>
		/// <param name="cNet">String de Conexión</param>
		/// <param name="idObjeto">Id del objeto. Si se ponde int.MinValue se recuperan todos los objetos</param>
		/// <param name="idGrupo">Id del grupo. Si se ponde int.MinValue se recuperan todos los grupos del sistema</param>
		/// <param name="Type">'Assigned' si se quieren los objetos que están asignados al grupo, o 'NotAssigned' si se quieren los objetos no asignados</param>
		/// <param name="idObjectP">Id del objeto Parent</param>
		/// <param name="culture">Idioma de los datos a recuperar</param>
		/// <returns>Dataset con los datos de los objetos asignados o no a un grupo</returns>
		public static DataSet ConsultaObjetosXGrupo(string cNet,int idObjeto,int idGrupo, string Type, int IdObjectP, string culture)
		{
			try
			{
				SqlParameter[] spa=new SqlParameter[5];
				spa[0]=new SqlParameter("@idObject",SqlDbType.VarChar);
				spa[1]=new SqlParameter("@idGroup",SqlDbType.Int);
				spa[2]=new SqlParameter("@Type",Type);
				spa[3]=new SqlParameter("@IdObjectP",IdObjectP);
				spa[4]=new SqlParameter("@culture",culture);

				if(!idObjeto.Equals(int.MinValue))	spa[0].Value=idObjeto;
				if(!idGrupo.Equals(int.MinValue))	spa[1].Value=idGrupo;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,"gt_sp_Select_ObjectsXGroups",spa);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Método para la consulta de los objetos asignados (o no) a un usuario 
		/// </summary>
		/// <param name="cNet">String de Conexión</param>
		/// <param name="idObjeto">Id del objeto. Si se ponde int.MinValue se recuperan todos los objetos</param>
		/// <param name="login">Login del usuario. Si se ponde '' se recuperan todos los usuarios</param>
		/// <param name="Type">'Assigned' si se quieren los objetos que están asignados al usuario, o 'NotAssigned' si se quieren los objetos no asignados</param>
		/// <param name="culture">Idioma</param>
		/// <returns>Dataset con los datos de los objetos asignados o no a un usuario</returns>
		public static DataSet ConsultaObjetosXUsuario(string cNet,int idObjeto,string login,string Type,string culture)
		{
			try
			{
				SqlParameter[] spa=new SqlParameter[4];
				spa[0]=new SqlParameter("@login",SqlDbType.VarChar);
				spa[1]=new SqlParameter("@idObject",SqlDbType.Int);
				spa[2]=new SqlParameter("@Type",Type);
				spa[3]=new SqlParameter("@culture",culture);

				if(!login.Equals(string.Empty))	spa[0].Value=login;
				if(!idObjeto.Equals(int.MinValue))	spa[1].Value=idObjeto;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,"gt_sp_Select_ObjectsXUsers",spa);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Método para la consulta de los objetos asignados (o no) a un usuario 
		/// </summary>
		/// <param name="cNet">String de Conexión</param>
		/// <param name="idObjeto">Id del objeto. Si se ponde int.MinValue se recuperan todos los objetos</param>
		/// <param name="login">Login del usuario. Si se ponde '' se recuperan todos los usuarios</param>
		/// <param name="Type">'Assigned' si se quieren los objetos que están asignados al usuario, o 'NotAssigned' si se quieren los objetos no asignados</param>
		/// <param name="IdObjectP">Id del padre. Solo aplica si se recuperan todos los objetos</param>
		/// <param name="culture">Idioma</param>
		/// <returns>Dataset con los datos de los objetos asignados o no a un usuario</returns>
		public static DataSet ConsultaObjetosXUsuario(string cNet,int idObjeto,string login,string Type,int IdObjectP,string culture)
		{
			try
			{
				SqlParameter[] spa=new SqlParameter[5];
				spa[0]=new SqlParameter("@login",SqlDbType.VarChar);
				spa[1]=new SqlParameter("@idObject",SqlDbType.Int);
				spa[2]=new SqlParameter("@Type",Type);
				spa[3]=new SqlParameter("@IdObjectP",IdObjectP);
				spa[4]=new SqlParameter("@culture",culture);

				if(!login.Equals(string.Empty))	spa[0].Value=login;
				if(!idObjeto.Equals(int.MinValue))	spa[1].Value=idObjeto;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,"gt_sp_Select_ObjectsXUsers",spa);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Consulta los datos del usuario por nombre de usuario y compañía.
		/// </summary>
		/// <param name="cNet">String de Conexión</param>
		/// <param name="login">Login del usuario.</param>
		/// <param name="idCompania">Id de la compañia</param>
		/// <param name="culture">Idioma</param>
		/// <returns>Dataset con los datos del usuario</returns>
		public static DataSet ConsultarDatosUsuario(string cNet,string login,int idCompania,string culture)
		{
			try
			{
				SqlParameter[] spa=new SqlParameter[3];
				spa[0]=new SqlParameter("@login",login);
				spa[1]=new SqlParameter("@idCompania",idCompania);
				spa[2]=new SqlParameter("@culture",culture);

				return SqlHelper.ExecuteDataset(cNet,CommandType.StoredProcedure,"ST_ObtenerDatosUsuario",spa);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Método para consultar los usuarios asignados a un grupo
		/// </summary>
		/// <param name="cNet">String de la conexión</param>
		/// <param name="idGrupo">Id del grupo del cual se recuperan los usuarios o todos los grupos si se manda int.MinValue</param>
		/// <param name="login">Login del usuario</param>
        /// <param name="Active">Un valor booleano que indica si se recuperan los usuarios activos o no. Si Active = false, se devuelven todos los usuarios sin importar su estado</param>
		/// <param name="culture">Idioma a devolver</param>
		/// <returns>Dataset con los datos de los usuarios recuperados</returns>
        public static DataSet  ConsultaUsuariosXGrupo(string cNet, int idGrupo, string login, bool Active, string culture, int idCompany)
        {
            try
            {
                SqlParameter[] spa = new SqlParameter[10];
                spa[0] = new SqlParameter("@login", SqlDbType.VarChar);
                spa[1] = new SqlParameter("@idGroup", SqlDbType.Int);
                spa[2] = new SqlParameter("@Active", Active);
                spa[3] = new SqlParameter("@culture", culture);
                spa[4] = new SqlParameter("@nombre", SqlDbType.VarChar);
                spa[5] = new SqlParameter("@descripcion", SqlDbType.VarChar);
                spa[6] = new SqlParameter("@email", SqlDbType.VarChar);
                spa[7] = new SqlParameter("@telefono", SqlDbType.VarChar);
                spa[8] = new SqlParameter("@IdiomaNotificacion", SqlDbType.VarChar);
                spa[9] = new SqlParameter("@idCompania", SqlDbType.Int);
                if (!login.Equals(string.Empty)) spa[0].Value = login;
                if (!idGrupo.Equals(int.MinValue)) spa[1].Value = idGrupo;
                if (!username.Equals(string.Empty)) spa[4].Value = username;
                if (!nombre.Equals(string.Empty)) spa[5].Value = nombre;
                if (!email.Equals(string.Empty)) spa[6].Value = email;
                if (!telefono.Equals(string.Empty)) spa[7].Value = telefono;
                if (!IdiomaNotificacion.Equals(string.Empty)) spa[8].Value = IdiomaNotificacion;
                if (idCompany > 0) spa[9].Value = idCompany;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "gt_sp_Select_UsersXGroups", spa);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Método para aplicar los usuarios, a través d ela tabla de acceso
        /// </summary>
        /// <param name="cNet">String de conexión</param>
        /// <param name="action">Acción a realizar: Insert o Update</param>
        /// <param name="login">Login del usuario</param>
        /// <param name="nombreUsuario">Nombre del usuario</param>
        /// <param name="activo">Habilitado, inhabilitado</param>
        /// <param name="Email">Correo electrónico</param>
        /// <param name="Telefono">Telefono</param>
        /// <param name="idiomaNotificacion">Idioma de la notificación</param>
        /// <param name="NumeroEmpleado">Número del empleado</param>
        /// <param name="passwordHash">Password a aplicar al usuario. Si esta vacío no se actualiza el password... Este se envía encriptado.</param>
        public static void AplicaUsuarios(string cNet, string action, string login, string nombreUsuario, bool activo, string Email, string Telefono, string idiomaNotificacion, string NumeroEmpleado, string passwordHash = "")
        {
            try
            {
                global::SupplyTrack.Objects.LoginInfo li = global::SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
                var bll = new global::SupplyTrack.BLL.UserBLL(li);
                bll.AplicaUsuarios(action, login, nombreUsuario, activo, Email, Telefono, idiomaNotificacion, NumeroEmpleado,passwordHash);
                
                clsActionLog.Insert(cNet, 0, "gt_sp_Apply_Users:login=" + login, -1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

		/// <summary>
		/// Aplica los grupos de usuarios
		/// </summary>
		/// <param name="cNet">String de la conexión</param>
		/// <param name="idGrupo">IdGrupo o int.MinValue si no se conoce</param>
		/// <param name="nombre">Nombre</param>
		/// <param name="descripcion">Descripción</param>
		/// <param name="nombreEn">Nombre en ingles</param>
		/// <param name="descripcionEn">Descripción en ingles</param>
        /// <param name="Code">Código</param>
        /// <returns>Id del grupo</returns>
        public static int AplicaGrupos(string cNet, int idGrupo, string nombre, string descripcion, string nombreEn, string descripcionEn, string Code)
        {
            try
            {
                if (string.IsNullOrEmpty(nombre) && !string.IsNullOrEmpty(nombreEn))
                    nombre = nombreEn;
                else if (string.IsNullOrEmpty(nombreEn) && !string.IsNullOrEmpty(nombre))
                    nombreEn = nombre;

                SqlParameter[] spa = new SqlParameter[6];
                spa[0] = new SqlParameter("@idGroup", SqlDbType.Int);
                spa[1] = new SqlParameter("@groupName", SqlDbType.VarChar);
                spa[2] = new SqlParameter("@groupDescription", SqlDbType.VarChar);
                spa[3] = new SqlParameter("@groupNameEn", SqlDbType.VarChar);
                spa[4] = new SqlParameter("@groupDescriptionEn", SqlDbType.VarChar);
                spa[5] = new SqlParameter("@Code", SqlDbType.VarChar);

                if (!idGrupo.Equals(int.MinValue)) spa[0].Value = idGrupo;
                if (!nombre.Equals(string.Empty)) spa[1].Value = nombre;
                if (!descripcion.Equals(string.Empty)) spa[2].Value = descripcion;
                if (!nombreEn.Equals(string.Empty)) spa[3].Value = nombreEn;
                if (!descripcionEn.Equals(string.Empty)) spa[4].Value = descripcionEn;
                if (!Code.Equals(string.Empty)) spa[5].Value = Code;

                int id = int.Parse(SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "gt_sp_Apply_Groups", spa).ToString());
                clsActionLog.Insert(cNet, 0, "gt_sp_Apply_Groups", id);
                return id;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

		/// <summary>
		/// Insertar los usuarios en los grupos
		/// </summary>
		/// <param name="cNet">String de la conexión</param>
		/// <param name="login">Login del usuario</param>
		/// <param name="idGrupo">Id del grupo</param>
		public static void InsertaUsuariosXGrupos(string cNet,string login, int idGrupo)
		{
			try
			{
				SqlParameter[] spa=new SqlParameter[2];
				spa[0]=new SqlParameter("@login",login);
				spa[1]=new SqlParameter("@idGroup",idGrupo);

				SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "gt_sp_Insert_UsersXGroups", spa);
				clsActionLog.Insert(cNet,2,"gt_sp_Insert_UsersXGroups:login="+login,idGrupo);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Eliminar los usuarios de los grupos
		/// </summary>
		/// <param name="cNet">String de la conexión</param>
		/// <param name="login">Login del usuario</param>
		/// <param name="idGrupo">Id del grupo</param>
		public static void EliminaUsuariosXGrupos(string cNet,string login,int idGrupo)
		{
			try
			{
				SqlParameter[] spa=new SqlParameter[2];
				spa[0]=new SqlParameter("@login",login);
				spa[1]=new SqlParameter("@idGroup",idGrupo);

				SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "gt_sp_Delete_UsersXGroups", spa);
				clsActionLog.Insert(cNet,1,"gt_sp_Delete_UsersXGroups:login="+login,idGrupo);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Insertar los objetos en los grupos
		/// </summary>
		/// <param name="cNet">String de la conexión</param>
		/// <param name="idObjeto">Id del objeto</param>
		/// <param name="idGrupo">Id del grupo</param>
		public static void InsertaObjetosXGrupos(string cNet, int idObjeto, int idGrupo)
		{
			try
			{
				SqlParameter[] spa=new SqlParameter[2];
				spa[0]=new SqlParameter("@idGroup",idGrupo);
				spa[1]=new SqlParameter("@idObject",idObjeto);

				SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "gt_sp_Insert_ObjectsXGroups", spa);
				clsActionLog.Insert(cNet,0,"gt_sp_Insert_ObjectsXGroups:idGrupo" + idGrupo.ToString(),idObjeto);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Eliminar los objetos de los grupos
		/// </summary>
		/// <param name="cNet">String de la conexión</param>
		/// <param name="idObjeto">Id del objeto</param>
		/// <param name="idGrupo">Id del grupo</param>
		public static void EliminaObjetosXGrupos(string cNet, int idObjeto, int idGrupo)
		{
			try
			{
				SqlParameter[] spa=new SqlParameter[2];
				spa[0]=new SqlParameter("@idGroup",idGrupo);
				spa[1]=new SqlParameter("@idObject",idObjeto);

				SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "gt_sp_Delete_ObjectsXGroups", spa);
				clsActionLog.Insert(cNet,1,"gt_sp_Delete_ObjectsXGroups:idGrupo=" + idGrupo.ToString(),idObjeto);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Insertar los objetos en los usuarios
		/// </summary>
		/// <param name="cNet">String de la conexión</param>
		/// <param name="login">Login del usuario</param>
		/// <param name="idObjeto">Id del objeto</param>
		public static void InsertaUsuariosXObjetos(string cNet,string login, int idObjeto)
		{
			try
			{
				SqlParameter[] spa=new SqlParameter[2];
				spa[0]=new SqlParameter("@login",login);
				spa[1]=new SqlParameter("@idObject",idObjeto);

				SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "gt_sp_Insert_ObjectsXUsers", spa);
				clsActionLog.Insert(cNet,0,"gt_sp_Insert_ObjectsXUsers:login="+login,idObjeto);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Eliminar los objetos de los usuarios
		/// </summary>
		/// <param name="cNet">String de la conexión</param>
		/// <param name="login">Login del usuario</param>
		/// <param name="idObjeto">Id del objeto</param>
		public static void EliminaUsuariosXObjetos(string cNet,string login, int idObjeto)
		{
			try
			{
				SqlParameter[] spa=new SqlParameter[2];
				spa[0]=new SqlParameter("@login",login);
				spa[1]=new SqlParameter("@idObject",idObjeto);

				SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "gt_sp_Delete_ObjectsXUsers", spa);
				clsActionLog.Insert(cNet,1,"gt_sp_Delete_ObjectsXUsers:login="+login,idObjeto);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

        /// <summary>
        /// Insertar los usuarios en las entidades
        /// </summary>
        /// <param name="cNet">String de la conexión</param>
        /// <param name="login">Login del usuario</param>
        /// <param name="IdEntidad">Id de la entidad</param>
        public static void InsertaUsuarioXEntidad(string cNet, string login, int IdEntidad)
        {
            try
            {
                SqlParameter[] spa = new SqlParameter[2];
                spa[0] = new SqlParameter("@Login",login);
                spa[1] = new SqlParameter("@IdEntidad",IdEntidad);

                SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_InsertarUsuarioXEntidad", spa);
                clsActionLog.Insert(cNet, 0, "GT_InsertarUsuarioXEntidad:login=" + login, IdEntidad);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Insertar los usuarios en las entidades si no existen
        /// </summary>
        /// <param name="cNet">String de la conexión</param>
        /// <param name="login">Login del usuario</param>
        /// <param name="IdEntidad">Id de la entidad</param>
        public static void InsertaUsuarioXEntidadExist(string cNet, string login, int IdEntidad)
        {
            try
            {
                SqlParameter[] spa = new SqlParameter[2];
                spa[0] = new SqlParameter("@Login", login);
                spa[1] = new SqlParameter("@IdEntidad", IdEntidad);

                SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_InsertarUsuarioXEntidadExist", spa);
                clsActionLog.Insert(cNet, 0, "GT_InsertarUsuarioXEntidadExist:login=" + login, IdEntidad);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Insertar al usuarios en ubiciación
        /// </summary>
        public static void InsertarUbicacionXUsuario(string cNet, int IdUbicacion, string login)
        {
            try
            {
                SqlParameter[] spa = new SqlParameter[2];
                spa[0] = new SqlParameter("@IdUbicacion", IdUbicacion);
                spa[1] = new SqlParameter("@Login", login);

                SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_InsertarUbicacionXUsuario", spa);
                clsActionLog.Insert(cNet, 0, "GT_InsertarUbicacionXUsuario:login=" + login, IdUbicacion);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Metodo para obtener los usuarios asociados una entidad
        /// </summary>
        /// <param name="cNet">cadena de conexion</param>
        /// <param name="idEntidad">Id de la entidad</param>
        public static DataSet ConsultarUsuariosXEntidad(string cNet, int idEntidad)
        {
            try
            {
                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarUsuariosXEntidad", new SqlParameter("@idEntidad",idEntidad));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Consulta el contacto y los administradores de una ubicación
        /// </summary>
        /// <param name="cNet">Cadena de conexion</param>
        /// <param name="idUbicacion">Id de la ubicación</param>
        public static DataSet ConsultarContactoyAdministradoresUbicacion(string cNet, int idUbicacion)
        {
            try
            {
                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarContactoyAdministradoresUbicacion", new SqlParameter("@idUbicacion", idUbicacion));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Metodo para consultar los objetos por padre
        /// </summary>
        /// <param name="cNet">Cadena de conexion</param>
        public static DataSet ConsultarObjetosXPadre(string cNet, int IdObjectP, string culture)
        {
            try
            {
                SqlParameter[] spa = new SqlParameter[2];
                spa[0] = new SqlParameter("@IdObjectP", IdObjectP);
                spa[1] = new SqlParameter("@culture", culture);

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "dbo.GT_ConsultarObjetosXPadre", spa);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Método para generar la contraseña aleatoria.
        /// </summary>
        /// <param name="Login">Login del usuario para el que se quiere generar la contraseña</param>
        /// <returns>Contraseña generada en texto plano</returns>
        public static string GenerarPasswordAleatorio(string Login)
        {
            //forzado para que siempre cree un 5 letas de salt
            //Se genera una contraseña aleatoria
            string salt = global::SupplyTrack.Tools.PasswordTool.CreateSalt(5);

            string passwordPlain = Login[0].ToString() + SiguienteAleatorio();
            if (Login.Length > 1)
                passwordPlain = Login.Substring(0, 2) + SiguienteAleatorio();

            string passwordHash = global::SupplyTrack.Tools.PasswordTool.CreatePasswordHash(passwordPlain, salt);
            SqlParameter[] spa = new SqlParameter[3];
            spa[0] = new SqlParameter("@login", SqlDbType.VarChar, 50);
            spa[1] = new SqlParameter("@passwordHash", SqlDbType.VarChar, 200);
            spa[2] = new SqlParameter("@salt", SqlDbType.VarChar, 20);

            spa[0].Value = Login;
            spa[1].Value = passwordHash;
            spa[2].Value = salt;
            string cNet=global::SupplyTrack.Tools.ApplicationSettings.ConnectionString;

            SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_sp_Apply_Users", spa);
            clsActionLog.Insert(cNet, 0, "GT_sp_Apply_Users:Login=" + Login, -1);

            return passwordPlain;
        }

        /// <summary>
        /// Devuelve un entero no negativo generado con un generador criptográfico.
        /// </summary>
        private static int SiguienteAleatorio()
        {
            byte[] buffer = new byte[4];
            using (var rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                rng.GetBytes(buffer);
            }
            return BitConverter.ToInt32(buffer, 0) & int.MaxValue;
        }

        /// <summary>
        /// Método para activar/desactivar un usuario.
        /// </summary>
        /// <param name="cNet">cadena conexión</param>
        /// <param name="Login">Login de usuario</param>
        /// <param name="Active">true para activar y false para desactivar</param>
        public static void ActivarDesactivarUsuario(string cNet, string Login, bool Active)
        {
            try
            {
                SqlParameter[] spa = new SqlParameter[2];
                spa[0] = new SqlParameter("@Login", Login);
                spa[1] = new SqlParameter("@Active", Active);

                SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_ActivarDesactivarUsuario ",spa);
                clsActionLog.Insert(cNet, 0, "GT_ActivarDesactivarUsuario:Login=" + Login, -1);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Método para eliminar grupos del sistema
        /// </summary>
        /// <param name="cNet">cadena de conexion</param>
        /// <param name="IdGrupo">Id del Grupo a eliminar.</param>
        public static void EliminarGrupos(string cNet, int IdGrupo)
        {
            try
            {
                SqlParameter[] spa = new SqlParameter[1];
                spa[0] = new SqlParameter("@IdGroup",IdGrupo);

                SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_EliminarGrupos", spa);
                clsActionLog.Insert(cNet, 1, "GT_EliminarGrupos" , IdGrupo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Método para desligar (activate=0)  un usuarioXubicación
        /// </summary>
        /// <param name="cNet">cadena de conexion</param>
        /// <param name="IdUbicacion">Id de la Ubicación</param>
        /// <param name="login">Login del usuario.</param>
        public static void DesligarUsuarioUbicacion(string cNet, int IdUbicacion, string login)
        {
            try
            {
                SqlParameter[] spa = new SqlParameter[2];
                spa[0] = new SqlParameter("@IdUbicacion", IdUbicacion);
                spa[1] = new SqlParameter("@Login", login);

                SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_DesligarUsuarioUbicacion", spa);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Método para consultar los documentos del sistema.
        /// </summary>
        /// <param name="cNet">Cadena de conexión.</param>
        /// <param name="TipoReferencia">Tipo de la entidad a la cual el documento es asociado.</param>
        /// <param name="Referencia">Referencia del documento.</param>
        /// <param name="IdCompania">Compañia de la entidad.</param>
        /// <param name="login">Login de la entidad.</param>
        /// <param name="IdEntidad">Id de la entidad.</param>
        public static DataSet ConsultarDocumento(string cNet,  string TipoReferencia, string Referencia, int IdCompania, string login, int IdEntidad)
        {
            try
            {
                SqlParameter[] spa = new SqlParameter[5];
                spa[0] = new SqlParameter("@tipoReferencia", TipoReferencia);
                spa[1] = new SqlParameter("@referencia", Referencia);
                spa[2] = new SqlParameter("@idcompania", IdCompania);
                spa[3] = new SqlParameter("@login", login);
                spa[4] = new SqlParameter("@identidad", IdEntidad);

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "dbo.ST_ConsultarDocumento",spa);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Metodo para saber si un usuario está logueado. 
        /// </summary>
        /// <param name="cNet">Cadena de conexion</param>
        /// <param name="Usuario">Nombre del usuario logueado</param>
        /// <param name="Ip">Dirección Ip del usuario</param>
        /// <returns>true si está logueado y false si no esta logueado</returns>
        public static Boolean EstaLogueado(string cNet, string Usuario, string Ip)
        {
            try
            {
                SqlParameter[] spa = new SqlParameter[2];
                spa[0] = new SqlParameter("@Login",Usuario);
                spa[1] = new SqlParameter("@ip",Ip);
                DataSet ds = SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "dbo.GT_ConsultaUsuarioLogueado", spa);
                return ds.Tables[0].Rows[0]["Logeado"].ToString().Equals("1");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Metodo que devuelve los intentos permitidos en el logueo
        /// </summary>
        /// <param name="Usuario">Login del usuario</param>
        /// <returns>Número de intentos de logueo.</returns>
        public static int DameIntentosDeLogueo(string cNet, string Usuario)
        {
            try
            {
                SqlParameter[] spa = new SqlParameter[1];
                spa[0] = new SqlParameter("@Login", Usuario);
                DataSet ds = SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "dbo.GT_ConsultaIntentosDeLogueo", spa);
                return (int)ds.Tables[0].Rows[0]["intentos"];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// consulta del correo del usuario xlogin
        /// </summary>
        /// <returns>string</returns>
        public static string CorreoUsuario(string Usuario)
        {
            try
            {
                SqlParameter[] spa = new SqlParameter[1];
                spa[0] = new SqlParameter("@login", Usuario);
                DataSet ds = SqlHelper.ExecuteDataset(global::SupplyTrack.Tools.ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.GT_ConsultaCorreoUsuario", spa);
                if (ds.Tables[0].Rows.Count > 0)
                    return (string)ds.Tables[0].Rows[0]["Email"];
                return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Método para loguear a un usuario
        /// </summary>
        /// <param name="cNet">Cadena de conexión</param>
        /// <param name="Usuario">Usuario logueado</param>
        /// <param name="Ip">IP desde la que se loguea</param>
        public static void LogueaUsuario(string cNet, string Usuario, string Ip, string IdSession)
        {
            try
            {
                SqlParameter[] spa = new SqlParameter[3];
                spa[0] = new SqlParameter("@Login", Usuario);
                spa[1] = new SqlParameter("@Ip", Ip);
                spa[2] = new SqlParameter("@IdSession", IdSession);
                SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "dbo.GT_AplicaUsuarioLogeado", spa);
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Método para eliminar un usuario de la tabla logueado.
        /// </summary>
        /// <param name="cNet">Cadena de conexión.</param>
        /// <param name="Usuario">Usuario a eliminar </param>
        /// <param name="idSession">idSession de la sesión del usuario</param>
        public static void DeslogueaUsuario(string cNet, string Usuario, string idSession)
        {
            try
            {
                SqlParameter[] spa = new SqlParameter[2];
                spa[0] = new SqlParameter("@Login", Usuario);
                spa[1] = new SqlParameter("@IdSession", idSession);
                SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "dbo.GT_EliminaUsuarioDeLogueo", spa);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Método para consultar los usuarios que han sido bloqueados.
        /// </summary>
        /// <param name="cNet">Cadena de conexión</param>
        /// <param name="Usuario">Usuario para el que se quiere la consulta de si está bloqueado o no.</param>
        public static DataSet ConsultaUsuariosBloqueados(string cNet, string Usuario)
        {
            try
            {
                SqlParameter[] spa = new SqlParameter[2];
                
                if(Usuario.Length>0)
                    spa[0] = new SqlParameter("@Login", Usuario);
                
                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "dbo.GT_ConsultaUsuariosBloqueados", spa);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }   
        
        /// <summary>
        /// Desbloquea un ausuario bloqueado
        /// </summary>
        /// <param name="Usuario">Usuario a desbloquear.</param>
        public static void DesbloqueaUsuario(string cNet, string Usuario)
        {
            try
            {
                SqlParameter[] spa=new SqlParameter[2];
                spa[0]=new SqlParameter("@Login",SqlDbType.VarChar);
                if (Usuario != string.Empty)
                    spa[0].Value=Usuario;

                SqlHelper.ExecuteNonQuery(cNet,CommandType.StoredProcedure,"dbo.GT_DesbloqueaUsuarioDeLogueo",spa);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Método para reiniciar los intentos de logueos al cambio de mes
        /// </summary>
        /// <param name="cNet">Cadena de conexión</param>
        public static void ReiniciaIntentosDeLogeo(string cNet)
        {
            try
            {
                SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_ReiniciaIntentosDeLogeo");
                clsActionLog.Insert(cNet, 0, "GT_ReiniciaIntentosDeLogeo", -1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Método para obtener el número de registros de una tabla
        /// </summary>
        /// <param name="cNet">string de conexion</param>
        /// <param name="table">nombre de la tabla</param>
        public static int GetNumberOfRecords(string cNet, string table)
        {
            try
            {
                SqlParameter[] spa = new SqlParameter[1];
                spa[0] = new SqlParameter("@Table", table);
                
                int count = int.Parse(SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "ST_GetNumberOfRecords", spa).ToString());

                return count;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Metodo obtenr los usuarios deshabilitados
        /// </summary>
        /// <param name="cNet">cadena de conexion</param>
        /// <param name="login">Login </param>
        public static DataSet ConsultaUsuariosInactivos(string cNet, string login)
        {
            try
            {
                SqlParameter[] spa = new SqlParameter[9];
                spa[0] = new SqlParameter("@login", SqlDbType.VarChar);
                if (!login.Equals(string.Empty)) spa[0].Value = login;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "gt_sp_Select_UsersNotActive", spa);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
