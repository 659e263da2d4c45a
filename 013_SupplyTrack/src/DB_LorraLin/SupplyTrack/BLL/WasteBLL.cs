/*
 * Manages waste records and their links to case solutions, creating a WasteDAL bound to this
 * object's mapper in most calls. InsertWaste generates an unused short code, inserts the waste,
 * then adds its English and Spanish language rows. CheckRelationWasteSolution and
 * CheckExistDisplayName add existence checks over the select helpers. Most methods replace DAL
 * failures with a plain Exception carrying a tier, class and method text plus the inner message.
 */
namespace SupplyTrack.BLL
{
    using System;
    using System.Collections.Generic;

    using SupplyTrack.BLL;
    using SupplyTrack.DAL;
    using SupplyTrack.Objects;
    using System.Web;
    // using SupplyTrack.Objects.Resources; // namespace declared nowhere
    using SupplyTrack.Exceptions;


    public class WasteBLL : GenericBLL<Waste, WasteDAL, int, Waste>
    {

        public WasteBLL(LoginInfo li)
            : base(li)
        { }
        /// <summary>
        /// Busqueda por constantes
        /// version: 27/01/2014
        /// </summary>
        /// <param name="Finder"></param>
        /// <returns></returns>
        public IList<Waste> SelecWaste(Waste Finder)
        {
            WasteDAL dal = new WasteDAL();
            dal.Map = mapper;
            try
            {
                return dal.SelectWaste(Finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: Waste; Method: Select; Error " + ex.Message);
            }

        }
        /// <summary>
        /// Busqueda for ObjectSW
        /// Version: 14/03/2014
        /// </summary>
        /// <param name="Finder"></param>
        /// <returns></returns>
        public IList<ObjectWS> SelectWasteWS(Waste Finder)
        {
            WasteDAL dal = new WasteDAL();
            IList<ObjectWS> lstActionWS = new List<ObjectWS>();
            dal.Map = mapper;
            try
            {

                lstActionWS = dal.SelectWasteWS(Finder);
                if (lstActionWS.Count > 0)
                {
                    return lstActionWS;
                }
                else
                {
                    // When the finder's own case solution yields nothing, the query is repeated
                    // with IDCaseSolution set to 0. This overwrites the caller's finder, which
                    // keeps 0 afterwards, and the second result is returned even if it is also
                    // empty.
                    Finder.IDCaseSolution = 0;
                    lstActionWS = dal.SelectWasteWS(Finder);
                    return lstActionWS;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: Waste; Method: Select; Error " + ex.Message);
            }
        }
        /// <summary>
        /// Insert Waste
        /// </summary>
        /// <param name="Param"></param>
        /// <returns></returns>
        public int InsertWaste(Waste Param)
        {
            WasteDAL DAL = new WasteDAL();
            Waste obj = new Waste();
            Random rnd = new Random();
            string Code;
            int Result, rando;
            bool ok = false;
            try
            {

                // Retries until SelectWasteByCode finds no waste with the candidate code: the
                // first character of DisplayName followed by a random number from 0 to 98. For
                // example, DisplayName Oil with 7 gives O7. There are only 99 codes per leading
                // character. An empty or null DisplayName makes the code step fail, and that
                // failure is reported through the wrapped exception below.
                do
                {
                    //Codigo aleatorio
                    rando = rnd.Next(0, 99);
                    Code = Param.DisplayName;
                    Code = Code.Substring(0, 1) + rando.ToString();
                    Param.Code = Code;
                    obj = SelectWasteByCode(Param);
                    if (obj == null) ok = true;

                } while (!ok);


                // New wastes are always stored as active.
                Param.Active = true;
                Result = DAL.InsertWaste(Param);
                // The new id is written back into Param because InsertWasteLng reuses the same
                // object to insert the language rows for it.
                Param.IDWaste = Result;

                // Failures in the language inserts propagate here and are wrapped like insert
                // failures.
                InsertWasteLng(Param);

                return Result;
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: Waste; Method: Insert; Error " + ex.Message);
            }
        }

        /// <summary>
        /// Busca por nombre
        /// </summary>
        /// <param name="Finder"></param>
        /// <returns></returns>
        public Waste SelectWasteByDisplayName(Waste Finder)
        {
            WasteDAL DAL = new WasteDAL();
            DAL.Map = mapper;
            try
            {
                // CheckExistDisplayName treats a null result here as no waste having that name.
                return DAL.SelectWasteByDisplayName(Finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: Waste; Method: Select; Error " + ex.Message);
            }
        }

        /// <summary>
        /// Busca por código
        /// </summary>
        /// <param name="Finder"></param>
        /// <returns></returns>
        public Waste SelectWasteByCode(Waste Finder)
        {
            WasteDAL DAL = new WasteDAL();
            DAL.Map = mapper;
            try
            {
                // InsertWaste treats a null result here as the code being free.
                return DAL.SelectWasteByCode(Finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: Waste; Method: Select; Error " + ex.Message);
            }
        }

        /// <summary>
        /// Selecciona el ID
        /// </summary>
        /// <param name="Param"></param>
        /// <returns></returns>
        public Waste SelectWasteRelationCaseSolution(Waste Param)
        {
            // Looks up the link between Param's IDCaseSolution and IDWaste;
            // CheckRelationWasteSolution treats a null result as no link.
            WasteDAL DAL = new WasteDAL();
            DAL.Map = mapper;
            try
            {
                return DAL.SelectWasteRelationCaseSolution(Param);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: Waste; Method: Select; Error " + ex.Message);
            }
        }

        /// <summary>
        /// Inserts the waste and case solution link only when the lookup finds none, so calling it
        /// again with an existing pair does nothing.
        /// </summary>
        public void CheckRelationWasteSolution(int idCaseSolution, int IdWaste)
        {
            Waste filter = new Waste();
            Waste filter2 = new Waste();
            filter.IDCaseSolution = idCaseSolution;
            filter.IDWaste = IdWaste;
            filter2 = SelectWasteRelationCaseSolution(filter);
            if (filter2 == null)
            {
                InsertRelationWasteSolution(filter);
            }
        }
        /// <summary>
        ///  Insert relación Waste y las soluciones
        /// </summary>
        /// <param name="Param"></param>
        public void InsertRelationWasteSolution(Waste Param)
        {
            WasteDAL DAL = new WasteDAL();
            DAL.Map = mapper;
            try
            {
                DAL.InsertRelationWasteSolution(Param);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: Waste; Method: Insert; Error " + ex.Message);
            }
        }
        /// <summary>
        /// Recibe el nombre y retorna el id si existe
        /// </summary>
        /// <param name="DisplayName"></param>
        /// <returns></returns>
        public int CheckExistDisplayName(string DisplayName)
        {
            // Returns the matching waste's id, or 0 when no waste has that display name, so
            // callers must read 0 as not found.
            Waste Param = new Waste();
            Param.DisplayName = DisplayName;
            Param = SelectWasteByDisplayName(Param);
            if (Param != null)
                return Param.IDWaste;
            else
                return 0;
        }

        /// <summary>
        ///  Insert Waste por idioma
        /// </summary>
        /// <param name="Param"></param>
        private void InsertWasteLng(Waste Param)
        {
            WasteDAL DAL = new WasteDAL();
            DAL.Map = mapper;
            try
            {
                // Inserts one row per culture, en-US then es-Mx, reusing Param; afterwards
                // Param.Culture is left as es-Mx.
                Param.Culture = "en-US";
                DAL.InsertWasteLng(Param);

                Param.Culture = "es-Mx";
                DAL.InsertWasteLng(Param);
            }
            catch (Exception ex)
            {
                // Rolls back the mapper's open transaction before rethrowing the original
                // exception to InsertWaste.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }
    }
}
