/*
 * Business-logic layer for Causa records: most methods build a CausaDAL, give it the inherited
 * mapper, pass a finder and return the DAL result. Localized text is kept in language rows keyed
 * by culture, so lookups fill in the login culture and saves write the base row and the language
 * row together. The document-based queries first resolve a document type id through
 * DocumentTypeBLL and then query causes by that id and the login culture.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class CausaBLL : GenericBLL<Causa, CausaDAL, int, Causa>
    {
        public CausaBLL(LoginInfo li)
            : base(li)
        {
        }

        /// <summary>
        /// Takes no criteria and returns whatever SelectCausaAll yields.
        /// </summary>
        public IList<Causa> GetAllCauses()
        {
            CausaDAL causaDal = new CausaDAL { Map = mapper };
            return causaDal.SelectCausaAll();
        }

        public IList<Causa> GetAllCausasLng(Causa finder)
        {
            CausaDAL causaDal = new CausaDAL { Map = mapper };
            return causaDal.SelectAllCausasLng(finder);
        }

        /// <summary>
        /// Returns the first localized row, or null when the DAL returns none. Only an exactly
        /// empty Culture is replaced by the login culture; a null Culture reaches the DAL
        /// unchanged.
        /// </summary>
        public Causa SelectCausaLng(Causa finder)
        {
            var causaDal = new CausaDAL();
            causaDal.Map = mapper;

            if (finder.Culture == string.Empty)
                finder.Culture = li.Culture;
            IList<Causa> results = causaDal.SelectCausaLng(finder);

            if (results.Count > 0)
                return results[0];
            else
                return null;
        }

        /// <summary>
        /// On a DAL failure, any open mapper transaction is rolled back before the exception is
        /// rethrown.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual Causa SelectCausaByName(Causa finder)
        {
            CausaDAL dal = new CausaDAL { Map = mapper };
            Causa causa = null;

            try
            {
                causa = dal.SelectCausaByName(finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            return causa;
        }

        public IList<Causa> GetAllCausasFactorLng(Causa finder)
        {
            CausaDAL causaDal = new CausaDAL { Map = mapper };
            return causaDal.SelectAllCausasFactorLng(finder);
        }

        /// <summary>
        /// Saves a cause and its language row for causa.Culture. With IdCausa above 0, e.g. 12, the
        /// base row is updated and the language row for 12 and that culture is looked up. If one is
        /// found, its IdCausaLng is copied onto causa so UpdateCausaLng targets it; otherwise a
        /// language row is inserted. With IdCausa 0 or less, the base row is inserted first and the
        /// new id is copied into causa so InsertCausaLng links to it.
        /// </summary>
        public int InsertCausa(Causa causa)
        {
            int newId = -1;

            CausaDAL causaDAL = new CausaDAL();

            if (causa.IdCausa > 0)
            {
                causaDAL.Update(causa);
                newId = causa.IdCausa;

                Causa causaLngFinder = new Causa
                {
                    IdCausa = newId,
                    Culture = causa.Culture
                };
                var result = causaDAL.SelectCausaLngByCulture(causaLngFinder);
                if (result != null)
                {
                    causa.IdCausaLng = result.IdCausaLng;
                    causaDAL.UpdateCausaLng(causa);
                }
                else
                {
                    causaDAL.InsertCausaLng(causa);
                }
            }
            else
            {
                newId = causaDAL.Insert(causa);
                causa.IdCausa = newId;
                causaDAL.InsertCausaLng(causa);
            }
            return newId;
        }

        public IList<Causa> SelectCausaCatalogue(Causa finder)
        {
            CausaDAL causaDal = new CausaDAL { Map = mapper };
            return causaDal.SelectCausaCatalogue(finder);
        }

        public Causa SelectDefaultCause(Causa finder)
        {
            CausaDAL causaDal = new CausaDAL { Map = mapper };
            return causaDal.SelectDefaultCause(finder);
        }

        /// <summary>
        /// Resolves the enum to a document type by matching its name as Code, the login culture and
        /// Active. The first match's id is used, or 0 when nothing matches. DAL errors are rethrown
        /// as SupplyTrackValidationException with the original message and that exception's inner
        /// exception.
        /// </summary>
        public IList<Causa> SelectCausesByDocument(Brimelor.Shared.Enums.DocumentGeneralType DocumentType)
        {


            DocumentTypeBLL dt = new DocumentTypeBLL(li);
            MLDDocumentType finder = new MLDDocumentType();
            IList<MLDDocumentType> result = new List<MLDDocumentType>();

            finder.Code = DocumentType.ToString();
            finder.Culture = li.Culture;
            finder.Active = true;
            result = dt.Select(finder);

            int idDocumentType = 0;
            if (result.Count > 0)
            {
                idDocumentType = result[0].IdDocumentType;
            }


            var causaDal = new CausaDAL();
            Causa _findCausa = new Causa();

            _findCausa.IdDocumentType = idDocumentType;
            _findCausa.CultureCausa = li.Culture;

            try
            {
                return causaDal.SelectCausesByDocument(_findCausa);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackValidationException(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Uses the same document type lookup, falling back to id 0, then asks the DAL for the
        /// default cause of that type in the login culture.
        /// </summary>
        public Causa SelectDefaultCauseByDocument(Brimelor.Shared.Enums.DocumentGeneralType DocumentType)
        {

            DocumentTypeBLL dt = new DocumentTypeBLL(li);
            MLDDocumentType finder = new MLDDocumentType();
            IList<MLDDocumentType> result = new List<MLDDocumentType>();

            finder.Code = DocumentType.ToString();
            finder.Culture = li.Culture;
            finder.Active = true;
            result = dt.Select(finder);


            int idDocumentType = 0;
            if (result.Count > 0)
            {

                idDocumentType = result[0].IdDocumentType;
            }


            var causaDal = new CausaDAL();
            Causa _findCausa = new Causa();

            _findCausa.IdDocumentType = idDocumentType;
            _findCausa.CultureCausa = li.Culture;
            causaDal.Map = mapper;
            return causaDal.SelectDefaultCauseByDocument(_findCausa);
        }

    }
}
