/*
 * Static data-access methods for stored image and document records, each building a SqlParameter
 * array and running one stored procedure through SqlHelper on the connection string CNet supplied
 * by the caller. Insertar and Eliminar then write an action-log entry with code 2 and the
 * procedure name. The query and update methods hand back the procedure's DataSet. The class keeps
 * no state, so calls need no particular order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace MELTEMEX.SupplyTrack.Clases
{
    public class clsImagenes
    {
        public clsImagenes()
        {}

        /// <summary>
        /// Stores the file bytes against a document, identified by its type and id, with an
        /// optional description.
        /// </summary>
        public static void Insertar(string CNet, int tipoDocumento, int idDocumento, string descripcion, string fullNameFile, byte[] documento)
        {
            //insertar la imagen
            SqlParameter[] parametros = new SqlParameter[5];
            parametros[0] = new SqlParameter("@TipoDocumento", tipoDocumento);
            parametros[1] = new SqlParameter("@IdDocumento", idDocumento);
            // Declared with a type but no value, so the check below can leave it unset.
            parametros[2] = new SqlParameter("@Descripcion", SqlDbType.VarChar);
            parametros[3] = new SqlParameter("@Archivo", fullNameFile);
            parametros[4] = new SqlParameter("@Documento", documento);

            // Only a non-empty description is assigned. An empty string leaves Value unset, while
            // any other value, including null, is copied in.
            if (descripcion != string.Empty)
                parametros[2].Value = descripcion;

            SqlHelper.ExecuteScalar(CNet, CommandType.StoredProcedure, "ST_InsertarImagen", parametros);

            // Runs only if the procedure call returned without throwing. The log gets the document
            // id, not an image id.
            clsActionLog.Insert(CNet, 2, "ST_InsertarImagen", idDocumento);
        }

        public static void Eliminar(string CNet, int IdImagen)
        {
            //crear parametros a utilizar
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@IdImagen", SqlDbType.Int);
            parametros[0].Value = IdImagen;



            string nFilAfect = SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_EliminarImagen", parametros).ToString();

            // Logs the image id whatever number of rows the delete reported.
            clsActionLog.Insert(CNet, 2, "ST_EliminarImagen", IdImagen);
        }

        public static DataSet ConsultarLista(string CNet, int TipoDocumento, int IdDocumento)
        {

            try
            {
                SqlParameter[] parametros = new SqlParameter[2];
                // Types are set explicitly before assigning the two ids that select every image of
                // one document.
                parametros[0] = new SqlParameter("@TipoDocumento", SqlDbType.Int);
                parametros[1] = new SqlParameter("@IdDocumento", SqlDbType.Int);
                parametros[0].Value = TipoDocumento;
                parametros[1].Value = IdDocumento;
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarImagenes", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataSet Consultar(string CNet, int IdImagen)
        {

            try
            {
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("@IdImagen", SqlDbType.Int);
                parametros[0].Value = IdImagen;
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarImagen", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataSet ConsultFilesDontLoad(string CNet)
        {
            try
            {
                // Uses the SqlHelper overload without a parameter array, since this procedure
                // takes no inputs.
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultFilesDontLoad");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataSet UpdateDocument(string CNet, int IdImagen, string FileName, byte[] Archivo)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[3];
                // The value-based constructor infers SQL types from the CLR values: int maps to
                // Int, string to NVarChar and byte[] to VarBinary.
                parametros[0] = new SqlParameter("@IdImagen", IdImagen);
                parametros[1] = new SqlParameter("@FileName", FileName);
                parametros[2] = new SqlParameter("@Archivo", Archivo);
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_UpdateDocument", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
