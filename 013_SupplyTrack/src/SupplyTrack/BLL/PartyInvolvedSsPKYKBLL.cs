using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Clase de BLL para la tabla de PartyInvolvedSsPKYK
    /// </summary>
    public class PartyInvolvedSsPKYKBLL : GenericBLL<PartyInvolvedSsPKYK, PartyInvolvedSsPKYKDAL, int, PartyInvolvedSsPKYK>
    {
        public PartyInvolvedSsPKYKBLL(LoginInfo li) : base(li) { }

        /// <summary>
        /// Metodo que manda a llamar al metodo de la Clase DAL 
        /// </summary>
        /// <param name="Finder">parámetros de busqueda</param>
        /// <returns>Lista de todas las parte involucradas</returns>
        public IList<PartyInvolvedSsPKYK> SelectPartyInvolvedProcess(PartyInvolvedSsPKYK Finder)
        {
            PartyInvolvedSsPKYKDAL Dal = new PartyInvolvedSsPKYKDAL();
            Dal.Map = mapper;     
            try
            {
                return Dal.SelectPartyInvolvedProcess(Finder);
            }
            catch (Exception ex) { throw new Exception("Error-Tier:DAL; Class: PartyInvolvedSsPKYKProcess; Method: Select; Error " + ex.Message); }

        }

        /// <summary>
        /// Metodo que manda a llamar al metodo de la Clase DAL 
        /// </summary>
        /// <param name="Finder">parámetros de busqueda</param>
        /// <returns>Lista de las parte involucradas del Usuario</returns>
        public IList<PartyInvolvedSsPKYK> SelectLoginPartyInvolvedProcess(PartyInvolvedSsPKYK Finder)
        {
            PartyInvolvedSsPKYKDAL Dal = new PartyInvolvedSsPKYKDAL();
            Dal.Map = mapper;
            try
            {
                return Dal.SelectLoginPartyInvolvedProcess(Finder);
            }
            catch (Exception ex) { throw new Exception("Error-Tier:DAL; Class: PartyInvolvedSsPKYKProcess; Method: Select; Error " + ex.Message); }

        }
        /// <summary>
        /// Metodo que manda a llamar al metodo de la clase Dal
        /// </summary>
        /// <param name="Param">Objeto</param>
        public void InsertPartyInvolvedProcess(PartyInvolvedSsPKYK Param)
        {
            PartyInvolvedSsPKYKDAL Dal = new PartyInvolvedSsPKYKDAL();
            Dal.Map = mapper;

            try
            {
                mapper.BeginTransaction(); 

                Dal.InsertPartyInvolvedProcess(Param);

                mapper.CommitTransaction();
            }
            catch (Exception error)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw error;
            }
        }

        /// <summary>
        /// Metodo que manda a llamar al metodo de la clase Dal
        /// </summary>
        /// <param name="Param">Objeto</param>
        /// <param name="idProcess">Id del Caso</param>
        public void UpdatePartyInvolvedProcess(IList<PartyInvolvedSsPKYK> Param, int idProcess)
        { 
            PartyInvolvedSsPKYK filter = new PartyInvolvedSsPKYK();
            IList<PartyInvolvedSsPKYK> lst = new List<PartyInvolvedSsPKYK>();
            filter.IDCaseProcess = idProcess;
            lst = SelectLoginPartyInvolvedProcess(filter);
            if (lst == null)
            {
                foreach (PartyInvolvedSsPKYK partyInvolved in Param)
                {
                    partyInvolved.IDCaseProcess = idProcess;
                    InsertPartyInvolvedProcess(partyInvolved);
                }
            }
            else
            {
                foreach (PartyInvolvedSsPKYK partyInvolved in Param)
                {
                    if (!lst.Contains(partyInvolved))
                    {
                        partyInvolved.IDCaseProcess = idProcess;
                        InsertPartyInvolvedProcess(partyInvolved);
                    }
                }
                foreach (PartyInvolvedSsPKYK partyInvolved in lst)
                {
                    if (!Param.Contains(partyInvolved))
                    {
                        partyInvolved.IDCaseProcess = idProcess;
                        DeletePartyInvolvedProcess(partyInvolved);
                    }
                }
            }
        }

        /// <summary>
        /// Metodo que manda a llamar al metodo de la clase Dal
        /// </summary>
        /// <param name="Param">Objeto</param>
        public void DeletePartyInvolvedProcess(PartyInvolvedSsPKYK Param)
        {
            PartyInvolvedSsPKYKDAL Dal = new PartyInvolvedSsPKYKDAL();
            Dal.Map = mapper;

            try
            {
                mapper.BeginTransaction();

                Dal.DeletePartyInvolvedProcess(Param);

                mapper.CommitTransaction();
            }
            catch (Exception error)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw error;
            }
        }

        /// <summary>
        /// Metodo que manda a llamar al metodo de la clase Dal
        /// </summary>
        /// <param name="Param">Obj</param>
        public void DeleteAllPartyInvolvedProcess(PartyInvolvedSsPKYK Param)
        {
            PartyInvolvedSsPKYKDAL Dal = new PartyInvolvedSsPKYKDAL();
            Dal.Map = mapper;

            try
            {
                mapper.BeginTransaction();

                Dal.DeleteAllPartyInvolvedProcess(Param);

                mapper.CommitTransaction();
            }
            catch (Exception error)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw error;
            }
        }

        /// <summary>
        /// Selecciona las Parte Involucradas de solución del grid
        /// </summary>
        /// <param name="Finder">parámetros de busqueda</param>
        /// <returns>list</returns>
        public IList<PartyInvolvedSsPKYK> SelectPartyInvolvedSolution(PartyInvolvedSsPKYK Finder)
        {
            PartyInvolvedSsPKYKDAL Dal = new PartyInvolvedSsPKYKDAL();
            Dal.Map = mapper;
            try
            {
                return Dal.SelectPartyInvolvedSolution(Finder);
            }
            catch (Exception ex) { throw new Exception("Error-Tier:DAL; Class: PartyInvolvedSsPKYKSolution; Method: Select; Error " + ex.Message); }

        }
        /// <summary>
        /// Selecciona las parte involucradas de solucion del Usuario
        /// </summary>
        /// <param name="Finder">Obj</param>
        /// <returns>List</returns>
        public IList<PartyInvolvedSsPKYK> SelectLoginPartyInvolvedSolution(PartyInvolvedSsPKYK Finder)
        {
            PartyInvolvedSsPKYKDAL Dal = new PartyInvolvedSsPKYKDAL();
            Dal.Map = mapper;
            try
            {
                return Dal.SelectLoginPartyInvolvedSolution(Finder);
            }
            catch (Exception ex) { throw new Exception("Error-Tier:DAL; Class: PartyInvolvedSsPKYKSolution; Method: Select; Error " + ex.Message); }

        }
        /// <summary>
        /// Guarda la parte involucrada
        /// </summary>
        /// <param name="Param">obj</param>
        public void InsertPartyInvolvedSolution(PartyInvolvedSsPKYK Param)
        {
            PartyInvolvedSsPKYKDAL Dal = new PartyInvolvedSsPKYKDAL();
            Dal.Map = mapper;

            try
            {
                Dal.InsertPartyInvolvedSolution(Param);
            }
            catch (Exception error)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw error;
            }
        }

        /// <summary>
        /// Metodo para actualizar la parte involucrada
        /// </summary>
        /// <param name="Param">object</param>
        /// <param name="IdSolution">id de la solucion</param>
        public void UpdatePartyInvolvedSolution(IList<PartyInvolvedSsPKYK> Param, int IdSolution)
        {
             PartyInvolvedSsPKYK filter = new PartyInvolvedSsPKYK();
             IList<PartyInvolvedSsPKYK> lst =  new List<PartyInvolvedSsPKYK>();
            filter.IDCaseSolution = IdSolution;
            lst = SelectLoginPartyInvolvedSolution(filter);
            if (lst == null)
            {
                foreach (PartyInvolvedSsPKYK partyInvolved in Param)
                {
                    partyInvolved.IDCaseSolution = IdSolution;
                    InsertPartyInvolvedSolution(partyInvolved);
                }
            }
            else
            {
                foreach (PartyInvolvedSsPKYK partyInvolved in Param)
                {
                    if (!lst.Contains(partyInvolved))
                    {
                        partyInvolved.IDCaseSolution = IdSolution;
                        InsertPartyInvolvedSolution(partyInvolved);
                    }
                }
                foreach (PartyInvolvedSsPKYK partyInvolved in lst)
                {
                    if (!Param.Contains(partyInvolved))
                    {
                        partyInvolved.IDCaseSolution = IdSolution;
                        DeletePartyInvolvedSolution(partyInvolved);
                    }
                }
            }
          
        }
        /// <summary>
        /// Metodo para eliminar una parte involucrada
        /// </summary>
        /// <param name="Param">Object</param>
        public void DeletePartyInvolvedSolution(PartyInvolvedSsPKYK Param)
        {
            PartyInvolvedSsPKYKDAL Dal = new PartyInvolvedSsPKYKDAL();
            Dal.Map = mapper;

            try
            {
                mapper.BeginTransaction();

                Dal.DeletePartyInvolvedSolution(Param);

                mapper.CommitTransaction();
            }
            catch (Exception error)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw error;
            }
        }

        /// <summary>
        /// Metodo para eliminar todas las partes involucradas de la solucion
        /// </summary>
        /// <param name="Param">object</param>
        public void DeleteAllPartyInvolvedSolution(PartyInvolvedSsPKYK Param)
        {
            PartyInvolvedSsPKYKDAL Dal = new PartyInvolvedSsPKYKDAL();
            Dal.Map = mapper;

            try
            {
                Dal.DeleteAllPartyInvolvedSolution(Param);
                
            }
            catch (Exception error)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw error;
            }
        }

        /// <summary>
        /// Selecciona las partes involucradas de la solucion y el proceso
        /// </summary>
        /// <param name="Finder">Obj</param>
        /// <returns>list</returns>
        public IList<PartyInvolvedSsPKYK> SelectPartyInvolvedAllByIdCase(PartyInvolvedSsPKYK Finder)
        {
            PartyInvolvedSsPKYKDAL Dal = new PartyInvolvedSsPKYKDAL();
            Dal.Map = mapper;
            try
            {
                return Dal.SelectPartyInvolvedAllByIdCase(Finder);
            }
            catch (Exception ex) { throw new Exception("Error-Tier:DAL; Class: PartyInvolvedSsPKYKSolution; Method: Select; Error " + ex.Message); }

        }
    }
}
