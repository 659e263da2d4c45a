/*
 * Adds two company-scoped queries on destruction records to the generic business layer. One checks
 * whether a folio exists, using the inherited Select; the other lists folios inside this object's
 * mapper session.
 */
namespace SupplyTrack.BLL
{
    using SupplyTrack.DAL;
    using SupplyTrack.Objects;
    using System;
    using System.Collections.Generic;
    
    public class DestructionBLL : GenericBLL<Destruction, DestructionDAL, int, Destruction>
    {
        /// <summary>
        /// Contructor of the class
        /// </summary>
        /// <param name="li"></param>
        public DestructionBLL(LoginInfo li)
            : base(li)
        {
        }

        /// <summary>
        /// Validate if folio exists in destructions
        /// </summary>
        /// <param name="Folio"></param>
        /// <returns></returns>
        public bool ExistsFolioByCompany(string Folio, int IdCompany)
        {
            Destruction filter = new Destruction();
            filter.Folio = Folio;
            filter.IdCompany = IdCompany;
            // The inherited Select filters on Folio and IdCompany, and any returned row,
            // duplicates included, yields true.
            IList<Destruction> list = Select(filter);
            if (list.Count == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Selects the destruction folios of the current company
        /// </summary>
        /// <returns></returns>
        public IList<ObjectWS> SelectDestructionFolio()
        {
            DestructionDAL internalContext = new DestructionDAL();
            // Sharing the mapper runs the query in this business object's session, which is what
            // the rollback below acts on.
            internalContext.Map = this.mapper;
            Destruction objFilter = new Destruction();
			objFilter.IdCompany = li.IdCompany;
            try
            {
                return internalContext.SelectDestructionFolio(objFilter);
            }
            catch (Exception ex)
            {
                // An open transaction on the shared session is rolled back before the exception is
                // rethrown to the caller.
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();

                throw ex;
            }
        }

    }
}
