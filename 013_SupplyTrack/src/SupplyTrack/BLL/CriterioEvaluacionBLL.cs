/*
 * Adds to the generic business layer a lookup that fetches an evaluation criterion together with
 * the evaluations made with it, passing the finder to CriterioEvaluacionDAL over the class's
 * shared mapper.
 */
using System;
using System.Web;
using System.Net.Mail;
using SupplyTrack.Objects;
using SupplyTrack.Translator;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Clase de BLL para la tabla de CriterioEvaluacion
    /// </summary>
    public class CriterioEvaluacionBLL : GenericBLL<CriterioEvaluacion, CriterioEvaluacionDAL, int, CriterioEvaluacionFinder>
    {
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public CriterioEvaluacionBLL(LoginInfo loginInfo)
            : base(loginInfo)
        {
        }

        /// <summary>
        /// Método para seleccionar los criterios de evaluación y las evaluaciones realizadas con el criterio.
        /// </summary>
        /// <returns>Objeto CriterioEvaluacion con la información</returns>
        public CriterioEvaluacion SelectCriterioEvaluacionCausa(CriterioEvaluacionFinder finder)
        {
            CriterioEvaluacionDAL dalCriterioEvaluacion = new CriterioEvaluacionDAL();
            CriterioEvaluacion ObjCriterioEvaluacion = new CriterioEvaluacion();
            dalCriterioEvaluacion.Map = mapper;
            try
            {
                // The inner catch turns any DAL failure into a plain Exception tagged with the DAL
                // location, which the outer catch then wraps into SupplyTrackUnhandledException
                // after rolling back an open session.
                try
                {
                    ObjCriterioEvaluacion = dalCriterioEvaluacion.SelectCriterioEvaluacionCausa(finder);
                }
                catch (Exception cdex)
                {
                    throw new Exception("Error - Tier:DAL; Location:CriterioEvaluacionBLL.cs; Class:CriterioEvaluacionDAL; Method:SelectCriterioEvaluacionCausa;\n" + cdex.Message);
                }
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            // The placeholder object created above is replaced by whatever the DAL returns, so a
            // null from the DAL comes back as null; no transaction is begun here, so a rollback
            // only affects a session the caller opened.
            return ObjCriterioEvaluacion;
        }
    }
}
