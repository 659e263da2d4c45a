/*
 * Catalog business logic for CatService records on top of GenericCatalogBLL. Reads load the
 * service through CatServiceDAL, and a single-id read also attaches its documents from
 * CatDocumentDAL on the same mapper. Insert and Update first look up the annex named by IdAnnex
 * and copy its AnnexType onto the entity before delegating to the base class, so a failed lookup
 * stops the write.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class CatServiceBLL : GenericCatalogBLL<CatService, CatServiceDAL, int, CatalogFinder>
    {
        public CatServiceBLL(LoginInfo info) : base(info) { }

        public override CatService Select(int id)
        {
            CatServiceDAL catServiceDAL = new CatServiceDAL();
            CatService catService = null;
            catServiceDAL.Map = mapper;

            CatDocumentDAL catDocumentDAL = new CatDocumentDAL();
            catDocumentDAL.Map = mapper;

            CatalogFinder catalogFinder = new CatalogFinder();

            catalogFinder.IdGeneric = id;
            catalogFinder.Culture = Culture;

            try
            {
                // The service is read first, then its Documents come from a CatalogFinder whose
                // IdGeneric is the same id. A failure in either call is wrapped in
                // SupplyTrackUnhandledException, SupplyTrackException included, after a rollback
                // when a session is open.
                catService = catServiceDAL.Select(id, Culture);
                catService.Documents = catDocumentDAL.Select(catalogFinder);
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return catService;
        }

        public override IList<CatService> Select(CatalogFinder catalogFinder)
        {
            CatServiceDAL catServiceDAL = new CatServiceDAL();
            catServiceDAL.Map = mapper;

            // Overwrites the caller's finder: IdCompany becomes this BLL's company, Activo becomes
            // true and Culture is replaced, so values the caller set for these never reach the
            // DAL.
            catalogFinder.IdCompany = this.idCompany;
            catalogFinder.Activo = true;
            catalogFinder.Culture = culture;

            IList<CatService> catService = null;

            try
            {
                catService = catServiceDAL.Select(catalogFinder);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackException e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrack.Exceptions.SupplyTrackUnhandledException(e, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return (catService);
        }

        public override int Insert(CatService gen)
        {
            gen.AnnexType = SelectCatAnexe(gen.IdAnnex).AnnexType;
            return base.Insert(gen);
        }

        public override void Update(CatService gen)
        {
            gen.AnnexType = SelectCatAnexe(gen.IdAnnex).AnnexType;
            base.Update(gen);
        }

        private SupplyTrack.Objects.CatAnnexe SelectCatAnexe(int idAnex)
        {
            SupplyTrack.DAL.CatAnnexeDAL catAnnexeDAL = new SupplyTrack.DAL.CatAnnexeDAL();
            SupplyTrack.Objects.CatalogFinder catalogFinder = new SupplyTrack.Objects.CatalogFinder();
            catalogFinder.IdCatalog = idAnex;
            catalogFinder.Culture = culture;
            try
            {
                // Takes the first matching annex. An empty result throws at [0] and, like any DAL
                // error, is rethrown as a plain Exception whose message is the location text
                // followed by the original message.
                return catAnnexeDAL.Select(catalogFinder)[0];
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:CatServiceBLL.cs; Class:CatAnexxeDAL; Method:Select;\n" + e.Message);
            }
        }
    }
}
