/*
 * Static data-access methods that run SQL Server stored procedures for catalog records and the
 * tables hung off them: parent/child relations, treaties, customs keys, identifiers, customs
 * profiles, ports, customs forms, currency factors, exchange rates and units of measure. Most
 * methods build a SqlParameter array, give each parameter a value only when the caller's argument
 * is not that parameter's "no value" marker, and hand the array to SqlHelper or DataSetHelper,
 * returning a DataSet, a DataTable or a parsed scalar. The apply and delete methods make their
 * database call first and then write an entry through clsActionLog.Insert, so a log entry only
 * follows a call that did not throw. A few methods open their own SqlConnection and run inline SQL
 * instead. There is no shared state: every member except the empty constructor is static, and
 * every call takes its connection string as the first argument.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using IBatisNet.DataMapper;
using SupplyTrack.Exceptions;
using System.Security.Cryptography;
using SupplyTrack.Tools;
using System.Net.Mail;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
namespace MELTEMEX.SupplyTrack.Clases
{
	/// <summary>
	/// Contiene métodos para consultar y aplicar catalogos
	/// </summary>
	public partial class clsCatalogos
	{
		#region Constructores
		/// <summary>
		/// Empty constructor; every other member is static, so callers never need an instance of
		/// clsCatalogos to use them.
		/// </summary>
		public clsCatalogos()
		{
		}	
		#endregion
		#region metodos estaticos
		#region Catalogos Dominio
		/// <summary>
		/// Runs dbo.GT_ConsultaCatalogo filtered by catalog id, domain id and culture, through
		/// SqlHelper; exceptions are rethrown without wrapping.
		/// </summary>
		public static DataSet ConsultaCatalogo(string CNet,int idCatalogo, int idDominio, string culture)
		{
			try 
			{
				// The SqlParameter objects are created up front with only name and type; a value
				// is set afterwards only for the arguments that carry one, so an unset parameter
				// keeps no value.
				SqlParameter[] parms= new SqlParameter[3];
				parms[0] = new SqlParameter("@idCatalogo", SqlDbType.Int);
				parms[1] = new SqlParameter("@idDominio", SqlDbType.Int);	
				parms[2] = new SqlParameter("@culture",SqlDbType.Char);	


				// Int32.MinValue is the marker for "no id"; any other number, including 0 and
				// negatives, is sent. Example: ConsultaCatalogo(cn, Int32.MinValue, 5, "es") sets
				// only @idDominio=5 and @culture="es".
				if(!idCatalogo.Equals(Int32.MinValue))		
					parms[0].Value = idCatalogo;

				if(!idDominio.Equals(Int32.MinValue))		
					parms[1].Value = idDominio;

				// Culture is always assigned, even when it is an empty string.
				parms[2].Value = culture;
			
				return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure,"dbo.GT_ConsultaCatalogo", parms);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 			
		}
        /// <summary>
        /// Same procedure as the overload above but without the domain filter, and it goes through
        /// DataSetHelper instead of SqlHelper.
        /// </summary>
        public static DataSet ConsultaCatalogo(string CNet, int idCatalogo, string culture)
        {
            try
            {
                SqlParameter[] parms = new SqlParameter[2];
                parms[0] = new SqlParameter("@idCatalogo", SqlDbType.Int);
                parms[1] = new SqlParameter("@culture", SqlDbType.Char);

                if (!idCatalogo.Equals(Int32.MinValue))
                    parms[0].Value = idCatalogo;

                parms[1].Value = culture;

                // DataSetHelper is used here; the SqlException handler below turns database errors
                // into SqlExceptionWrap.
                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.GT_ConsultaCatalogo", parms);
            }
            catch (SqlException e)
            {
                // The SqlException clause must stay before the general Exception clause; C#
                // rejects a catch for a derived type placed after its base type, and this order is
                // what lets database errors be wrapped while other errors pass through.
                throw new SqlExceptionWrap((SqlException)e);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Filters only by domain and calls dbo.GT_ConsultarCatalogo, a different procedure name
        /// from the dbo.GT_ConsultaCatalogo used by the overloads around it.
        /// </summary>
        public static DataSet ConsultaCatalogo(string CNet, int idDominio)
        {
            try
            {
                SqlParameter[] parms = new SqlParameter[1];
                parms[0] = new SqlParameter("@idDominio", SqlDbType.Int);

                if (!idDominio.Equals(Int32.MinValue))
                    parms[0].Value = idDominio;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.GT_ConsultarCatalogo", parms);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Looks a catalog up by domain and name; neither argument has a marker check, so both are
        /// always assigned, and the name is passed as given with no wildcard added.
        /// </summary>
        public static DataSet ConsultaCatalogoNombre(string CNet, int idDominio, string nombre)
        {
            try
            {
                SqlParameter[] parms = new SqlParameter[2];
                parms[0] = new SqlParameter("@idDominio", System.Data.SqlDbType.Int);
                parms[1] = new SqlParameter("@nombre", System.Data.SqlDbType.VarChar);


                parms[0].Value = idDominio;
                parms[1].Value = nombre;

             

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.GT_ConsultarCatalogoPorNombre", parms);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// The SqlParameter(name, value) constructor infers the type from the value, giving Int for
        /// the domain and Bit for the flag; both are always sent.
        /// </summary>
        public static DataSet ConsultaCatalogoCodigoAduana(string CNet, int idDominio, bool activo)
        {
            try
            {
                SqlParameter[] parms = new SqlParameter[] 
                {
                    new SqlParameter("@idDominio",idDominio),
                    new SqlParameter("@activo",activo)
                };                

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.GT_ConsultaCatalogoCodigoAduana", parms);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static DataSet ConsultaCatalogo(string CNet, int idCatalogo, int idDominio, bool activo, string culture)
        {
            try
            {
                SqlParameter[] parms = new SqlParameter[4];
                parms[0] = new SqlParameter("@idCatalogo", SqlDbType.Int);
                parms[1] = new SqlParameter("@idDominio", SqlDbType.Int);
                parms[2] = new SqlParameter("@activo", SqlDbType.Bit);
                parms[3] = new SqlParameter("@culture", SqlDbType.Char);

                if (idCatalogo > 0)
                    parms[0].Value = idCatalogo;

                if (idDominio > 0)
                    parms[1].Value = idDominio;

                parms[2].Value = activo;

                // An empty culture leaves @culture without a value; a null culture would throw
                // here because Equals is called on it.
                if (!culture.Equals(String.Empty))
                    parms[3].Value = culture;


                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.GT_ConsultaCatalogo", parms);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
		/// <summary>
		/// Filters by domain and the stringVar1 column through DataSetHelper, wrapping SqlException
		/// like the other DataSetHelper overloads.
		/// </summary>
		public static DataSet ConsultaCatalogo(string CNet,int idDominio, string stringVar1, bool activo, string culture)
		{
			try 
			{
				SqlParameter[] parms= new SqlParameter[4];
				parms[0] = new SqlParameter("@idDominio", SqlDbType.Int);
				parms[1] = new SqlParameter("@stringVar1", SqlDbType.VarChar);
				parms[2] = new SqlParameter("@activo", SqlDbType.Bit);
				parms[3] = new SqlParameter("@culture",SqlDbType.Char);	

				if(!idDominio.Equals(Int32.MinValue))		
					parms[0].Value = idDominio;

				// The != comparison lets a null stringVar1 through, so null is assigned as the
				// value; only the exact empty string leaves the parameter unset.
				if(stringVar1 != String.Empty)		
					parms[1].Value = stringVar1;

				parms[2].Value = activo;

				if(!culture.Equals(String.Empty))		
					parms[3].Value = culture;

				return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure,"dbo.GT_ConsultaCatalogo", parms);
			} 
			catch (SqlException e)
			{ 				
				throw new SqlExceptionWrap((SqlException)e);  
			} 
			catch (Exception e)
			{ 
				throw e;
			} 			
		}
        /// <summary>
        /// Aplica un registro en el catalog
        /// </summary>
        /// <param name="cNet">String de conexion</param>
        /// <param name="idCatalogo">Id del catalago. Si el id es 0 realiza una insercion, si es diferente de 0 actualiza</param>
        /// <param name="idDominio">Id del dominio</param>
        /// <param name="nombre">Nombre en Español</param>
        /// <param name="name">Nombre en Ingles</param>
        /// <param name="descripcion">Descripcion en español</param>
        /// <param name="description">Descripcion en ingles</param>
        /// <param name="activo">Estado del registro</param>
        /// <param name="stringVar1">String variable 1</param>
        /// <param name="stringVar2">String variable 2</param>
        /// <param name="stringVar3">String variable 3</param>
        /// <returns></returns>
        public static int Aplicar(string cNet, int idCatalogo, int idDominio, string nombre, string name, string descripcion,
            string description, bool activo, string stringVar1,	string stringVar2, string stringVar3)
		{
			// Inserts or updates a catalog row through GT_AplicarCatalogo, then reads back the
			// record id the procedure returns and logs the operation against that id.
			try 
			{
				// With CommandType.StoredProcedure, parameters bind by name, so the position in
				// this array does not matter but every name must match a parameter the procedure
				// declares.
				SqlParameter[] parms= new SqlParameter[10];
				parms[0] = new SqlParameter("@idCatalogo", SqlDbType.Int);
				parms[1] = new SqlParameter("@iddominio", SqlDbType.Int);
				parms[2] = new SqlParameter("@nombre", SqlDbType.VarChar);
				parms[3] = new SqlParameter("@name", SqlDbType.VarChar);
				parms[4] = new SqlParameter("@descripcion", SqlDbType.VarChar);
				parms[5] = new SqlParameter("@description", SqlDbType.VarChar);
				parms[6] = new SqlParameter("@activo", SqlDbType.Bit);
				parms[7] = new SqlParameter("@stringVar1", SqlDbType.VarChar);
				parms[8] = new SqlParameter("@stringVar2", SqlDbType.VarChar);
				parms[9] = new SqlParameter("@stringVar3", SqlDbType.VarChar);

				// Only Int32.MinValue leaves @idCatalogo without a value; a 0, which the XML doc
				// describes as the insert case, is sent as the number 0.
				if(!idCatalogo.Equals(Int32.MinValue))		
					parms[0].Value = idCatalogo;

				if(!idDominio.Equals(Int32.MinValue))		
					parms[1].Value = idDominio;
				
				// The text and flag arguments are assigned unconditionally, so the procedure
				// receives whatever the caller passed, null included.
				parms[2].Value = nombre;
				parms[3].Value = name;
				parms[4].Value = descripcion;
				parms[5].Value = description;
				parms[6].Value = activo;
				parms[7].Value = stringVar1;
				parms[8].Value = stringVar2;
				parms[9].Value = stringVar3;

				// ExecuteScalar's first column of the first row is turned into text and parsed;
				// the procedure must return a single integer value, since a null result throws
				// NullReferenceException and DBNull gives an empty string that int.Parse rejects.
				int idRegistro = int.Parse(SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "GT_AplicarCatalogo",parms).ToString());

				//Una vez realizado el update o el insert procedemos a guardar el log de la operacion
                clsActionLog.Insert(cNet, 0, "GT_AplicarCatalogo", idRegistro);

				// The id returned is the one produced by the procedure, which for an update is
				// expected to be the record passed in and for an insert the new record.
				return idRegistro;
			} 
			catch (Exception e)
			{ 
				throw e;
			} 			
		}
        public static int Aplicar(string cNet, int idCatalogo, int idDominio, string nombre, string name, string descripcion,
            string description, bool activo, string stringVar1, string stringVar2, string stringVar3, string stringVar4)
        {
            try
            {
                SqlParameter[] parms = new SqlParameter[11];
                parms[0] = new SqlParameter("@idCatalogo", SqlDbType.Int);
                parms[1] = new SqlParameter("@iddominio", SqlDbType.Int);
                parms[2] = new SqlParameter("@nombre", SqlDbType.VarChar);
                parms[3] = new SqlParameter("@name", SqlDbType.VarChar);
                parms[4] = new SqlParameter("@descripcion", SqlDbType.VarChar);
                parms[5] = new SqlParameter("@description", SqlDbType.VarChar);
                parms[6] = new SqlParameter("@activo", SqlDbType.Bit);
                parms[7] = new SqlParameter("@stringVar1", SqlDbType.VarChar);
                parms[8] = new SqlParameter("@stringVar2", SqlDbType.VarChar);
                parms[9] = new SqlParameter("@stringVar3", SqlDbType.VarChar);
                parms[10] = new SqlParameter("@stringVar4", SqlDbType.VarChar);

                if (!idCatalogo.Equals(Int32.MinValue))
                    parms[0].Value = idCatalogo;

                if (!idDominio.Equals(Int32.MinValue))
                    parms[1].Value = idDominio;

                parms[2].Value = nombre;
                parms[3].Value = name;
                parms[4].Value = descripcion;
                parms[5].Value = description;
                parms[6].Value = activo;
                parms[7].Value = stringVar1;
                parms[8].Value = stringVar2;
                parms[9].Value = stringVar3;
                parms[10].Value = stringVar4;

                // The log call below runs only if this statement succeeds, and it is a separate
                // call, so if logging fails the catalog change has already been made.
                int idRegistro = int.Parse(SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "GT_AplicarCatalogo", parms).ToString());

                //Una vez realizado el update o el insert procedemos a guardar el log de la operacion
                clsActionLog.Insert(cNet, 0, "GT_AplicarCatalogo", idRegistro);

                return idRegistro;
            }
            catch (SqlException e)
            {
                // 50000 is the error number SQL Server assigns to a RAISERROR raised with message
                // text; that case becomes SupplyTrackValidationException with a fixed message, and
                // every other SQL error is rethrown unchanged.
                if(e.Number.Equals(50000))
                    throw new SupplyTrackValidationException("Información Repetida");
                else
                    throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
		#endregion

		#region relaciones
		#region dominio
		/// <summary>
		/// Lists the catalogs of domain idDominioH related to catalog idCatalogoP through
		/// dbo.GT_ConsultarCatalogoHXCatalogoP, using DataSetHelper and wrapping SqlException; each
		/// id uses Int32.MinValue as its "no value" marker.
		/// </summary>
		public static DataSet ConsultaCatalogo(string cNet,int idCatalogo, int idCatalogoP, int idDominioH, bool activo, string culture)
		{
			try 
			{
				SqlParameter[] parms= new SqlParameter[5];
				parms[0] = new SqlParameter("@idCatalogo", SqlDbType.Int);
				parms[1] = new SqlParameter("@idCatalogoP", SqlDbType.Int);
				parms[2] = new SqlParameter("@idDominioH", SqlDbType.Int);
				parms[3] = new SqlParameter("@activo", SqlDbType.Bit);
				parms[4] = new SqlParameter("@culture",SqlDbType.Char);

				if(!idCatalogo.Equals(Int32.MinValue))		
					parms[0].Value = idCatalogo;

				if(!idCatalogoP.Equals(Int32.MinValue))		
					parms[1].Value = idCatalogoP;

				if(!idDominioH.Equals(Int32.MinValue))		
					parms[2].Value = idDominioH;

				// The flag and the culture have no marker and are always assigned.
				parms[3].Value = activo;
				parms[4].Value = culture;

				// The four-argument ConsultaCatalogo in the packing list region calls the same
				// procedure without @idCatalogo and @culture.
				return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "dbo.GT_ConsultarCatalogoHXCatalogoP", parms);
			} 
			catch (SqlException e)
			{ 				
				throw new SqlExceptionWrap((SqlException)e);  
			} 
			catch (Exception e)
			{ 
				throw e;
			} 	
		}

		/// <summary>
		/// Reverse lookup of the relation above: given catalog idCatalogoH, runs
		/// dbo.GT_ConsultarCatalogoPXCatalogoH for the related catalogs of domain idDominioP.
		/// </summary>
		public static DataSet Consultar(string cNet,int idCatalogoH, int idDominioP, bool activo, string culture)
		{
			try 
			{
				SqlParameter[] parms= new SqlParameter[4];
				parms[0] = new SqlParameter("@idCatalogoH", SqlDbType.Int);
				parms[1] = new SqlParameter("@idDominioP", SqlDbType.Int);
				parms[2] = new SqlParameter("@activo", SqlDbType.Bit);
				parms[3] = new SqlParameter("@culture",SqlDbType.Char);

				if(!idCatalogoH.Equals(Int32.MinValue))		
					parms[0].Value = idCatalogoH;

				if(!idDominioP.Equals(Int32.MinValue))		
					parms[1].Value = idDominioP;

				// @activo is always sent, so the query always filters on the active state the
				// caller chooses.
				parms[2].Value = activo;

				if(!culture.Equals(Int32.MinValue))		
					parms[3].Value = culture;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "dbo.GT_ConsultarCatalogoPXCatalogoH", parms);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 
		}

		/// <summary>
		/// Runs GT_ConsultarDominio for one domain id, or with no id when Int32.MinValue is passed.
		/// </summary>
		public static DataSet ConsultarDominio(string cNet,int idDominio)
		{
			try 
			{
				SqlParameter[] parms= new SqlParameter[1];
				parms[0] = new SqlParameter("@idDominio", SqlDbType.Int);

				if(!idDominio.Equals(Int32.MinValue))		
					parms[0].Value = idDominio;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarDominio", parms);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 
		}

		/// <summary>
		/// Searches GT_ConsultarCatalogo with optional text filters; each non-empty text gets a
		/// trailing '%' so it acts as a prefix match in a LIKE comparison.
		/// </summary>
		public static DataSet Consultar(string cNet,int idDominio, string nombre, string descripcion, 
			string name, string description, bool activo)
		{
			try 
			{
				SqlParameter[] parms= new SqlParameter[6];
				parms[0] = new SqlParameter("@idDominio", SqlDbType.Int);
				parms[1] = new SqlParameter("@nombre", SqlDbType.VarChar);
				parms[2] = new SqlParameter("@descripcion", SqlDbType.VarChar);
				parms[3] = new SqlParameter("@name", SqlDbType.VarChar);
				parms[4] = new SqlParameter("@description", SqlDbType.VarChar);
				parms[5] = new SqlParameter("@activo", SqlDbType.Bit);

				if(!idDominio.Equals(Int32.MinValue))		
					parms[0].Value = idDominio;

				// Example: nombre "Tor" is sent as "Tor%"; an empty nombre leaves @nombre without
				// a value; a null nombre throws, because Equals is called on it.
				if(!nombre.Equals(String.Empty))		
					parms[1].Value = nombre + '%';

				if(!descripcion.Equals(String.Empty))		
					parms[2].Value = descripcion + '%';

				if(!name.Equals(String.Empty))		
					parms[3].Value = name + '%';

				if(!description.Equals(String.Empty))		
					parms[4].Value = description + '%';

				// The active flag has no marker, so the search always restricts on active or
				// inactive.
				parms[5].Value = activo;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarCatalogo", parms);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 
		}

		/// <summary>
		/// Prefix search on the two names only, against the same GT_ConsultarCatalogo procedure.
		/// </summary>
		public static DataSet Consultar(string cNet,int idDominio, string nombre, string name, bool activo)
		{
			try 
			{
				SqlParameter[] parms= new SqlParameter[4];
				parms[0] = new SqlParameter("@idDominio", SqlDbType.Int);
				parms[1] = new SqlParameter("@nombre", SqlDbType.VarChar);
				parms[2] = new SqlParameter("@name", SqlDbType.VarChar);
				parms[3] = new SqlParameter("@activo", SqlDbType.Bit);

				if(!idDominio.Equals(Int32.MinValue))		
					parms[0].Value = idDominio;

				if(!nombre.Equals(String.Empty))		
					parms[1].Value = nombre + '%';

				if(!name.Equals(String.Empty))		
					parms[2].Value = name + '%';

				parms[3].Value = activo;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarCatalogo", parms);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 
		}

		public static DataSet Consultar(string cNet,int idDominio, string nombre, string descripcion, 
			string name, string description, string stringVar1, bool activo)
		{
			try 
			{
				SqlParameter[] parms= new SqlParameter[7];
				parms[0] = new SqlParameter("@idDominio", SqlDbType.Int);
				parms[1] = new SqlParameter("@nombre", SqlDbType.VarChar);
				parms[2] = new SqlParameter("@descripcion", SqlDbType.VarChar);
				parms[3] = new SqlParameter("@name", SqlDbType.VarChar);
				parms[4] = new SqlParameter("@description", SqlDbType.VarChar);
				parms[5] = new SqlParameter("@activo", SqlDbType.Bit);
				parms[6] = new SqlParameter("@stringVar1", SqlDbType.VarChar);

				if(!idDominio.Equals(Int32.MinValue))		
					parms[0].Value = idDominio;

				if(!nombre.Equals(String.Empty))		
					parms[1].Value = nombre + '%';

				if(!descripcion.Equals(String.Empty))		
					parms[2].Value = descripcion + '%';

				if(!name.Equals(String.Empty))		
					parms[3].Value = name + '%';

				if(!description.Equals(String.Empty))		
					parms[4].Value = description + '%';

				parms[5].Value = activo;

				// Example: stringVar1 "MX" becomes "MX%"; empty leaves @stringVar1 without a
				// value.
				if(!stringVar1.Equals(String.Empty))		
					parms[6].Value = stringVar1 + '%';

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarCatalogo", parms);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 
		}

		/// <summary>
		/// Catalog rows of one domain filtered only by the active flag.
		/// </summary>
		public static DataSet Consultar(string cNet,int idDominio, bool activo)
		{
			try 
			{
				SqlParameter[] parms= new SqlParameter[2];
				parms[0] = new SqlParameter("@idDominio", SqlDbType.Int);
				parms[1] = new SqlParameter("@activo", SqlDbType.Bit);

				if(!idDominio.Equals(Int32.MinValue))		
					parms[0].Value = idDominio;

				parms[1].Value = activo;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarCatalogo", parms);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 
		}

		/// <summary>
		/// Searches GT_ConsultarCatalogoXPackingTypes; unlike Consultar, each text is wrapped in
		/// '%' on both sides, so it matches anywhere in the column.
		/// </summary>
		public static DataSet ConsultarTypes(string cNet,int idDominio, string nombre, string descripcion, 
			string name, string description, bool activo)
		{
			try 
			{
				SqlParameter[] parms= new SqlParameter[6];
				parms[0] = new SqlParameter("@idDominio", SqlDbType.Int);
				parms[1] = new SqlParameter("@nombre", SqlDbType.VarChar);
				parms[2] = new SqlParameter("@descripcion", SqlDbType.VarChar);
				parms[3] = new SqlParameter("@name", SqlDbType.VarChar);
				parms[4] = new SqlParameter("@description", SqlDbType.VarChar);
				parms[5] = new SqlParameter("@activo", SqlDbType.Bit);

				if(!idDominio.Equals(Int32.MinValue))		
					parms[0].Value = idDominio;

				// char + string in C# concatenates, so '%' + "caja" + '%' gives "%caja%" rather
				// than a numeric sum.
				if(!nombre.Equals(String.Empty))		
					parms[1].Value = '%' + nombre + '%';

				if(!descripcion.Equals(String.Empty))		
					parms[2].Value = '%' + descripcion + '%';

				if(!name.Equals(String.Empty))		
					parms[3].Value = '%' + name + '%';

				if(!description.Equals(String.Empty))		
					parms[4].Value = '%' + description + '%';

				parms[5].Value = activo;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarCatalogoXPackingTypes", parms);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 
		}
		#endregion

		#region Catalogos Dominio
		/// <summary>
		/// Links catalog idCatalogoH under catalog idCatalogoP through GT_AplicarRelacionCatalogo,
		/// then logs the link against idCatalogoP.
		/// </summary>
		public static void AplicarRelacion(string cNet, int idCatalogoP, int idCatalogoH)
		{
			try 
			{
				SqlParameter[] parms= new SqlParameter[2];
				parms[0] = new SqlParameter("@idCatalogoP", SqlDbType.Int);
				parms[1] = new SqlParameter("@idCatalogoH", SqlDbType.Int);
				
				if(!idCatalogoP.Equals(Int32.MinValue))		
					parms[0].Value = idCatalogoP;

				if(!idCatalogoH.Equals(Int32.MinValue))		
					parms[1].Value = idCatalogoH;


				// ExecuteNonQuery is used because nothing is read back; the log text below carries
				// the child id. Example: idCatalogoH=7 logs
				// "GT_AplicarRelacionCatalogo:idCatalogoH=7" under record idCatalogoP.
				SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_AplicarRelacionCatalogo",parms);
				
				//Una vez realizado el update o el insert procedemos a guardar el log de la operacion
				clsActionLog.Insert(cNet,0,"GT_AplicarRelacionCatalogo:idCatalogoH=" + idCatalogoH,idCatalogoP);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 			
		}

		/// <summary>
		/// Removes the relations of catalog idCatalogoP to the catalogs of domain idDominioH, then
		/// logs with type 1, where the apply methods pass 0.
		/// </summary>
		public static void EliminarRelacionesH(string cNet, int idCatalogoP, int idDominioH)
		{
			try 
			{
				SqlParameter[] parms= new SqlParameter[2];
				parms[0] = new SqlParameter("@idCatalogoP", SqlDbType.Int);
				parms[1] = new SqlParameter("@idDominioH", SqlDbType.Int);

				if(!idCatalogoP.Equals(Int32.MinValue))		
					parms[0].Value = idCatalogoP;

				if(!idDominioH.Equals(Int32.MinValue))		
					parms[1].Value = idDominioH;

				// The ids are concatenated into the log text as they came in, so Int32.MinValue
				// appears there as "-2147483648" even though the parameter itself was left without
				// a value.
				SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_EliminarRelacionesCatalogoH",parms);
				clsActionLog.Insert(cNet,1,"GT_EliminarRelacionesCatalogoH:idDominioH=" + idDominioH,idCatalogoP);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 			
		}

		/// <summary>
		/// Mirror of EliminarRelacionesH: removes the relations of catalog idCatalogoH to the
		/// catalogs of domain idDominioP and logs against idCatalogoH.
		/// </summary>
		public static void EliminarRelacionesP(string cNet, int idCatalogoH, int idDominioP)
		{
			try 
			{
				SqlParameter[] parms= new SqlParameter[2];
				parms[0] = new SqlParameter("@idCatalogoH", SqlDbType.Int);
				parms[1] = new SqlParameter("@idDominioP", SqlDbType.Int);

				if(!idCatalogoH.Equals(Int32.MinValue))		
					parms[0].Value = idCatalogoH;

				if(!idDominioP.Equals(Int32.MinValue))		
					parms[1].Value = idDominioP;

				// The delete runs before the log, so a failed delete throws and writes no log
				// entry.
				SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_EliminarRelacionesCatalogoP",parms);
				clsActionLog.Insert(cNet,1,"GT_EliminarRelacionesCatalogoP:idDominioP=" + idDominioP,idCatalogoH);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 			
		}
		#endregion

		#region packing list
		/// <summary>
		/// Related catalogs of domain idDominioH under catalog idCatalogoP with an active filter,
		/// through SqlHelper; same procedure as the five-id overload but with no catalog or culture
		/// parameter.
		/// </summary>
		public static DataSet ConsultaCatalogo(string cNet, int idCatalogoP, int idDominioH, bool activo)
		{
			try 
			{
				SqlParameter[] parms= new SqlParameter[3];
				parms[0] = new SqlParameter("@idCatalogoP", SqlDbType.Int);
				parms[1] = new SqlParameter("@idDominioH", SqlDbType.Int);
				parms[2] = new SqlParameter("@activo", SqlDbType.Bit);

				if(!idCatalogoP.Equals(Int32.MinValue))		
					parms[0].Value = idCatalogoP;

				if(!idDominioH.Equals(Int32.MinValue))		
					parms[1].Value = idDominioH;

				parms[2].Value = activo;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "dbo.GT_ConsultarCatalogoHXCatalogoP", parms);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 	
		}

		public static DataSet Consultar(string cNet, int idDominioH, string nombre, string descripcion, 
			string name, string description, bool activo, int idDominioP, int idCatalogoP, string culture)
		{
			// Searches GT_ConsultarCatalogoHXDominioP for catalogs of domain idDominioH linked to
			// catalogs of domain idDominioP, optionally narrowed to parent idCatalogoP, with
			// prefix text filters.
			try 
			{
				SqlParameter[] parms= new SqlParameter[9];
				parms[0] = new SqlParameter("@idDominioH", SqlDbType.Int);
				parms[1] = new SqlParameter("@nombre", SqlDbType.VarChar);
				parms[2] = new SqlParameter("@descripcion", SqlDbType.VarChar);
				parms[3] = new SqlParameter("@name", SqlDbType.VarChar);
				parms[4] = new SqlParameter("@description", SqlDbType.VarChar);
				parms[5] = new SqlParameter("@activo", SqlDbType.Bit);
				parms[6] = new SqlParameter("@idDominioP", SqlDbType.Int);
				parms[7] = new SqlParameter("@idCatalogoP", SqlDbType.Int);
				parms[8] = new SqlParameter("@culture", SqlDbType.VarChar);

				if(!idDominioH.Equals(Int32.MinValue))		
					parms[0].Value = idDominioH;

				// Each non-empty text filter becomes a prefix pattern, "abc" turning into "abc%".
				if(!nombre.Equals(String.Empty))		
					parms[1].Value = nombre + '%';

				if(!descripcion.Equals(String.Empty))		
					parms[2].Value = descripcion + '%';

				if(!name.Equals(String.Empty))		
					parms[3].Value = name + '%';

				if(!description.Equals(String.Empty))		
					parms[4].Value = description + '%';

				parms[5].Value = activo;

				if(!idDominioP.Equals(Int32.MinValue))		
					parms[6].Value = idDominioP;

				if(!idCatalogoP.Equals(Int32.MinValue))		
					parms[7].Value = idCatalogoP;

				// @culture is declared VarChar here, where the catalog overloads above use Char,
				// and it is always assigned.
				parms[8].Value = culture;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarCatalogoHXDominioP", parms);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 
		}

        /// <summary>
        /// Obtiene los proveedores-planta para la pantalla de rutas
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idDominioH"></param>
        /// <param name="nombre"></param>
        /// <param name="descripcion"></param>
        /// <param name="name"></param>
        /// <param name="description"></param>
        /// <param name="activo"></param>
        /// <param name="idDominioP"></param>
        /// <param name="idCatalogoP"></param>
        /// <param name="stringVar1"></param>
        /// <returns></returns>
        public static DataSet Consultar(string cNet, int idDominioH, string nombre, string descripcion,
            string name, string description, bool activo, int idDominioP, int idCatalogoP, string stringVar1, string culture)
        {
            // The same search as the ten-argument Consultar with one more prefix filter on
            // stringVar1; the XML doc ties it to the route screen's supplier-plant list.
            try
            {
                SqlParameter[] parms = new SqlParameter[10];
                parms[0] = new SqlParameter("@idDominioH", SqlDbType.Int);
                parms[1] = new SqlParameter("@nombre", SqlDbType.VarChar);
                parms[2] = new SqlParameter("@descripcion", SqlDbType.VarChar);
                parms[3] = new SqlParameter("@name", SqlDbType.VarChar);
                parms[4] = new SqlParameter("@description", SqlDbType.VarChar);
                parms[5] = new SqlParameter("@activo", SqlDbType.Bit);
                parms[6] = new SqlParameter("@idDominioP", SqlDbType.Int);
                parms[7] = new SqlParameter("@idCatalogoP", SqlDbType.Int);
                parms[8] = new SqlParameter("@stringVar1", SqlDbType.VarChar);
                parms[9] = new SqlParameter("@culture", SqlDbType.VarChar);

                if (!idDominioH.Equals(Int32.MinValue))
                    parms[0].Value = idDominioH;

                if (!nombre.Equals(String.Empty))
                    parms[1].Value = nombre + '%';

                if (!descripcion.Equals(String.Empty))
                    parms[2].Value = descripcion + '%';

                if (!name.Equals(String.Empty))
                    parms[3].Value = name + '%';

                if (!description.Equals(String.Empty))
                    parms[4].Value = description + '%';

                parms[5].Value = activo;

                if (!idDominioP.Equals(Int32.MinValue))
                    parms[6].Value = idDominioP;

                if (!idCatalogoP.Equals(Int32.MinValue))
                    parms[7].Value = idCatalogoP;

                // A null stringVar1 throws here, since Equals is called on it; callers pass
                // string.Empty to skip the filter.
                if (!stringVar1.Equals(String.Empty))
                    parms[8].Value = stringVar1 + '%';

                parms[9].Value = culture;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarCatalogoHXDominioP", parms);
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        public static DataSet ConsultaCatalogo1(string cNet, int idDominioH, string nombre, string descripcion,
            string name, string description, bool activo)
        {
            // Runs GT_ConsultarCatalogosXCatalogoHXDominio with a domain id and prefix filters on
            // the four text columns.
            try
            {
                SqlParameter[] parms = new SqlParameter[6];
                parms[0] = new SqlParameter("@idDominioH", SqlDbType.Int);
                parms[1] = new SqlParameter("@nombre", SqlDbType.VarChar);
                parms[2] = new SqlParameter("@descripcion", SqlDbType.VarChar);
                parms[3] = new SqlParameter("@name", SqlDbType.VarChar);
                parms[4] = new SqlParameter("@description", SqlDbType.VarChar);
                parms[5] = new SqlParameter("@activo", SqlDbType.Bit);

                if (!idDominioH.Equals(Int32.MinValue))
                    parms[0].Value = idDominioH;

                if (!nombre.Equals(String.Empty))
                    parms[1].Value = nombre + '%';

                if (!descripcion.Equals(String.Empty))
                    parms[2].Value = descripcion + '%';

                if (!name.Equals(String.Empty))
                    parms[3].Value = name + '%';

                if (!description.Equals(String.Empty))
                    parms[4].Value = description + '%';

                // The active flag is sent on every call, so this search never includes both active
                // and inactive rows at once.
                parms[5].Value = activo;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarCatalogosXCatalogoHXDominio", parms);
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        public static DataSet ConsultarDominio(string cNet, int idDominioH, int idDominioP, bool activo, string culture)
        {
            // Domain-to-domain lookup through the same GT_ConsultarCatalogoHXDominioP procedure as
            // the Consultar overloads, but with only the two domain ids, the flag and the culture.
            try
            {
                SqlParameter[] parms = new SqlParameter[4];
                parms[0] = new SqlParameter("@idDominioH", SqlDbType.Int);
                parms[1] = new SqlParameter("@idDominioP", SqlDbType.Int);
                parms[2] = new SqlParameter("@activo", SqlDbType.Bit);
                parms[3] = new SqlParameter("@culture", SqlDbType.VarChar);

                if (!idDominioH.Equals(Int32.MinValue))
                    parms[0].Value = idDominioH;

                if (!idDominioP.Equals(Int32.MinValue))
                    parms[1].Value = idDominioP;

                parms[2].Value = activo;
                parms[3].Value = culture;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarCatalogoHXDominioP", parms);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
		#endregion

        public static DataSet ConsultarHijosCatalogo(string cNet, int IdCatalogoPadre, int IdDominioHijos, bool Activo, string Culture)
        {
            // Children of catalog IdCatalogoPadre within domain IdDominioHijos through
            // GT_ConsultarHijosCatalogo; the parameter names start with capitals, matching this
            // procedure's own names.
            try
            {
                SqlParameter[] parms = new SqlParameter[4];
                parms[0] = new SqlParameter("@IdCatalogoPadre", SqlDbType.Int);
                parms[1] = new SqlParameter("@IdDominioHijos", SqlDbType.Int);
                parms[2] = new SqlParameter("@Activo", SqlDbType.Bit);
                parms[3] = new SqlParameter("@Culture", SqlDbType.VarChar);

                if (!IdCatalogoPadre.Equals(Int32.MinValue))
                    parms[0].Value = IdCatalogoPadre;

                if (!IdDominioHijos.Equals(Int32.MinValue))
                    parms[1].Value = IdDominioHijos;

                // Flag and culture are assigned without a check, so an empty culture is sent as an
                // empty string.
                parms[2].Value = Activo;
                parms[3].Value = Culture;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarHijosCatalogo", parms);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

		#region Ciudades por estado
		public static DataSet ConsultarCiudadesXCatalogo(string cNet, int idCatalogo, bool activo, string culture)
		{
			// Cities tied to one catalog record through GT_ConsultarCiudadesXCatalogo, with the
			// active flag and culture always sent.
			try 
			{
				SqlParameter[] parms= new SqlParameter[3];
				parms[0] = new SqlParameter("@idCatalogo", SqlDbType.Int);
				parms[1] = new SqlParameter("@activo", SqlDbType.Bit);
				parms[2] = new SqlParameter("@culture", SqlDbType.VarChar);

				if(!idCatalogo.Equals(Int32.MinValue))		
					parms[0].Value = idCatalogo;
			
				parms[1].Value = activo;

				parms[2].Value = culture;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarCiudadesXCatalogo", parms);
			}
			catch (Exception e)
			{
				throw e;
			}
		}
		#endregion

		#region Tratados
		/// <summary>
		/// Consulta de Tratados
		/// </summary>
		/// <param name="cNet"></param>
		/// <param name="activo"></param>
		/// <returns></returns>
		public static DataSet ConsultarTratados(string cNet, string nombre, string name, bool activo, string paises, string descripcion, string description)
		{
			// Treaty search through GT_ConsultarTratados: names and descriptions become contains
			// patterns, and paises is passed unchanged, so its format is whatever the procedure
			// expects.
			try
			{
				SqlParameter[] parms= new SqlParameter[6];
				parms[0] = new SqlParameter("@nombre", SqlDbType.VarChar);
				parms[1] = new SqlParameter("@name", SqlDbType.VarChar);
                // The flag goes through the value constructor, so it is typed from the bool and
                // always sent.
                parms[2] = new SqlParameter("@activo", activo);
				parms[3] = new SqlParameter("@paises",SqlDbType.VarChar);
				parms[4] = new SqlParameter("@descripcion",SqlDbType.VarChar);
                parms[5] = new SqlParameter("@description", SqlDbType.VarChar);

				// Example: nombre "libre" is sent as "%libre%"; an empty string leaves @nombre
				// without a value.
				if(!nombre.Equals(string.Empty))
					parms[0].Value = '%' + nombre + '%';

				if(!name.Equals(string.Empty))
					parms[1].Value = '%' + name + '%';

				if(!paises.Equals(string.Empty))
					parms[3].Value = paises;

				if(!descripcion.Equals(string.Empty))
					parms[4].Value = '%' + descripcion + '%';

				if(!description.Equals(string.Empty))
					parms[5].Value = '%' + description + '%';

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarTratados", parms);
			}
			catch(Exception e)
			{
				throw e;
			}
		}

		public static DataSet ConsultarTratados(string cNet, string paises, bool activo)
		{
			// Narrower call to the same GT_ConsultarTratados procedure using only the country list
			// and the active flag.
			try
			{
				SqlParameter[] parms= new SqlParameter[2];
				parms[0] = new SqlParameter("@paises", SqlDbType.VarChar);
				parms[1] = new SqlParameter("@activo", activo);

				if(!paises.Equals(string.Empty))
					parms[0].Value = paises;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarTratados", parms);
			}
			catch(Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Consulta los tratados en los que estan envueltos dos paises
		/// </summary>
		/// <param name="cNet"></param>
		/// <param name="paisexp">Pais de origen</param>
		/// <param name="paisimp">Pais de destino</param>
		/// <param name="activo">Estado del registro</param>
		/// <param name="culture">Cultura</param>
		/// <returns></returns>
		public static DataSet ConsultarTratados2Paises(string cNet, int paisexp, int paisimp, bool activo, string culture)
		{
			// Treaties shared by an export and an import country through
			// ST_ConsultarTratados2Paises; both country ids and the flag are always sent, and the
			// culture is sent only when non-empty.
			try
			{
				SqlParameter[] parms= new SqlParameter[4];
				parms[0] = new SqlParameter("@paisexp", paisexp);
				parms[1] = new SqlParameter("@paisimp", paisimp);
				parms[2] = new SqlParameter("@activo", activo);
				parms[3]= new SqlParameter("@culture", SqlDbType.Char);	

				if(!culture.Equals(String.Empty))		
					parms[3].Value = culture;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarTratados2Paises", parms);
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		#endregion

		#region ClavesPedimento
		/// <param name="cNet"></param>
		/// <param name="idTratado"></param>
		/// <param name="idPais"></param>
		/// <param name="nombre"></param>
		/// <param name="name"></param>
		/// <param name="descripcion"></param>
		/// <param name="description"></param>
		/// <param name="stringVar1"></param>
		/// <param name="stringVar2"></param>
		/// <param name="stringVar3">Nivel</param>
		/// <param name="stringVar4"></param>
		/// <param name="activo"></param>
		/// <returns></returns>
		public static DataSet ConsultarClavesXTratado(string cNet, int idTratado, int idPais, string nombre, string name, string descripcion, string description, 
			string stringVar1, string stringVar2, string stringVar3, string stringVar4, bool activo)
		{
			// Customs-key search by treaty and country through GT_ConsultarClavesXTratado, with
			// three matching styles: prefix for the names, contains for the descriptions,
			// stringVar1 and stringVar2, and exact for stringVar3 and stringVar4.
			try
			{
				SqlParameter[] parms= new SqlParameter[11];
				parms[0] = new SqlParameter("@idTratado", System.Data.SqlDbType.Int);
				parms[1] = new SqlParameter("@idPais", System.Data.SqlDbType.Int);
				parms[2] = new SqlParameter("@nombre", SqlDbType.VarChar);
				parms[3] = new SqlParameter("@name", SqlDbType.VarChar);
				parms[4] = new SqlParameter("@descripcion",SqlDbType.VarChar);
				parms[5] = new SqlParameter("@description", SqlDbType.VarChar);
				parms[6] = new SqlParameter("@stringVar1", SqlDbType.VarChar);
				parms[7] = new SqlParameter("@stringVar2", SqlDbType.VarChar);
				parms[8] = new SqlParameter("@stringVar3", SqlDbType.VarChar);
				parms[9] = new SqlParameter("@stringVar4", SqlDbType.VarChar);
				parms[10] = new SqlParameter("@activo", SqlDbType.Bit);

				if(!idTratado.Equals(Int32.MinValue))		
					parms[0].Value = idTratado;
				
				if(!idPais.Equals(Int32.MinValue))		
					parms[1].Value = idPais;

				// Example: nombre "A1" becomes "A1%" while descripcion "temp" becomes "%temp%".
				if(!nombre.Equals(string.Empty))
					parms[2].Value = nombre + '%';

				if(!name.Equals(string.Empty))
					parms[3].Value = name + '%';

				if(!descripcion.Equals(string.Empty))
					parms[4].Value = '%' + descripcion + '%';

				if(!description.Equals(string.Empty))
					parms[5].Value = '%' + description + '%';

				if(!stringVar1.Equals(string.Empty))
					parms[6].Value = '%' + stringVar1 + '%';

				if(!stringVar2.Equals(string.Empty))
					parms[7].Value = '%' + stringVar2 + '%';

				// stringVar3, which the XML doc calls the level, and stringVar4 are sent without
				// wildcards, so they only match exact values.
				if(!stringVar3.Equals(string.Empty))
					parms[8].Value = stringVar3;

				if(!stringVar4.Equals(string.Empty))
					parms[9].Value = stringVar4;

				parms[10].Value = activo;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarClavesXTratado", parms);
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		/// <param name="cNet"></param>
		/// <param name="idTratado"></param>
		/// <param name="idPais"></param>
		/// <param name="nivel"></param>
		/// <param name="activo"></param>
		/// <returns></returns>
		public static DataSet ConsultarClavesXTratado(string cNet, int idTratado, int idPais, string nivel, bool activo)
		{
			// Shorter form of the treaty-key search that passes the level into the @stringVar3
			// parameter as an exact value.
			try
			{
				SqlParameter[] parms= new SqlParameter[4];
				parms[0] = new SqlParameter("@idTratado", System.Data.SqlDbType.Int);
				parms[1] = new SqlParameter("@idPais", System.Data.SqlDbType.Int);
				// The parameter is named @stringVar3 even though the argument is nivel; the
				// procedure only knows it by that name.
				parms[2] = new SqlParameter("@stringVar3", SqlDbType.VarChar);
				parms[3] = new SqlParameter("@activo", SqlDbType.Bit);

				if(!idTratado.Equals(Int32.MinValue))		
					parms[0].Value = idTratado;
				
				if(!idPais.Equals(Int32.MinValue))		
					parms[1].Value = idPais;

				if(!nivel.Equals(string.Empty))
					parms[2].Value = nivel;

				parms[3].Value = activo;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarClavesXTratado", parms);
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		#endregion

		public static DataSet ConsultarClavesXPerfilesAduaneros(string cNet, string perfiles, string tipoOperacion)
		{
			try
			{
				// Customs keys for a list of profiles and an operation type through
				// GT_ConsultarClavesXPerfilesAduaneros; either argument may be empty to leave its
				// parameter without a value.
				SqlParameter[] parms= new SqlParameter[2];
				parms[0] = new SqlParameter("@perfiles", SqlDbType.VarChar);
				parms[1] = new SqlParameter("@tipoOperacion", SqlDbType.VarChar);

				if(!perfiles.Equals(string.Empty))
					parms[0].Value = perfiles;

				if(!tipoOperacion.Equals(string.Empty))
					parms[1].Value = tipoOperacion;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarClavesXPerfilesAduaneros", parms);
			}
			catch(Exception e)
			{
				throw e;
			}
		}

		public static DataSet ConsultarClavesXPerfilesAduaneros(string cNet, string perfiles, int idPais, string nivel, bool activo)
		{
			try
			{
				// Second form of the profile-key search that adds a country, a level wrapped as a
				// contains pattern and an active flag.
				SqlParameter[] parms= new SqlParameter[4];
				parms[0] = new SqlParameter("@perfiles", SqlDbType.VarChar);
				parms[1] = new SqlParameter("@idPais", SqlDbType.Int);
				parms[2] = new SqlParameter("@nivel", SqlDbType.VarChar);
				parms[3] = new SqlParameter("@activo", SqlDbType.Bit);

				if(!perfiles.Equals(string.Empty))
					parms[0].Value = perfiles;

				if(!idPais.Equals(Int32.MinValue))		
					parms[1].Value = idPais;

				// Example: nivel "2" is sent as "%2%", so it also matches levels such as "12".
				if(!nivel.Equals(string.Empty))
					parms[2].Value = '%' + nivel + '%';

				if(!activo.Equals(string.Empty))
					parms[3].Value = activo;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarClavesXPerfilesAduaneros", parms);
			}
			catch(Exception e)
			{
				throw e;
			}
		}

		public static DataSet ConsultarRegimenesXPais(string cNet, int idPais, string tipoOperacion, bool activo, string culture)
		{
			try
			{
				// Customs regimes of a country through GT_ConsultarRegimenesXPais, optionally
				// narrowed to one operation type; flag and culture are always sent.
				SqlParameter[] parms= new SqlParameter[4];
				parms[0] = new SqlParameter("@idPais", SqlDbType.Int);
				parms[1] = new SqlParameter("@tipoOperacion", SqlDbType.VarChar);
				parms[2] = new SqlParameter("@activo", SqlDbType.Bit);
				parms[3] = new SqlParameter("@culture", SqlDbType.VarChar);

				if(!idPais.Equals(Int32.MinValue))		
					parms[0].Value = idPais;

				if(!tipoOperacion.Equals(string.Empty))
					parms[1].Value = tipoOperacion;

				parms[2].Value = activo;
				parms[3].Value = culture;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarRegimenesXPais", parms);
			}
			catch(Exception e)
			{
				throw e;
			}
		}

		public static DataSet ConsultarRegimenesXPais(string cNet, int idPais, bool activo, string culture)
		{
			try
			{
				// Same regime query without the operation-type filter.
				SqlParameter[] parms= new SqlParameter[3];
				parms[0] = new SqlParameter("@idPais", SqlDbType.Int);
				parms[1] = new SqlParameter("@activo", SqlDbType.Bit);
				parms[2] = new SqlParameter("@culture", SqlDbType.VarChar);

				if(!idPais.Equals(Int32.MinValue))		
					parms[0].Value = idPais;

				parms[1].Value = activo;
				parms[2].Value = culture;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarRegimenesXPais", parms);
			}
			catch(Exception e)
			{
				throw e;
			}
		}

        /// <summary>
        /// Aplica una clave de pedimento. Si idClave es menor o igual a cero, lo consider igual a la insercion
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idClave"></param>
        /// <param name="idPais"></param>
        /// <param name="clave"></param>
        /// <param name="descripcion"></param>
        /// <param name="description"></param>
        /// <param name="tipoOperacion"></param>
        /// <param name="cantidadTemporalidad"></param>
        /// <param name="periodoTemporalidad"></param>
        /// <param name="fechaInicial"></param>
        /// <param name="fechaFinal"></param>
        /// <param name="fundamento"></param>
        /// <param name="fundamentoEn"></param>
		/// <param name="activo"></param>
		/// <param name="National"></param>
        /// <param name="Consolidated"></param>
		/// <param name="Virtual"></param>
		/// <param name="ActivoFijo"></param>
        /// <returns></returns>
        public static int AplicarClavesPedimento(
            string cNet, int idClave, int idPais, string clave, 
            string descripcion, string description, string tipoOperacion, 
            int cantidadTemporalidad, string periodoTemporalidad, 
            string fechaInicial, string fechaFinal, string fundamento, 
            string fundamentoEn, bool activo,
			bool National,
            bool Consolidated,
			bool Virtual,
			bool ActivoFijo)
        {
            try
            {
                // Inserts or updates a customs key through GT_AplicarClavesPedimento and returns
                // the procedure's id; parameters built from values are always sent, and the five
                // built from a type get a value only when their argument is not its marker.
                SqlParameter[] parms = new SqlParameter[17];
                parms[0] = new SqlParameter("@idClave", SqlDbType.Int);
                parms[1] = new SqlParameter("@idPais", idPais);
                parms[2] = new SqlParameter("@clave", clave);
                parms[3] = new SqlParameter("@descripcion", descripcion);
                parms[4] = new SqlParameter("@description", description);
                parms[5] = new SqlParameter("@tipoOperacion", tipoOperacion);
                parms[6] = new SqlParameter("@cantidadTemporalidad", SqlDbType.Int);
                parms[7] = new SqlParameter("@periodoTemporalidad", SqlDbType.VarChar);
                parms[8] = new SqlParameter("@fechaInicial", SqlDbType.VarChar);
                parms[9] = new SqlParameter("@fechaFinal", SqlDbType.VarChar);
                parms[10] = new SqlParameter("@fundamento", fundamento);
                parms[11] = new SqlParameter("@fundamentoEn", fundamentoEn);
                parms[12] = new SqlParameter("@activo", activo);
                parms[13] = new SqlParameter("@National",National);
                parms[14] = new SqlParameter("@Consolidated", Consolidated);
				parms[15] = new SqlParameter("@Virtual", Virtual);
				parms[16] = new SqlParameter("@ActivoFijo", ActivoFijo);

                // Only Int32.MinValue leaves @idClave without a value; a 0 or negative id, which
                // the XML doc treats as an insert, is sent as that number.
                if (idClave != Int32.MinValue)
                    parms[0].Value = idClave;

                if (cantidadTemporalidad != Int32.MinValue)
                    parms[6].Value = cantidadTemporalidad;

                // "-1" is this method's marker for "no period"; any other string, the empty one
                // included, is sent.
                if (periodoTemporalidad != "-1")
                    parms[7].Value = periodoTemporalidad;

                // Empty dates leave their parameters without a value; non-empty dates are sent as
                // the caller's text, so their format must be one the procedure accepts.
                if (fechaInicial != string.Empty)
                    parms[8].Value = fechaInicial;

                if (fechaFinal != string.Empty)
                    parms[9].Value = fechaFinal;


                // The procedure must return one integer-convertible value, or the parse throws
                // before the log call.
                int idRegistro = int.Parse(SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "GT_AplicarClavesPedimento", parms).ToString());

                //Una vez realizado el update o el insert procedemos a guardar el log de la operacion
                clsActionLog.Insert(cNet, 0, "GT_AplicarClavesPedimento", idRegistro);
                return idRegistro;
            }
            catch (SqlException e)
            {
                // 2627 is SQL Server's unique-constraint violation, meaning the key already
                // exists; it becomes SupplyTrackValidationException carrying "errClaveRepetida",
                // and other SQL errors are rethrown.
                if (e.Number.Equals(2627))
                    throw new SupplyTrackValidationException("errClaveRepetida");
                else
                    throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static DataSet ConsultarClavesPedimento( string cNet, int idPais, string clave, string tipoOperacion, 
			string descripcion, string description, bool activo, string culture, bool Consolidated)
        {
            try
            {
                // Customs-key search through GT_ConsultarClavesPedimento: -1 means no country,
                // "-1" means no operation type, empty means no key or description, and the flag,
                // culture and Consolidated are always sent.
                SqlParameter[] parms = new SqlParameter[8];
                parms[0] = new SqlParameter("@idPais", System.Data.SqlDbType.Int);
                parms[1] = new SqlParameter("@clave", System.Data.SqlDbType.VarChar);
                parms[2] = new SqlParameter("@tipoOperacion", System.Data.SqlDbType.Int);
                parms[3] = new SqlParameter("@descripcion", SqlDbType.VarChar);
                parms[4] = new SqlParameter("@description", SqlDbType.VarChar);
                parms[5] = new SqlParameter("@activo", activo);
				parms[6] = new SqlParameter("@culture", culture);
                parms[7] = new SqlParameter("@Consolidated", Consolidated);

                if (idPais != -1)
                    parms[0].Value = idPais;

                // The key is matched as given with no wildcard, while the descriptions below
                // become contains patterns.
                if (clave != string.Empty)
                    parms[1].Value = clave;

                // @tipoOperacion is declared Int but receives the string, which is converted when
                // the command runs, so any value other than "-1" must be numeric text.
                if (tipoOperacion != "-1")
                    parms[2].Value = tipoOperacion;

                if (descripcion != string.Empty)
                    parms[3].Value = '%' + descripcion + '%';

                if (description != string.Empty)
                    parms[4].Value = '%' + description + '%';

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarClavesPedimento", parms);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static void EliminarCatalogosXClavePedimento( string cNet, int idClave)
        {
            try
            {
                // Removes every catalog link of one customs key through
                // GT_EliminarCatalogosXClavePedimento, then logs with type 1 against the key id.
                SqlParameter[] parms = new SqlParameter[1];
                parms[0] = new SqlParameter("@idClave", SqlDbType.Int);

                if (!idClave.Equals(Int32.MinValue))
                    parms[0].Value = idClave;

                SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_EliminarCatalogosXClavePedimento", parms);
                clsActionLog.Insert(cNet, 1, "GT_EliminarCatalogosXClavePedimento", idClave);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static void AplicarCatalogosXClavePedimento( string cNet, int idClave, int idCatalogo)
        {
            try
            {
                // Adds one catalog link to a customs key; the log text names the catalog, for
                // example "GT_AplicarCatalogosXClavePedimento:idCatalogo=4" under record idClave.
                SqlParameter[] parms = new SqlParameter[2];
                parms[0] = new SqlParameter("@idClave", SqlDbType.Int);
                parms[1] = new SqlParameter("@idCatalogo", SqlDbType.Int);

                if (!idClave.Equals(Int32.MinValue))
                    parms[0].Value = idClave;

                if (!idCatalogo.Equals(Int32.MinValue))
                    parms[1].Value = idCatalogo;

                SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_AplicarCatalogosXClavePedimento", parms);
                clsActionLog.Insert(cNet, 0, "GT_AplicarCatalogosXClavePedimento:idCatalogo=" + idCatalogo, idClave);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

		#region Consultar
		/// <summary>
		/// Metodo que consulta los catalogos asociados a una clave de pedimento
		/// </summary>
		/// <param name="cNet">Cadena de conexion</param>
		/// <param name="idClave">Id de la clave</param>
		/// <returns>DataSet</returns>
		public static DataSet ConsultarCatalogosXClavePedimento(string cNet, int idClave)
		{
			try 
			{
				// Catalog links of one customs key; Int32.MinValue leaves @idClave without a
				// value.
				SqlParameter[] parms= new SqlParameter[1];
				parms[0] = new SqlParameter("@idClave", System.Data.SqlDbType.Int);
				
				if(!idClave.Equals(Int32.MinValue))		
					parms[0].Value = idClave;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarCatalogosXClavePedimento", parms);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 
		}
		/// <summary>
		/// Metodo que consulta los catalogos asociados a una clave de pedimento
		/// </summary>
		/// <param name="cNet">Cadena de conexion</param>
		/// <param name="idClave">Id de la clave</param>
		/// <param name="idDominio">Dominio del catalogo</param>
		/// <param name="culture">Cultura</param>
		/// <returns>DataSet</returns>
		public static DataSet ConsultarCatalogosXClavePedimento(string cNet, int idClave, int idDominio, string culture)
		{
			try 
			{
				// Links of one key restricted to one domain; the domain and culture are always
				// sent through the value constructor.
				SqlParameter[] parms= new SqlParameter[3];
				parms[0] = new SqlParameter("@idClave", System.Data.SqlDbType.Int);
				parms[1] = new SqlParameter("@idDominio", idDominio);
				parms[2] = new SqlParameter("@culture", culture);
				
				if(idClave!=Int32.MinValue)		
					parms[0].Value = idClave;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarCatalogosXClavePedimento", parms);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 
		}
		public static DataSet ConsultarCatalogosXClavePedimento(string cNet, int idClave, int idDominio, string tipoOperacion, string culture)
		{
			try 
			{
				// Adds an operation-type filter to the domain-restricted lookup; an empty
				// tipoOperacion leaves @tipoOperacion without a value.
				SqlParameter[] parms= new SqlParameter[4];
				parms[0] = new SqlParameter("@idClave", System.Data.SqlDbType.Int);
				parms[1] = new SqlParameter("@idDominio", idDominio);
				parms[2] = new SqlParameter("@culture", culture);
				parms[3] = new SqlParameter("@tipoOperacion", SqlDbType.VarChar);
				
				if(idClave!=Int32.MinValue)		
					parms[0].Value = idClave;

				if(tipoOperacion!=string.Empty)
					parms[3].Value = tipoOperacion;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarCatalogosXClavePedimento", parms);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 
		}
		#endregion

		#region Observaciones
		public static DataSet ConsultarObservaciones(string CNet, System.String text2Consult, System.String tipoDocumento, bool activo, System.String culture)
		{
			try 
			{
				// Searches observation texts through dbo.ST_ObservacionesConsultar; text2Consult
				// is passed without wildcards, and empty strings leave their parameter without a
				// value.
				SqlParameter[] parms= new SqlParameter[4];
				parms[0] = new SqlParameter("@text2Consult", SqlDbType.VarChar);
				parms[1] = new SqlParameter("@tipoDocumento", System.Data.SqlDbType.VarChar);
				parms[2] = new SqlParameter("@activo", System.Data.SqlDbType.Bit);
				parms[3] = new SqlParameter("@culture",SqlDbType.Char);	

				if(!text2Consult.Equals(string.Empty))
					parms[0].Value = text2Consult;

				if(!tipoDocumento.Equals(string.Empty))		
					parms[1].Value = tipoDocumento;

				parms[2].Value = activo;

				if(!culture.Equals(String.Empty))		
					parms[3].Value = culture;


				return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.ST_ObservacionesConsultar", parms);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 
		}
		#endregion

		#region Aduanas

		public static DataSet ConsultarAduanas(string CNet, int idPais, string clave, string nombre, string name, bool activo, string culture)
		{
			try 
			{
				// Customs-office search through GT_ConsultarAduanas: -1 means no country, the key
				// is a prefix match and the names are contains matches.
				SqlParameter[] parms= new SqlParameter[6];
				parms[0] = new SqlParameter("@idPais", SqlDbType.Int);
				parms[1] = new SqlParameter("@clave", SqlDbType.VarChar);
				parms[2] = new SqlParameter("@nombre", System.Data.SqlDbType.VarChar);
				parms[3] = new SqlParameter("@name", System.Data.SqlDbType.VarChar);
				parms[4] = new SqlParameter("@activo", activo);
				parms[5]= new SqlParameter("@culture", culture);


				if(idPais != -1)		
					parms[0].Value = idPais;

				// Example: clave "24" is sent as "24%", while nombre "norte" is sent as "%norte%".
				if(clave != String.Empty)		
					parms[1].Value = clave + '%';

				if(nombre!= string.Empty)		
					parms[2].Value = '%' + nombre + '%';

				if(name!= string.Empty)		
					parms[3].Value = '%' + name + '%';

				return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "GT_ConsultarAduanas", parms);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 			
		}

		public static DataSet ConsultarAduanas(string CNet,int idPais,  bool activo, string culture)
		{
			try 
			{
				// Customs offices of one country, or of every country when idPais is -1, with the
				// flag and culture always sent.
				SqlParameter[] parms= new SqlParameter[3];
				parms[0] = new SqlParameter("@idPais", SqlDbType.Int);
				parms[1] = new SqlParameter("@activo", activo);
				parms[2]= new SqlParameter("@culture", culture);	
				if(idPais != -1)		
					parms[0].Value = idPais;
				return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "GT_ConsultarAduanas", parms);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 			
		}
		#endregion


        #region identificadores

        /// <summary>
        /// Aplica un identiicador
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idIdentificador"></param>
        /// <param name="idPais"></param>
        /// <param name="clave"></param>
        /// <param name="tipo"></param>
        /// <param name="descripcion"></param>
        /// <param name="description"></param>
        /// <param name="nivel"></param>
        /// <param name="complemento"></param>
        /// <param name="complementoEn"></param>
        /// <param name="fechaInicial"></param>
        /// <param name="fechaFinal"></param>
        /// <param name="fundamento"></param>
        /// <param name="fundamentoEn"></param>
        /// <param name="activo"></param>
        /// <returns></returns>
        public static int AplicarIdentificador(string cNet, int idIdentificador, int idPais, string clave,
            string tipo, string descripcion, string description, string nivel,
            string complemento, string complementoEn, string fechaInicial,
            string fechaFinal, string fundamento, string fundamentoEn, bool activo)
        {
            try
            {
                // Inserts or updates an identifier through GT_AplicarIdentificador, returns the
                // procedure's id and logs it; a duplicate key surfaces as a validation exception.
                SqlParameter[] parms = new SqlParameter[14];
                parms[0] = new SqlParameter("@idIdentificador", SqlDbType.Int);
                parms[1] = new SqlParameter("@idPais", SqlDbType.Int);
                parms[2] = new SqlParameter("@clave", clave);
                parms[3] = new SqlParameter("@tipo", tipo);
                parms[4] = new SqlParameter("@descripcion", descripcion);
                parms[5] = new SqlParameter("@description", description);
                parms[6] = new SqlParameter("@nivel", SqlDbType.VarChar);
                parms[7] = new SqlParameter("@complemento", complemento);
                parms[8] = new SqlParameter("@complementoEn", complementoEn);
                parms[9] = new SqlParameter("@fechaInicial", SqlDbType.VarChar);
                parms[10] = new SqlParameter("@fechaFinal", SqlDbType.VarChar);
                parms[11] = new SqlParameter("@fundamento", fundamento);
                parms[12] = new SqlParameter("@fundamentoEn", fundamentoEn);
                parms[13] = new SqlParameter("@activo", activo);

                if (idIdentificador != Int32.MinValue)
                    parms[0].Value = idIdentificador;

                // The markers differ per argument here: Int32.MinValue for the identifier id, -1
                // for the country, "-1" for the level and empty strings for the dates.
                if (idPais != -1)
                    parms[1].Value = idPais;

                if (nivel != "-1")
                    parms[6].Value = nivel;

                if (fechaInicial != string.Empty)
                    parms[9].Value = fechaInicial;

                if (fechaFinal != string.Empty)
                    parms[10].Value = fechaFinal;


                // The returned value must parse as an integer; it is the id that gets logged and
                // returned.
                int idRegistro = int.Parse(SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "GT_AplicarIdentificador", parms).ToString());

                //Una vez realizado el update o el insert procedemos a guardar el log de la operacion
                clsActionLog.Insert(cNet, 0, "GT_AplicarIdentificador", idRegistro);
                return idRegistro;
            }
            catch (SqlException e)
            {
                // Error 2627, a unique-constraint violation, is turned into the same
                // "errClaveRepetida" validation exception that AplicarClavesPedimento uses.
                if (e.Number.Equals(2627))
                    throw new SupplyTrackValidationException("errClaveRepetida");
                else
                    throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static DataSet ConsultarIdentificadores(string cNet, int idPais, string clave,
            string tipo, string descripcion, string description, bool activo, System.String culture)
        {
            try
            {
                // Identifier search through GT_ConsultarIdentificadores: -1 means no country, "-1"
                // means no type, the key is matched as given and the two descriptions become
                // contains patterns.
                SqlParameter[] parms = new SqlParameter[7];
                parms[0] = new SqlParameter("@idPais", System.Data.SqlDbType.Int);
                parms[1] = new SqlParameter("@clave", System.Data.SqlDbType.VarChar);
                parms[2] = new SqlParameter("@tipo", System.Data.SqlDbType.VarChar);
                parms[3] = new SqlParameter("@descripcion", SqlDbType.VarChar);
                parms[4] = new SqlParameter("@description", SqlDbType.VarChar);
                parms[5] = new SqlParameter("@activo", activo);
                parms[6] = new SqlParameter("@culture", culture);

                if (idPais != -1)
                    parms[0].Value = idPais;

                if (clave != string.Empty)
                    parms[1].Value = clave;

                if (tipo != "-1")
                    parms[2].Value = tipo;

                if (descripcion != string.Empty)
                    parms[3].Value = '%' + descripcion + '%';

                if (description != string.Empty)
                    parms[4].Value = '%' + description + '%';

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarIdentificadores", parms);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static void EliminarIdentificadoresXClavePedimento( string cNet, int idClave, string identificadores)
        {
            try
            {
                // Removes identifiers from a customs key through
                // GT_EliminarIdentificadoresXClavePedimento; the identificadores text goes to the
                // procedure as given, with no marker check, then the removal is logged with type
                // 1.
                SqlParameter[] parms = new SqlParameter[2];
                parms[0] = new SqlParameter("@idClave", idClave);
                parms[1] = new SqlParameter("@identificadores", identificadores);                

                SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_EliminarIdentificadoresXClavePedimento", parms);
                clsActionLog.Insert(cNet, 1, "GT_EliminarIdentificadoresXClavePedimento", idClave);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static DataSet ConsultarIdentificadoresXClavePedimento(string cNet, int idClave, System.String culture, int IdCompania)
        {
            try
            {
                // Identifiers of one key for one company; all three values are always sent.
                SqlParameter[] parms = new SqlParameter[3];
                parms[0] = new SqlParameter("@idClave", idClave);
                parms[1] = new SqlParameter("@culture", culture);
                parms[2] = new SqlParameter("@IdCompania", IdCompania);

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarIdentificadoresXClavePedimento", parms);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public static DataSet ConsultarIdentificadoresParaAgregar(string cNet, int idPais,
			int idClave, System.String tipoOperacion, string culture, int idCompany)
        {
            try 
			{
                // Identifiers that can still be added to a key, through
                // GT_ConsultarIdentificadoresParaAgregar; every argument is sent as given, with no
                // marker values.
                SqlParameter[] parms= new SqlParameter[5];
				parms[0] = new SqlParameter("@idPais", idPais);
				parms[1] = new SqlParameter("@idClave", idClave);
				parms[2] = new SqlParameter("@tipoOperacion", tipoOperacion);
				parms[3] = new SqlParameter("@culture", culture);
				parms[4] = new SqlParameter("@idCompany", idCompany);

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarIdentificadoresParaAgregar", parms);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 
        }
        public static void AplicarIdentificadoresXClavePedimento( string cNet, int idClave, int idIdentificador,
			string tipoOperacion, int IdCompania)
        {
            try 
			{
                // Links one identifier to a key for a company, then logs the link under the key id
                // with the identifier id in the text.
                SqlParameter[] parms= new SqlParameter[4];
				parms[0] = new SqlParameter("@idClave", idClave);
				parms[1] = new SqlParameter("@idIdentificador", idIdentificador);
				parms[2] = new SqlParameter("@tipoOperacion", tipoOperacion);
                parms[3] = new SqlParameter("@IdCompania", IdCompania);
				
				SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_AplicarIdentificadoresXClavePedimento", parms);
                clsActionLog.Insert(cNet, 0, "GT_AplicarIdentificadoresXClavePedimento:idIdentificador=" + idIdentificador , idClave);
			}
			catch (Exception e)
			{ 
				throw e;
			} 
		}
        public static DataSet ConsultarIdentificadores(string cNet, int idPais, string tipo, bool activo, string culture)
        {
            try
            {
                // Identifiers by country and type only, using the same -1 and "-1" markers as the
                // longer search.
                SqlParameter[] parms = new SqlParameter[4];
                parms[0] = new SqlParameter("@idPais", SqlDbType.Int);
                parms[1] = new SqlParameter("@tipo", SqlDbType.VarChar);
                parms[2] = new SqlParameter("@activo", activo);
                parms[3] = new SqlParameter("@culture", culture);


                if (idPais != -1)
                    parms[0].Value = idPais;

                if (tipo != "-1")
                    parms[1].Value = tipo;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarIdentificadores", parms);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region perfiles aduaneros

        /// <summary>
        /// Aplica un registro de perfil aduanero
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPerfil"></param>
        /// <param name="idPais"></param>
        /// <param name="idIdentificador"></param>
        /// <param name="nombre"></param>
        /// <param name="name"></param>
        /// <param name="descripcion"></param>
        /// <param name="description"></param>
        /// <param name="activo"></param>
        /// <returns></returns>
        public static int AplicarPerfilesAduaneros( 
			string cNet, int idPerfil, int idPais, int idIdentificador,
            string nombre, string name, string descripcion, string description,
            bool activo)
        {
            try
            {
                // Inserts or updates a customs profile through GT_AplicarPerfilesAduaneros; only
                // the profile id is optional (Int32.MinValue), and this method has no handler for
                // duplicate-key errors.
                SqlParameter[] parms = new SqlParameter[8];
                parms[0] = new SqlParameter("@idPerfil", SqlDbType.Int);
                parms[1] = new SqlParameter("@idPais", idPais);
                parms[2] = new SqlParameter("@idIdentificador", idIdentificador);
                parms[3] = new SqlParameter("@nombre", nombre);
                parms[4] = new SqlParameter("@name", name);
                parms[5] = new SqlParameter("@descripcion", descripcion);
                parms[6] = new SqlParameter("@description", description);
                parms[7] = new SqlParameter("@activo", activo);

                if (idPerfil != Int32.MinValue)
                    parms[0].Value = idPerfil;
                
                // The parsed id is what the log entry and the caller receive.
                int idRegistro = int.Parse(SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "GT_AplicarPerfilesAduaneros", parms).ToString());

                //Una vez realizado el update o el insert procedemos a guardar el log de la operacion
                clsActionLog.Insert(cNet, 0, "GT_AplicarPerfilesAduaneros", idRegistro);
                return idRegistro;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static void EliminarClavesPedimentoXPerfilAduanero(string cNet, int idPerfil, string claves)
        {
            try
            {
                // Removes the given customs keys from one profile; the claves text is passed as
                // given, and the log entry uses type 1 with the profile id.
                SqlParameter[] parms = new SqlParameter[2];
                parms[0] = new SqlParameter("@idPerfil", idPerfil);
                parms[1] = new SqlParameter("@claves", claves);

                SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_EliminarClavesPedimentoXPerfilAduanero", parms);
                clsActionLog.Insert(cNet, 1, "GT_EliminarClavesPedimentoXPerfilAduanero", idPerfil);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        ///Consulta los perfiles aduaneros
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPais"></param>
        /// <param name="nombre"></param>
        /// <param name="name"></param>
        /// <param name="descripcion"></param>
        /// <param name="description"></param>
        /// <param name="activo"></param>
        /// <returns></returns>
        public static DataSet ConsultarPerfilesAduaneros(string cNet, int idPais,
            string nombre, string name,
            string descripcion, string description,
            bool activo, System.String culture)
        {
            try
            {
                // Profile search through GT_ConsultarPerfilesAduaneros; the country uses
                // Int32.MinValue as its marker, unlike the -1 used by the customs-office and
                // identifier searches.
                SqlParameter[] parms = new SqlParameter[8];
                parms[0] = new SqlParameter("@idPais", System.Data.SqlDbType.Int);
                parms[1] = new SqlParameter("@nombre", System.Data.SqlDbType.VarChar);
                parms[2] = new SqlParameter("@name", System.Data.SqlDbType.VarChar);
                parms[3] = new SqlParameter("@descripcion", SqlDbType.VarChar);
                parms[4] = new SqlParameter("@description", SqlDbType.VarChar);
                parms[5] = new SqlParameter("@activo", activo);
                parms[6] = new SqlParameter("@culture", culture);

                if (idPais != Int32.MinValue)
                    parms[0].Value = idPais;

                // Each non-empty name or description becomes a contains pattern, "exp" turning
                // into "%exp%".
                if (nombre != string.Empty)
                    parms[1].Value = '%' + nombre + '%';

                if (name != string.Empty)
                    parms[2].Value = '%' + name + '%';

                if (descripcion != string.Empty)
                    parms[3].Value = '%' + descripcion + '%';

                if (description != string.Empty)
                    parms[4].Value = '%' + description + '%';

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarPerfilesAduaneros", parms);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

		public static DataSet ConsultarPerfilesAduaneros(string cNet, int idPais,
			bool activo, System.String culture)
		{
			try
			{
				// Profiles of one country, or of all countries when idPais is Int32.MinValue.
				SqlParameter[] parms= new SqlParameter[3];
				parms[0] = new SqlParameter("@idPais", System.Data.SqlDbType.Int);
				parms[1] = new SqlParameter("@activo", activo);
				parms[2] = new SqlParameter("@culture", culture);

				if(idPais != Int32.MinValue)		
					parms[0].Value = idPais;
				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarPerfilesAduaneros", parms);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 
		}
        public static DataSet ConsultarClavesPedimentoParaAgregar(string cNet, int idPais,
			int idPerfil, System.String culture)
        {
            try 
			{
                // Customs keys of a country that are available to add to a profile; all values are
                // sent as given.
                SqlParameter[] parms= new SqlParameter[3];
				parms[0] = new SqlParameter("@idPais", idPais);
				parms[1] = new SqlParameter("@idPerfil", idPerfil);
				parms[2] = new SqlParameter("@culture", culture);

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarClavesPedimentoParaAgregar", parms);
			} 
			catch (Exception e)
			{ 
				throw e;
			}
        }
        public static void AplicarClavesPedimentoXPerfilAduanero(string cNet, int idPerfil, int idClave)
        {
            try
            {
                // Adds one key to a profile; the log entry records only the profile id and the
                // procedure name, not the key.
                SqlParameter[] parms = new SqlParameter[2];
                parms[0] = new SqlParameter("@idPerfil", idPerfil);
                parms[1] = new SqlParameter("@idClave", idClave);

                SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_AplicarClavesPedimentoXPerfilAduanero", parms);
                clsActionLog.Insert(cNet, 0, "GT_AplicarClavesPedimentoXPerfilAduanero", idPerfil);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public static DataSet ConsultarClavesPedimentoXPerfilAduanero( string cNet, int idPerfil, string culture)
        {
            try
            {
                // Keys already linked to a profile, in the requested culture.
                SqlParameter[] parms = new SqlParameter[2];
                parms[0] = new SqlParameter("@idPerfil", idPerfil);
				parms[1] = new SqlParameter("@culture", culture);


                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarClavesPedimentoXPerfilAduanero", parms);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region puertos
        /// <summary>
        /// Consulta los puertos asociados a una aduana
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idAduana"></param>
        /// <returns></returns>
        public static DataSet ConsultarPuertosXAduana( string cNet, int idAduana, string culture)
        {
            try
            {
                // Ports linked to one customs office through GT_ConsultarPuertosXAduana.
                SqlParameter[] parms = new SqlParameter[2];
                parms[0] = new SqlParameter("@idAduana", idAduana);
				parms[1] = new SqlParameter("@culture", culture);

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarPuertosXAduana", parms);
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        public static void EliminarPuertosXAduana( string cNet, int idAduana)
        {
            try
            {
                // Removes every port link of a customs office; this delete logs with type 0, the
                // value the apply methods use.
                SqlParameter[] parms = new SqlParameter[1];
                parms[0] = new SqlParameter("@idAduana", idAduana);

                SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_EliminarPuertosXAduana", parms);
                clsActionLog.Insert(cNet, 0, "GT_EliminarPuertosXAduana", idAduana);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static void AplicarPuertosXAduana( string cNet, int idAduana, int idPuerto)
        {
            try
            {
                // Adds one port to a customs office and logs it under the office id with the port
                // id in the text.
                SqlParameter[] parms = new SqlParameter[2];
                parms[0] = new SqlParameter("@idAduana", idAduana);
                parms[1] = new SqlParameter("@idPuerto", idPuerto);

                SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_AplicarPuertosXAduana", parms);
                clsActionLog.Insert(cNet, 0, "GT_AplicarPuertosXAduana:idPuerto=" + idPuerto, idAduana);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion


        #region formas aduaneras
        public static int AplicarFormasAduaneras( string cNet,
            int idFormaAduanera, int idPais,
            string nombre,
            string tipoOperacion,
            string descripcion, string description,
            string fechaEntradaVigencia, 
			string url,
            bool activo)
        {
            try
            {
                // Inserts or updates a customs form through GT_AplicarFormasAduaneras; only the
                // form id is optional (Int32.MinValue), and the date and URL are sent as the
                // caller's strings.
                SqlParameter[] parms = new SqlParameter[9];
                parms[0] = new SqlParameter("@idFormaAduanera", SqlDbType.Int);
                parms[1] = new SqlParameter("@idPais", idPais);
                parms[2] = new SqlParameter("@nombre", nombre);
                parms[3] = new SqlParameter("@tipoOperacion", tipoOperacion);
                parms[4] = new SqlParameter("@descripcion", descripcion);
                parms[5] = new SqlParameter("@description", description);
				parms[6] = new SqlParameter("@fechaEntradaVigencia", fechaEntradaVigencia);
				parms[7] = new SqlParameter("@url", url);
                parms[8] = new SqlParameter("@activo", activo);
                

                if (idFormaAduanera != Int32.MinValue)
                    parms[0].Value = idFormaAduanera;


                // The form id returned by the procedure is parsed, logged and returned.
                int idRegistro = int.Parse(SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "GT_AplicarFormasAduaneras", parms).ToString());

                //Una vez realizado el update o el insert procedemos a guardar el log de la operacion
                clsActionLog.Insert(cNet, 0, "GT_AplicarFormasAduaneras", idRegistro);
                return idRegistro;
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        public static DataSet ConsultarFormasAduaneras(string cNet, int idPais, string nombre, bool activo, string culture)
        {
            try
            {
                // Customs-form search by country (-1 means none) and a contains match on the name.
                SqlParameter[] parms = new SqlParameter[4];
                parms[0] = new SqlParameter("@idPais", System.Data.SqlDbType.Int);
                parms[1] = new SqlParameter("@nombre", System.Data.SqlDbType.VarChar);
                parms[2] = new SqlParameter("@activo", activo);
                parms[3] = new SqlParameter("@culture", culture);

                if (idPais != -1)
                    parms[0].Value = idPais;

                if (nombre != string.Empty)
                    parms[1].Value = '%' + nombre + '%';


                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarFormasAduaneras", parms);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion


        public static DataSet ConsultarCatalogoXCodigo(string cNet, string Codigo, string Tipo, int IdDominio)
        {
            // Looks a catalog record up by code and type within a domain through
            // dbo.ConsultarCatalogoXCodigo; both strings are trimmed first, so a null code or type
            // throws NullReferenceException.
            try
            {
                SqlParameter[] parms = new SqlParameter[3];
                parms[0] = new System.Data.SqlClient.SqlParameter("@Codigo",Codigo.Trim());
                parms[1] = new System.Data.SqlClient.SqlParameter("@Tipo", Tipo.Trim());
                parms[2] = new System.Data.SqlClient.SqlParameter("@IdDominio", IdDominio);

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "dbo.ConsultarCatalogoXCodigo", parms);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #region FactorMoneda
        /// <summary>
        /// Metodo que aplica los factores de una moneda
        /// </summary>
        /// <param name="cNet">cadena de conexion</param>
        /// <param name="idFactorMoneda">si tiene el valor de Int32.MinValue realiza un insert en caso contrario intenta actualizar</param>
        /// <param name="idMoneda">Id de la moneda</param>
        /// <param name="factor">valor del factor de la moneda</param>
        /// <param name="fechaInicial">fecha incial de la vigencia del factor</param>
        /// <param name="fechaFinal">fecha final de la vigencia del factor (puede ser string.Empty)</param>
        /// <returns></returns>
        public static int AplicarFactorMoneda( string cNet, int idFactorMoneda, int idMoneda, decimal factor,
            string fechaInicial, string fechaFinal)
        {
            try 
			{
				// Inserts or updates a currency factor; the decimal is typed Decimal by the value
				// constructor, the start date is always sent and an empty end date leaves
				// @fechaFinal without a value.
				SqlParameter[] parms= new SqlParameter[5];
				parms[0] = new SqlParameter("@idFactorMoneda", System.Data.SqlDbType.Int);
				parms[1] = new SqlParameter("@idMoneda", idMoneda);
				parms[2] = new SqlParameter("@factor", factor);
				parms[3] = new SqlParameter("@fechaInicial", fechaInicial);
				parms[4] = new SqlParameter("@fechaFinal", System.Data.SqlDbType.VarChar);

				if(!idFactorMoneda.Equals(Int32.MinValue))		
					parms[0].Value = idFactorMoneda;

				if(fechaFinal != string.Empty)
					parms[4].Value = fechaFinal;


				// The factor record id returned by the procedure is parsed, logged and returned.
				int idRegistro = int.Parse(SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "GT_AplicarFactorMoneda",parms).ToString());

				//Una vez realizado el update o el insert procedemos a guardar el log de la operacion
                clsActionLog.Insert(cNet, 0, "GT_AplicarFactorMoneda", idRegistro);
				return idRegistro;
			} 
			catch (Exception e)
			{ 
				throw e;
			}		
        }
        public static void EliminarFactorMoneda(string cNet, int idFactorMoneda)
        {
            try 
			{
				// Deletes one currency factor by id and logs the deletion with type 1.
				SqlParameter[] parms= new SqlParameter[1];
				parms[0] = new SqlParameter("@idFactorMoneda", idFactorMoneda);

                SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_EliminarFactorMoneda",parms);
                clsActionLog.Insert(cNet, 1, "GT_EliminarFactorMoneda", idFactorMoneda);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 	
        }

        public static DataSet ConsultarFactorMoneda(
			string cNet, int idMoneda,
            string fechaInicial, string fechaFinal, string culture)
        {
            try
            {
                // Currency-factor lookup: any idMoneda of 0 or less means no currency, and empty
                // dates mean no date bound.
                SqlParameter[] parms = new SqlParameter[4];
                parms[0] = new SqlParameter("@idMoneda", System.Data.SqlDbType.Int);
                parms[1] = new SqlParameter("@fechaInicial", System.Data.SqlDbType.VarChar);
                parms[2] = new SqlParameter("@fechaFinal", System.Data.SqlDbType.VarChar);
				parms[3] = new SqlParameter("@culture", culture);

                if (idMoneda > 0)
                    parms[0].Value = idMoneda;

               

                if (fechaInicial != string.Empty)
                    parms[1].Value = fechaInicial;

                if (fechaFinal != string.Empty)
                    parms[2].Value = fechaFinal;


                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "dbo.GT_ConsultarFactorMoneda",parms);

            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion


        #region tipo cambio
        /// <summary>
        /// Metodo que aplica un valor de tipo de cambio
        /// </summary>
        /// <param name="cNet">cadena de conexion</param>
        /// <param name="idTipoCambio">si es Int32.MinValue inserta un registro en caso contrario actualiza</param>
        /// <param name="idMonedaOrigen">Id de la moneda de origen</param>
        /// <param name="idMonedaDestino">Id de la moneda de destino</param>
        /// <param name="tipoCambio">valor del tipo de cambio</param>
        /// <param name="fechaInicial">fecha inicial</param>
        /// <param name="fechaFinal">fecha final, puede ser string.empty</param>
        /// <param name="idCompania">id de la compania</param>
        /// <returns></returns>
        public static int AplicarTipoCambio( string cNet, int idTipoCambio, int idMonedaOrigen, int idMonedaDestino, float tipoCambio,
            string fechaInicial, string fechaFinal, int idCompania)
        {
            try
            {
                // Inserts or updates an exchange rate; the float is typed Real by the value
                // constructor, and Int32.MinValue for the rate id or the company leaves that
                // parameter without a value.
                SqlParameter[] parms = new SqlParameter[7];
                parms[0] = new SqlParameter("@idTipoCambio", System.Data.SqlDbType.Int);
                parms[1] = new SqlParameter("@idMonedaOrigen", idMonedaOrigen);
                parms[2] = new SqlParameter("@idMonedaDestino", idMonedaDestino);
                parms[3] = new SqlParameter("@tipoCambio", tipoCambio);
                parms[4] = new SqlParameter("@fechaInicial", fechaInicial);
                parms[5] = new SqlParameter("@fechaFinal", System.Data.SqlDbType.VarChar);
                parms[6] = new SqlParameter("@idCompania", System.Data.SqlDbType.Int);

                if (idTipoCambio != Int32.MinValue)
                    parms[0].Value = idTipoCambio;

                if (fechaFinal != string.Empty)
                    parms[5].Value = fechaFinal;

                if (idCompania != Int32.MinValue)
                    parms[6].Value = idCompania;

                // The procedure's returned id is parsed, logged and returned; unlike the
                // customs-key methods, duplicate-key errors are not translated here.
                int idRegistro = int.Parse(SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "GT_AplicarTipoCambio", parms).ToString());

                //Una vez realizado el update o el insert procedemos a guardar el log de la operacion
                clsActionLog.Insert(cNet, 0, "GT_AplicarTipoCambio", idRegistro);
                return idRegistro;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static void EliminarTipoCambio( string cNet, int idTipoCambio)
        {
            try
            {
                // Deletes one exchange rate by id and logs the deletion with type 1.
                SqlParameter[] parms = new SqlParameter[1];
                parms[0] = new SqlParameter("@idTipoCambio", idTipoCambio);

                SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_EliminarTipoCambio", parms);
                clsActionLog.Insert(cNet, 1, "GT_EliminarTipoCambio", idTipoCambio);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion


		public static DataSet ConsultarMetodosValoracion(string cNet, string tipoOperacion, string culture)
		{
			try 
			{
				// Valuation methods for an operation type; an empty operation type leaves that
				// parameter without a value, while the culture is always sent.
				SqlParameter[] parms= new SqlParameter[2];
				parms[0] = new SqlParameter("@tipoOperacion", System.Data.SqlDbType.VarChar);
				parms[1] = new SqlParameter("@culture",culture);	
				if(tipoOperacion != string.Empty)
					parms[0].Value = tipoOperacion;

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "dbo.GT_ConsultarMetodosValoracion", parms);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 	

		}


        #region anexos
        public static DataSet ConsultarAnexos( string cNet, int idDominio, string nombre, 
			string descripcion, string name, string description, bool activo, System.String ClasificacionAnexo)
        {
            try 
			{
                // Annex search over GT_ConsultarCatalogo with prefix text filters plus an annex
                // classification sent as an exact @stringVar1 value.
                SqlParameter[] parms= new SqlParameter[7];
				parms[0] = new SqlParameter("@idDominio", SqlDbType.Int);
				parms[1] = new SqlParameter("@nombre", SqlDbType.VarChar);
				parms[2] = new SqlParameter("@descripcion", SqlDbType.VarChar);
				parms[3] = new SqlParameter("@name", SqlDbType.VarChar);
				parms[4] = new SqlParameter("@description", SqlDbType.VarChar);
				parms[5] = new SqlParameter("@activo", SqlDbType.Bit);

				if(!idDominio.Equals(Int32.MinValue))		
					parms[0].Value = idDominio;

				if(!nombre.Equals(String.Empty))		
					parms[1].Value = nombre + '%';

				if(!descripcion.Equals(String.Empty))		
					parms[2].Value = descripcion + '%';

				if(!name.Equals(String.Empty))		
					parms[3].Value = name + '%';

				if(!description.Equals(String.Empty))		
					parms[4].Value = description + '%';

				parms[5].Value = activo;

				// The seventh parameter is created here rather than with the others;
				// ClasificacionAnexo must not be null, because its Length is read.
				parms[6] = new SqlParameter("@stringVar1", System.Data.SqlDbType.VarChar);
				if(ClasificacionAnexo.Length > 0)
					parms[6].Value = ClasificacionAnexo;

                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarCatalogo", parms);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 
        }
        #endregion

		#region Catalogo Clasificacion
		public static DataSet ConsultarUnidadesMedida(string cNet, int idDominio, string nombre, string descripcion, string name, string description, bool activo, string Stringvar3, string culture)
		{
			try 
			{
				// Unit-of-measure search over GT_ConsultarCatalogo with prefix text filters; the
				// Stringvar3 argument feeds the @stringVar4 parameter.
				SqlParameter[] parms= new SqlParameter[8];
				parms[0] = new SqlParameter("@idDominio", SqlDbType.Int);
				parms[1] = new SqlParameter("@nombre", SqlDbType.VarChar);
				parms[2] = new SqlParameter("@descripcion", SqlDbType.VarChar);
				parms[3] = new SqlParameter("@name", SqlDbType.VarChar);
				parms[4] = new SqlParameter("@description", SqlDbType.VarChar);
				parms[5] = new SqlParameter("@activo", SqlDbType.Bit);
				// The culture parameter sits in slot 7 and gets its value at once, while slot 6 is
				// filled further down.
				parms[7]= new SqlParameter("@culture", SqlDbType.VarChar);
				parms[7].Value=culture;
				if(!idDominio.Equals(Int32.MinValue))		
					parms[0].Value = idDominio;

				if(!nombre.Equals(String.Empty))		
					parms[1].Value = nombre + '%';

				if(!descripcion.Equals(String.Empty))		
					parms[2].Value = descripcion + '%';

				if(!name.Equals(String.Empty))		
					parms[3].Value = name + '%';

				if(!description.Equals(String.Empty))		
					parms[4].Value = description + '%';

				parms[5].Value = activo;

				parms[6] = new SqlParameter("@stringVar4", System.Data.SqlDbType.VarChar);
				if(Stringvar3.Length > 0)
				{
					// "A" is turned into the single wildcard "%", which as a LIKE pattern matches
					// any value; any other non-empty text is sent as an exact value, and empty
					// leaves @stringVar4 without a value.
					if(Stringvar3 == "A")
					{
						parms[6].Value = "%";
					}
					else
					{
						parms[6].Value = Stringvar3;
					}
				}

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarCatalogo", parms);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 
		}
		public static DataSet ConsultarUnidadesMedida(string cNet, int idDominio, string nombre, string descripcion, string name, string description, bool activo, string Stringvar3)
		{
			try 
			{
				// The same unit-of-measure search without a culture, run against
				// GT_ConsultarCatalogoSinCultura.
				SqlParameter[] parms= new SqlParameter[7];
				parms[0] = new SqlParameter("@idDominio", SqlDbType.Int);
				parms[1] = new SqlParameter("@nombre", SqlDbType.VarChar);
				parms[2] = new SqlParameter("@descripcion", SqlDbType.VarChar);
				parms[3] = new SqlParameter("@name", SqlDbType.VarChar);
				parms[4] = new SqlParameter("@description", SqlDbType.VarChar);
				parms[5] = new SqlParameter("@activo", SqlDbType.Bit);

				if(!idDominio.Equals(Int32.MinValue))		
					parms[0].Value = idDominio;

				if(!nombre.Equals(String.Empty))		
					parms[1].Value = nombre + '%';

				if(!descripcion.Equals(String.Empty))		
					parms[2].Value = descripcion + '%';

				if(!name.Equals(String.Empty))		
					parms[3].Value = name + '%';

				if(!description.Equals(String.Empty))		
					parms[4].Value = description + '%';

				parms[5].Value = activo;

				parms[6] = new SqlParameter("@stringVar4", System.Data.SqlDbType.VarChar);
				if(Stringvar3.Length > 0)
				{
					// As in the culture overload, "A" becomes "%" so every @stringVar4 value is
					// accepted.
					if(Stringvar3 == "A")
					{
						parms[6].Value = "%";
					}
					else
					{
						parms[6].Value = Stringvar3;
					}
				}

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarCatalogoSinCultura", parms);
			} 
			catch (Exception e)
			{ 
				throw e;
			} 
		}
		public static DataSet ConsultarUnidadesMedida(string cNet, string tipo, string culture)
		{
			try
			{
				// Active units of the fixed domain 15 whose @stringVar4 equals tipo, through
				// GT_ConsultaCatalogo.
				SqlParameter[] parms= new SqlParameter[7];
				parms[0] = new SqlParameter("@idDominio", 15);
				parms[1] = new SqlParameter("@activo", true);
				parms[2] = new SqlParameter("@stringVar4", tipo);
				parms[3] = new SqlParameter("@culture", culture);
				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultaCatalogo", parms);
			}
			catch (Exception e)
			{ 
				throw e;
			}
		}
		public static DataSet ConsultarUnidadesMedida(string cNet, int idTipo, string culture)
		{
			try
			{
				// Same fixed domain and active filter, but the numeric type is turned into text
				// and matched on @stringVar3 instead.
				SqlParameter[] parms= new SqlParameter[7];
				parms[0] = new SqlParameter("@idDominio", 15);
				parms[1] = new SqlParameter("@activo", true);
				parms[2] = new SqlParameter("@stringVar3", idTipo.ToString());
				parms[3] = new SqlParameter("@culture", culture);
				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultaCatalogo", parms);
			}
			catch (Exception e)
			{ 
				throw e;
			}
		}
		public static DataSet ConsultarTiposUnidadesMedida(string cNet, string modulo, string culture)
		{
			try
			{
				// Active records of the fixed domain 67 for a module, matched on @stringVar2; an
				// empty modulo leaves that parameter without a value.
				SqlParameter[] parms= new SqlParameter[4];
				parms[0] = new SqlParameter("@idDominio", 67);
				parms[1] = new SqlParameter("@stringVar2", System.Data.SqlDbType.VarChar);
				parms[2] = new SqlParameter("@culture", culture);
				parms[3] = new SqlParameter("@activo", true);
				if(!modulo.Equals(string.Empty))
					parms[1].Value = modulo;
				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultaCatalogo", parms);
			}
			catch (Exception e)
			{ 
				throw e;
			}
		}
		#endregion

		public static bool ValidaTipoAnexo(string cNet, int idDominio, int IdAnexo)
		{
			// Asks dbo.GT_ValidaTipoAnexo about an annex and reduces the answer to a bool taken
			// from the first cell of the first table.
			try 
			{
				SqlParameter[] parms= new SqlParameter[2];
				parms[0] = new SqlParameter("@idDominio", SqlDbType.Int);
				parms[1] = new SqlParameter("@IdAnexo", SqlDbType.Int);

				if(!idDominio.Equals(Int32.MinValue))		
					parms[0].Value = idDominio;

				if(!IdAnexo.Equals(Int32.MinValue))		
					parms[1].Value = IdAnexo;

				DataTable dt = SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "dbo.GT_ValidaTipoAnexo", parms).Tables[0];

				// The result is true only when that cell's text ends with "I"; a DBNull cell
				// becomes an empty string and gives false, and an empty result table throws on
				// Rows[0].
				if(dt.Rows[0][0].ToString().EndsWith("I"))
					return true;
				else
					return false;
			} 
			catch (Exception e)
			{ 
				throw e;
			} 			
		}

		public static int ValorStringVar1Entero(string cNet, int idDominio)
		{
			// Returns the integer the procedure ST_ValorStringVar1Entero produces for a domain;
			// the domain is always sent, and a non-numeric or empty result makes int.Parse throw.
			try 
			{
				SqlParameter[] parms= new SqlParameter[1];
				parms[0] = new SqlParameter("@iddominio", SqlDbType.Int);

				parms[0].Value = idDominio;				
			
				return int.Parse(SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure,"ST_ValorStringVar1Entero",parms).ToString());
			} 
			catch (Exception e)
			{ 
				throw e;
			} 						
		}
		
        public static int ConsultaIdEntida(string CNet, string NumeroParteCompania)
        {
            // Opens its own connection and runs inline SQL for the highest IdCompania among
            // GT_Partes rows with the given company part number, returning it as an int.
            SqlConnection connection = new SqlConnection();
            connection.ConnectionString = CNet;
            connection.Open();

            SqlCommand command = new SqlCommand();
            command.Connection = connection;
            command.CommandType = CommandType.Text;
            // The part number goes in as a parameter through AddWithValue, not into the SQL text.
            command.CommandText = @"SELECT max(IdCompania) FROM GT_Partes WHERE 
                                  numeropartecompania = @numeropartecompania";
            command.Parameters.AddWithValue("@numeropartecompania", NumeroParteCompania);


            List<IdEntidad> idProveedor = new List<IdEntidad>();
            SqlDataReader dr = command.ExecuteReader();

            // MAX always produces exactly one row; when no part matches, that row holds NULL and
            // GetInt32 throws SqlNullValueException.
            if (dr.Read())
            {
                idProveedor.Add(
                    new IdEntidad(
                        Convert.ToInt32(dr.GetInt32(0))
                    )
                );
            }
            // The returned number is read again from the reader's current row; the list filled
            // above is not used for the result.
            int identidad = Convert.ToInt32(dr[0]);
            return identidad;
        }

        public static int ConsultaIdParte(string CNet, int IdParte, int IdProveedor)
        {
            // Opens its own connection and reads IdParteProveedor for one part and supplier pair
            // from GT_PartesXProveedor.
            SqlConnection connection = new SqlConnection();
            connection.ConnectionString = CNet; 
            connection.Open();

            SqlCommand command = new SqlCommand();
            command.Connection = connection;
            command.CommandType = CommandType.Text;
            command.CommandText = @"SELECT IdParteProveedor FROM   GT_PartesXProveedor
                                 WHERE IdParte=@IdParte and IdProveedor=@IdProveedor";
            command.Parameters.AddWithValue("@IdParte", IdParte);
            command.Parameters.AddWithValue("@IdProveedor", IdProveedor);


            List<IdEntidad> idProveedor = new List<IdEntidad>();
            SqlDataReader dr = command.ExecuteReader();

            // When the pair has no row, Read returns false and the later dr[0] read throws
            // InvalidOperationException; when several rows match, only the first is used.
            if (dr.Read())
            {
                idProveedor.Add(
                    new IdEntidad(
                        Convert.ToInt32(dr.GetInt32(0))
                    )
                );
            }
            int identidad = Convert.ToInt32(dr[0]);
            return identidad;
        }


        /// <summary>
        /// Applies an exchange rate to invoices through ST_ActualizarFacturasTipoCambio for a
        /// company, date range and currency pair, without logging.
        /// </summary>
        public static void ActualizarFacturasTipoCambio(string cNet, int idCompania, decimal tipoCambio,
            string fechaInicial, string fechaFinal, int idMonedaOrigen_TipoCambio, int idMonedaDestino_TipoCambio)
        {
            try
            {
                SqlParameter[] parms = new SqlParameter[6];
				// Both dates are parsed with Convert.ToDateTime under the current culture and
				// rewritten as short date strings, so each must be parseable text; an empty string
				// throws FormatException here.
				fechaInicial = Convert.ToDateTime(fechaInicial).ToShortDateString();
				fechaFinal = Convert.ToDateTime(fechaFinal).ToShortDateString();
                parms[0] = new SqlParameter("@idCompania", SqlDbType.Int);
                parms[1] = new SqlParameter("@tipoCambio", tipoCambio);
                parms[2] = new SqlParameter("@fechaInicial", fechaInicial);
                parms[3] = new SqlParameter("@fechaFinal", fechaFinal);
                parms[4] = new SqlParameter("@idMonedaOrigen_TipoCambio", idMonedaOrigen_TipoCambio);
                parms[5] = new SqlParameter("@idMonedaDestino_TipoCambio", idMonedaDestino_TipoCambio);

                // Int32.MinValue leaves @idCompania without a value.
                if (idCompania != Int32.MinValue)
                    parms[0].Value = idCompania;

                if (fechaFinal != string.Empty)
                    parms[3].Value = fechaFinal;

                // Currency ids of 0 or less are left at the value given in the constructor rather
                // than reassigned.
                if (idMonedaOrigen_TipoCambio > 0)
                    parms[4].Value = idMonedaOrigen_TipoCambio;

                if (idMonedaDestino_TipoCambio > 0)
                    parms[5].Value = idMonedaDestino_TipoCambio;


                // ExecuteScalar runs the procedure and its return value is discarded.
                SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "ST_ActualizarFacturasTipoCambio", parms);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static DataSet ConsultarTipoCambio(string cNet, int idMonedaOrigen, int idMonedaDestino,
            string fechaInicial, string fechaFinal, string culture, int idCompania)
        {
            try
            {
                // Exchange-rate lookup through dbo.GT_ConsultarTipoCambio: currency ids of 0 or
                // less, empty dates and an Int32.MinValue company each leave their parameter
                // without a value.
                SqlParameter[] parms = new SqlParameter[6];
                parms[0] = new SqlParameter("@idMonedaOrigen", System.Data.SqlDbType.Int);
                parms[1] = new SqlParameter("@idMonedaDestino", System.Data.SqlDbType.Int);
                parms[2] = new SqlParameter("@fechaInicial", System.Data.SqlDbType.VarChar);
                parms[3] = new SqlParameter("@fechaFinal", System.Data.SqlDbType.VarChar);
                parms[4] = new SqlParameter("@culture", culture);
                parms[5] = new SqlParameter("@idCompania", System.Data.SqlDbType.Int);

                if (idMonedaOrigen > 0)
                    parms[0].Value = idMonedaOrigen;

                if (idMonedaDestino > 0)
                    parms[1].Value = idMonedaDestino;

                if (fechaInicial != string.Empty)
                    parms[2].Value = fechaInicial;

                if (fechaFinal != string.Empty)
                    parms[3].Value = fechaFinal;

                if (idCompania != Int32.MinValue)
                    parms[5].Value = idCompania;


                return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "dbo.GT_ConsultarTipoCambio", parms);

            }
            catch (Exception e)
            {
                throw e;
            }
        }

		public static DataSet ConsultarTipoCambioXEntidad(string cNet, int idEntidad, string monedaOrigen, string fecha)
		{
			try
			{
				// Exchange rates for an entity, a source-currency code and a date; all three are
				// sent as given.
				SqlParameter[] parms= new SqlParameter[3];
				parms[0] = new SqlParameter("@idEntidad", idEntidad);
				parms[1] = new SqlParameter("@monedaOrigen", monedaOrigen);
				parms[2] = new SqlParameter("@fecha", fecha);

				return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "dbo.GT_ConsultarTipoCambioXEntidad", parms);

			}
			catch (Exception e)
			{
				throw e;
			}
		}
        public static decimal TipoCambioVigente(string cNet,
			int idMonedaOrigen, int idMonedaDestino,
            string fecha, int idCompania)
        {
            try 
			{
                // Calls the scalar SQL function dbo.ST_TipoCambioVigente through an inline SELECT
                // and returns the rate as a decimal.
                SqlParameter[] parms = new SqlParameter[4];
                parms[0] = new SqlParameter("@idMonedaOrigen", idMonedaOrigen);
                parms[1] = new SqlParameter("@idMonedaDestino", idMonedaDestino);
                parms[2] = new SqlParameter("@fecha", SqlDbType.VarChar);
                parms[3] = new SqlParameter("@idCompania", SqlDbType.Int);

                // A null date is sent as an empty string, not as SQL NULL.
                parms[2].Value = fecha ?? string.Empty;
                // The cast to object lets the conditional expression choose between DBNull and the
                // int; Int32.MinValue therefore reaches the function as SQL NULL.
                parms[3].Value = (idCompania == Int32.MinValue ? (object)DBNull.Value : idCompania);

                // The parameter names in this text must match the four parameter objects, because
                // CommandType.Text binds them by name.
                string query = "SELECT dbo.ST_TipoCambioVigente (@idMonedaOrigen,@idMonedaDestino,@fecha,@idCompania)";

				// The result goes through ToString and Convert.ToDecimal under the current
				// culture; a NULL result becomes an empty string and the conversion throws
				// FormatException.
				return System.Convert.ToDecimal(SqlHelper.ExecuteScalar(cNet, CommandType.Text, query, parms).ToString());
			} 
			catch (Exception e)
			{ 
				throw e;
			} 			
        }

        #endregion
        #region Ubicación

        public static DataTable ConsultaUbicacion(string CNet, int identidad)
        {
            try
            {
                // Runs dbo.GT_ConsultaUbicacion for one entity on a connection it manages itself
                // and returns the first filled table.
                SqlParameter[] parms = new SqlParameter[1];
                parms[0] = new SqlParameter("@identidad", identidad);

                SqlConnection Conn = new SqlConnection(CNet);

                SqlCommand cmd = new SqlCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = Conn;
                cmd.CommandText = "dbo.GT_ConsultaUbicacion";
                cmd.Parameters.AddRange(parms);
                // CommandTimeout is in seconds, so this allows ten minutes against the default of
                // 30 seconds.
                cmd.CommandTimeout = 600;

                DataTable dt = new DataTable();
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // The inner handler closes the connection before rethrowing, so a failed Fill does
                // not leave it open.
                try
                {
                    Conn.Open();
                    da.Fill(dt);
                    Conn.Close();
                }
                catch (System.Exception e)
                {
                    if (Conn.State == ConnectionState.Open)
                        Conn.Close();

                    throw e;
                }

                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

		#region Linea Metálica
		public static DataTable ConsultaLinea(string CNet, int IdCompany)
		{
			try
			{
				// Metal lines of a company through dbo.GT_ConsultaLineaXCompania; only the first
				// table is returned, so the procedure must produce at least one result set or
				// Tables[0] throws.
				SqlParameter[] parms= new SqlParameter[1];
				parms[0] = new SqlParameter("@IdCompany", IdCompany);

				return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.GT_ConsultaLineaXCompania", parms).Tables[0];
			} 
			catch (Exception e)
			{ 
				throw e;
			} 	
		}
		#endregion
		#endregion
	}
}
