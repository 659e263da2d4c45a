/*
 * Forwards business-layer requests about identifiers attached to pedimentos and partidas to
 * IdentificadoresXPedimentoDAL and hands back whatever it returns. Every public method builds its
 * own new DAL instance, passes its arguments straight through and adds no checks, filtering or
 * conversion of its own. Apart from the login info and mapper held by the generic base class, the
 * methods share no state, so they need no particular call order. Reads return lists, single
 * records, strings, flags or a nullable id exactly as the DAL produced them.
 */
using Brimelor.Data.BLL;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
namespace SupplyTrack.BLL
{
    /// <summary>
    /// Binds the generic base to IdentificadoresPedimento as both entity type arguments,
    /// IdentificadoresXPedimentoDAL as its data-access type and int as the remaining argument, so
    /// any inherited operations work on that same record type.
    /// </summary>
    public class IdentificadoresXPedimentoBLL : GenericBLL<SupplyTrack.Objects.IdentificadoresPedimento, SupplyTrack.DAL.IdentificadoresXPedimentoDAL, int, SupplyTrack.Objects.IdentificadoresPedimento>
    {
        /// <summary>
        /// Gives the login info to the base constructor and keeps nothing else; any user context a
        /// call needs comes from the base class.
        /// </summary>
        public IdentificadoresXPedimentoBLL(SupplyTrack.Objects.LoginInfo li)
            : base(li)
        {
        }

        public void InsertIdentificadoresXPedimento(IdentificadoresPedimento param)
        {
            // This is the only method that sets the DAL's Map to the base class's mapper; every
            // other method leaves Map at whatever the DAL sets by default.
            IdentificadoresXPedimentoDAL dal = new IdentificadoresXPedimentoDAL { Map = mapper };
            dal.InsertIdentificadoresXPedimento(param);
        }

        public IList<IdentificadoresPedimento> SelectAllIdentificadores(int IdIdentificador)
        {
            IdentificadoresXPedimentoDAL dal = new IdentificadoresXPedimentoDAL();
            // The list comes back exactly as the DAL built it, and the identifier id is passed on
            // unchanged as its filter.
            return dal.SelectAllIdentificadores(IdIdentificador);
        }

        public IdentificadoresPedimento SelectIdentificadoresXPedimentoById(int IdIdentificadoresXPedimento)
        {
            IdentificadoresXPedimentoDAL dal = new IdentificadoresXPedimentoDAL();
            return dal.SelectIdentificadoresXPedimentoById(IdIdentificadoresXPedimento);
        }

        public IList<IdentificadoresPedimento> ValidateIXPExist(IdentificadoresPedimento param)
        {
            IdentificadoresXPedimentoDAL dal = new IdentificadoresXPedimentoDAL();
            // Returns the matching records instead of a flag, so the caller decides from the list
            // contents whether the combination in param already exists.
            return dal.ValidateIXPExist(param);
        }

        public IdentificadoresPedimento SelectIdentificadoresXPedimentoByIdPedimentoByIdentificadorAF(int IdPedimento)
        {
            IdentificadoresXPedimentoDAL dal = new IdentificadoresXPedimentoDAL();
            return dal.SelectIdentificadoresXPedimentoByIdPedimentoByIdentificadorAF(IdPedimento);
        }
        public IdentificadoresPedimento SelectIdentificadoresXIdentificador(string identificador)
        {
            IdentificadoresXPedimentoDAL dal = new IdentificadoresXPedimentoDAL();
            return dal.SelectIdentificadoresXIdentificador(identificador);
        }

        public string SelectComplementoXIdentificadorTLByIdPedimentoByPartida(int idPedimento, int idPartida)
        {
            IdentificadoresXPedimentoDAL dal = new IdentificadoresXPedimentoDAL();
            return dal.SelectComplementoXIdentificadorTLByIdPedimentoByPartida(idPedimento, idPartida);
        }

