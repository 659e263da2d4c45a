/*
 * Business-layer base for catalogs that wraps each data-layer call in a transaction on the shared
 * mapper and turns unexpected errors into SupplyTrackUnhandledException. Select reads one record
 * in the caller's culture. For a fixed set of catalog type names, Insert writes the record and
 * then one translation per configured language, and Update rewrites the record and its translation
 * for the current culture. Any other type goes to the GenericBLL implementation. Unexpected errors
 * read HttpContext.Current, so these methods expect to run inside a web request.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Web;
using System.Data.SqlClient;
namespace SupplyTrack.BLL
{
    /// <summary>
    /// Obj must be a Catalog, and DAL must be a GenericCatalogDAL with a parameterless constructor,
    /// because each method builds its own DAL instance.
    /// </summary>
    public class GenericCatalogBLL<Obj, DAL, Tipo, Param> : GenericBLL<Obj, DAL, Tipo, Param> where Obj : SupplyTrack.Objects.Catalog where DAL : SupplyTrack.DAL.GenericCatalogDAL<Obj, Tipo, Param>, new()
    {

        public GenericCatalogBLL(LoginInfo info)
            : base(info)
        {
        }

        #region Métodos Básicos CRUD

        /// <summary>
        ///  Selecciona un registro por su id
        /// </summary>
        /// <param name="id">id Tipo</param>
        /// <returns>Obj Objeto</returns>
        public override Obj Select(Tipo id)
        {
            DAL d = new DAL();
            // The DAL uses the shared mapper, so its calls join the transaction that the mapper
            // opens.
            d.Map = mapper;
            Obj obj = null;

            try
            {
                mapper.BeginTransaction();
                obj = d.Select(id, Culture);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException se)
            {
                // Rolls back only when a session is open, since the failure may have come before
                // BeginTransaction took effect.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw se;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Wraps the error with the connection, login and request URL; this needs a current
                // HTTP request.
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return obj;
        }
        /// <summary>
        ///  Inserta un registro
        /// </summary>
        /// <param name="gen">Objeto</param>
        /// <returns></returns>
        public override Tipo Insert(Obj gen)
        {
            // The culture is set before the type check, so records sent on to base.Insert carry it
            // too.
            gen.Culture = culture;
            // Matches the exact runtime type name, so a subclass with a different name falls
            // through to base.Insert.
            if (gen.GetType().Name == "CatBank" || gen.GetType().Name == "CatCurrency" || gen.GetType().Name == "CatIncoterm" || gen.GetType().Name == "CatMeasureUnit" || gen.GetType().Name == "CatObservation" || gen.GetType().Name == "CatPaymentCondition" || gen.GetType().Name == "CatAnnexe" || gen.GetType().Name == "Parte" || gen.GetType().Name == "Modelo" || gen.GetType().Name == "CatTransport" || gen.GetType().Name=="CatStatusWMS" || gen.GetType().Name=="CatCostCenter")
            {

                DAL d = new DAL();
                d.Map = mapper;
                Tipo ret = default(Tipo);
                Translation trans = new Translation();

                try
                {
                    mapper.BeginTransaction();
                    object culture_original = gen.Culture;
                    ret = d.Insert(gen);
                    if (ret == null)
                        ret = (Tipo)culture_original;


                    CatLanguageDAL dLang = new CatLanguageDAL();
                    // An empty CatalogFinder loads every language, and each one gets a translation
                    // row.
                    IList<CatLanguage> cats = dLang.Select(new CatalogFinder());
                    // One Translation object is reused, and every field is overwritten before each
                    // InsertTranslation.
                    for (int i = 0; i < cats.Count; i++)
                    {
                        trans.IdCatalog = ret;
                        trans.Culture = (string)cats[i].IdCatalog;
                        // A language other than the record's culture gets " - NT" appended: a
                        // record "Banco" in culture "es", with languages es and en, gives "Banco"
                        // for es and "Banco - NT" for en.
                        trans.Description = (gen.Description.Trim()) + ((string)culture_original != (string)cats[i].IdCatalog ? " - NT" : "");
                        trans.Name = (gen.Name.Trim()) + ((gen.Culture != (string)cats[i].IdCatalog) ? " - NT" : "");
                        d.InsertTranslation(trans);
                    }

                    mapper.CommitTransaction();
                }
                catch (SupplyTrackException)
                {
                    if (mapper.IsSessionStarted)
                        mapper.RollBackTransaction();
                    throw;
                }
                catch (SqlException e)
                {
                    if (mapper.IsSessionStarted)
                        mapper.RollBackTransaction();

                    // SQL Server error 2627 is a unique-key violation, reported as a
                    // DuplicatedRecord validation error. Other SQL errors are rethrown after the
                    // rollback.
                    if (e.Number == 2627)
                        throw new SupplyTrackValidationException("DuplicatedRecord");
                    else
                        throw e;
                }
                catch (Exception e)
                {
                    if (mapper.IsSessionStarted)
                        mapper.RollBackTransaction();
                    throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
                }

                return ret;
            }
            else
                return base.Insert(gen);
        }

        /// <summary>
        ///  Actualiza
        /// </summary>
        /// <param name="gen">Objeto</param>
        public override void Update(Obj gen)
        {
            // Only these two types take the BLL culture; the others keep the culture they arrived
            // with, which picks the translation row to update.
            if (gen.GetType().Name == "PackageTypeTemplate" || gen.GetType().Name == "CatBank")
                gen.Culture = culture;
            
            // This list leaves out CatTransport and CatCostCenter, which Insert handles here, so
            // those types update through base.Update.
            if(gen.GetType().Name == "CatBank" || gen.GetType().Name=="CatCurrency" || gen.GetType().Name=="CatIncoterm" || gen.GetType().Name == "CatMeasureUnit" || gen.GetType().Name=="CatObservation" || gen.GetType().Name=="CatPaymentCondition"
                 || gen.GetType().Name=="CatAnnexe" || gen.GetType().Name=="Parte" || gen.GetType().Name=="Modelo" || gen.GetType().Name=="CatStatusWMS")
            {
                DAL d = new DAL();
                d.Map = mapper;
                Translation trans = new Translation();
                try
                {
                    mapper.BeginTransaction();
                    d.Update(gen);
                    mapper.CommitTransaction();

                    trans.IdCatalog = gen.IdCatalog;
                    trans.Culture = gen.Culture;
                    trans.Description = gen.Description.Trim();
                    trans.Name = gen.Name.Trim();

                    // The translation runs in a second transaction after the record's has
                    // committed, so a failure here rolls back only the translation.
                    mapper.BeginTransaction();
                    d.UpdateTranslation(trans);
                    mapper.CommitTransaction();
                }
                catch (SupplyTrackException)
                {
                    if (mapper.IsSessionStarted)
                        mapper.RollBackTransaction();
                    throw;
                }
                catch (Exception e)
                {
                    if (mapper.IsSessionStarted)
                        mapper.RollBackTransaction();
                    throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
                }
            }
            else
                base.Update(gen);
        }          
        #endregion
    }
}