        public void DeleteComentariosIdentificadoresXPedimento(int IdIdentificadoresXPedimento)
        {
            SupplyTrack.DAL.IdentificadoresXPedimentoDAL dalidentificadores = new SupplyTrack.DAL.IdentificadoresXPedimentoDAL();
            // Deletes by the IdentificadoresXPedimento id through a fresh DAL instance and reports
            // no result to the caller.
            dalidentificadores.DeleteComentariosIdentificadoresXPedimento(IdIdentificadoresXPedimento);
        }
        public bool ConsultarIdentificadorTLXPedimento(int idPedimento)
        {
            IdentificadoresXPedimentoDAL dal = new IdentificadoresXPedimentoDAL();
            return dal.ConsultarIdentificadorTLXPedimento(idPedimento);
        }
        public bool ConsultarIdentificadorTLXPartida(int idPartida)
        {
            IdentificadoresXPedimentoDAL dal = new IdentificadoresXPedimentoDAL();
            return dal.ConsultarIdentificadorTLXPartida(idPartida);
        }
        public bool ConsultarIdentificadorTLXPedimentoXPartida(int idPedimento)
        {
            IdentificadoresXPedimentoDAL dal = new IdentificadoresXPedimentoDAL();
            // Despite the partida in its name, this check receives only the pedimento id, and that
            // id is all it passes to the DAL.
            return dal.ConsultarIdentificadorTLXPedimentoXPartida(idPedimento);
        }

        public IList<IdentificadoresPedimento> SelectListadeIdentificadoresXNumPedimento(string numPrepedimento)
        {
            IdentificadoresXPedimentoDAL dal = new IdentificadoresXPedimentoDAL();
            return dal.SelectListadeIdentificadoresXNumPedimento(numPrepedimento);
        }
        public IList<string> SelectListadeIdentificadoresXIdPedimento(int IdPrepedimento)
        {
            IdentificadoresXPedimentoDAL dal = new IdentificadoresXPedimentoDAL();
            return dal.SelectListadeIdentificadoresXIdPedimento(IdPrepedimento);
        }
        public int? SelectIdIdentificadorByClave(string Clave)
        {
            IdentificadoresXPedimentoDAL dal = new IdentificadoresXPedimentoDAL();
            // The result is nullable, so callers must be ready for a null from the DAL when it
            // reports no match for Clave.
            return dal.SelectIdIdentificadorByClave(Clave);
        }
        public void DeleteCRIdentifierByIdPrepedimento(int IdPrepedimento)
        {
            IdentificadoresXPedimentoDAL dal = new IdentificadoresXPedimentoDAL();
            // Hands the prepedimento id to the DAL's CR identifier delete; no existence check
            // happens here first.
            dal.DeleteCRIdentifierByIdPrepedimento(IdPrepedimento);
        }

        public void InsertaIdentificadorPO(SupplyTrack.Objects.IdentificadoresPedimento param)
        {
            IdentificadoresXPedimentoDAL dal = new IdentificadoresXPedimentoDAL();
            dal.InsertaIdentificadorPO(param);
        }

        public bool ConsultarIdentificadorPDXPedimento(int idPedimento)
        {
            IdentificadoresXPedimentoDAL dal = new IdentificadoresXPedimentoDAL();
            return dal.ConsultarIdentificadorPDXPedimento(idPedimento);
        }

        public bool ConsultarIdentificadorTLEMUXPartida(int idPartida)
        {
            IdentificadoresXPedimentoDAL dal = new IdentificadoresXPedimentoDAL();
            return dal.ConsultarIdentificadorTLEMUXPartida(idPartida);
        }

        public bool SelectIsEBIdentificadoresXPedimento(int IdIdentificadoresXPedimento)
        { 
            IdentificadoresXPedimentoDAL dalidentificadores = new IdentificadoresXPedimentoDAL();
            // Returns the DAL's EB flag for the given record id unchanged.
            return dalidentificadores.SelectIsEBIdentificadoresXPedimento(IdIdentificadoresXPedimento);
        }

        public void DeleteComentarioEBIdentificadoresXPedimento(SupplyTrack.Objects.IdentificadoresPedimento objIdentificadoresPedimento)
        {
            SupplyTrack.DAL.IdentificadoresXPedimentoDAL dalidentificadores = new SupplyTrack.DAL.IdentificadoresXPedimentoDAL();
            // Passes the whole record rather than an id, so the DAL decides which of its fields
            // select the EB comment to delete.
            dalidentificadores.DeleteComentarioEBIdentificadoresXPedimento(objIdentificadoresPedimento);
        }



    }
}
