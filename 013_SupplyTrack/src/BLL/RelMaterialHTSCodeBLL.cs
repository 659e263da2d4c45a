/*
 * Keeps dated links between a part and its tariff classification codes. A link is opened by
 * inserting a row with a start date, and it is closed by stamping an end date through
 * UpdateDateEnd. Before adding, each code text is resolved to a classification id for a country.
 * Removal first finds the stored link for a part and classification id, then ends it. Every call
 * creates its own data-access object, and several lookups give it this instance's mapper before
 * querying.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

#endregion
namespace SupplyTrack.BLL
{
///<summary>
///Generic class for  RelMaterialHTSCodeBLL object for database table ST_RelMaterialHTSCode
///</summary>
	public class RelMaterialHTSCodeBLL : GenericBLL<RelMaterialHTSCode, RelMaterialHTSCodeDAL, int, RelMaterialHTSCode>
	{
		public RelMaterialHTSCodeBLL(LoginInfo li):base(li)
		{
			
		}

        /// <summary>
        /// Builds a finder with only the part id set, so the data layer filters on part alone and
        /// leaves the other finder fields at their defaults.
        /// </summary>
        public IList<RelMaterialHTSCode> GetByPart(int p_idpart)
        {
            RelMaterialHTSCode relationFind = new RelMaterialHTSCode();
            RelMaterialHTSCodeDAL relationDAL = new RelMaterialHTSCodeDAL();
            relationDAL.Map = this.mapper;
            relationFind.IdPartModel = p_idpart;
            return relationDAL.Select(relationFind);
        }

        /// <summary>
        /// Delegates to the data layer's current-link query for the part; which links count as
        /// current is decided there.
        /// </summary>
        public IList<RelMaterialHTSCode> GetCurrentByPart(int p_idpart)
        {
            RelMaterialHTSCodeDAL relationDAL = new RelMaterialHTSCodeDAL();
            relationDAL.Map = this.mapper;
            return relationDAL.SelectCurrent(p_idpart);
        }


        /// <summary>
        /// For each code text, looks up the classification with that text in country IdPais and,
        /// when one is found, inserts a link from the part to the first match.
        /// </summary>
        public void AddNewHTSCodes(int p_idpart, IList<string> p_lstHTScodes,int IdPais)
        {
            HTScode hTScode = new HTScode();
            IList<HTScode> lstHTScode = new List<HTScode>();
            HTScodeDAL hTScodeDAL = new HTScodeDAL();
            ParteModelo parteModelo= new ParteModelo();
            ParteModeloDAL parteModeloDAL = new ParteModeloDAL();
            parteModelo = parteModeloDAL.Select(p_idpart);
         
            foreach (string HTScode in p_lstHTScodes)
            {
                RelMaterialHTSCode relation = new RelMaterialHTSCode();
                RelMaterialHTSCodeDAL relationDAL = new RelMaterialHTSCodeDAL();
                relation.IdPartModel = p_idpart;
                if (!String.IsNullOrEmpty(HTScode))
                {
                    // One HTScode finder is reused for every entry, with its text and country
                    // overwritten each time.
                    hTScode.Fraccion = HTScode;
                    hTScode.IdPais = IdPais;
                 
                    lstHTScode = hTScodeDAL.Select(hTScode);
                }
                if (lstHTScode.Count > 0)
                {
                    relation.IdFraccion = lstHTScode[0].IdFraccion;
                    // The start date is the server's local time when the row is written.
                    relation.DateIni = DateTime.Now;
                    // An empty or null login is stored as null rather than as an empty string.
                    relation.ChangedBy = !String.IsNullOrEmpty(li.Login)? li.Login:null;
                    relationDAL.Insert(relation);
                }

            }
        }

        /// <summary>
        /// Ends links in two passes. The loop stamps an end date on the link found for each entry.
        /// Then every link the current-link query returns for the part that still has no end date
        /// is closed as well.
        /// </summary>
        public void RemoveHTSCodes(int p_idpart, IList<string> p_lstHTScodes,int IdPais)
        {
            RelMaterialHTSCodeDAL relationDAL = new RelMaterialHTSCodeDAL();
            RelMaterialHTSCode relation = new RelMaterialHTSCode();
            HTScode hTScode = new HTScode();
            IList<HTScode> lstHTScode = new List<HTScode>();
            HTScodeDAL hTScodeDAL = new HTScodeDAL();
            ParteModelo parteModelo = new ParteModelo();
            ParteModeloDAL parteModeloDAL = new ParteModeloDAL();
            parteModelo = parteModeloDAL.Select(p_idpart);
           
            foreach (string HTScode in p_lstHTScodes)
            {
                relation = new RelMaterialHTSCode();
                relation.IdPartModel = p_idpart;
                // The classification searched here comes from the part record's own classification
                // and country, not from the loop's code text.
                hTScode.IdFraccion = parteModelo.IdFraccion;
                hTScode.IdPais = parteModelo.IdPais;
                
                lstHTScode = hTScodeDAL.Select(hTScode);
                if (lstHTScode.Count > 0)
                {
                    relation.IdFraccion = lstHTScode[0].IdFraccion;
                    // Replaces relation with the stored link, or with null when no link exists for
                    // that part and classification.
                    relation = SelectRelMaterialHTSCodeByPMFraccion(relation);
                    if (relation != null)
                    {
                        relation.DateEnd = DateTime.Now;
                        relationDAL.UpdateDateEnd(relation);
                    }
                }
                
            }
            IList<RelMaterialHTSCode> lstRelations = new List<RelMaterialHTSCode>();
            relation = new RelMaterialHTSCode();
            relation.IdPartModel = p_idpart;
            lstRelations = relationDAL.SelectCurrent(p_idpart);
            foreach (RelMaterialHTSCode rel in lstRelations)
            {
                // Links that already carry an end date are skipped, so their earlier end date is
                // kept.
                if (!rel.DateEnd.HasValue)
                {
                    rel.DateEnd = DateTime.Now;
                    relationDAL.UpdateDateEnd(rel);
                }
            }
        }

        /// <summary>
        /// Looks up the stored link for the part and classification set on Param; callers treat a
        /// null result as no link.
        /// </summary>
        public RelMaterialHTSCode SelectRelMaterialHTSCodeByPMFraccion(RelMaterialHTSCode Param)
        {
            RelMaterialHTSCodeDAL relationDAL = new RelMaterialHTSCodeDAL();
            relationDAL.Map = this.mapper;

            return relationDAL.SelectRelMaterialHTSCodeByPMFraccion(Param);

        }

        public IList<RelMaterialHTSCode> GetCurrentByPart(int p_idpart, int idpais)
        {
            RelMaterialHTSCodeDAL relationDAL = new RelMaterialHTSCodeDAL();
            relationDAL.Map = this.mapper;
            return relationDAL.SelectCurrent(p_idpart, idpais);
        }

        /// <summary>
        /// Passes the part, country and culture straight to the data layer. Unlike the other
        /// lookups, this overload does not attach the mapper.
        /// </summary>
        public IList<RelMaterialHTSCode> GetByPart(int p_idpart, int idpais, string culture)
        {
            RelMaterialHTSCode relationFind = new RelMaterialHTSCode();
            RelMaterialHTSCodeDAL relationDAL = new RelMaterialHTSCodeDAL();
            return relationDAL.GetByPartCountry(p_idpart, idpais, culture);
        }
        /// <summary>
        /// Ends the single link identified by part and classification id. IdPais is not used in the
        /// lookup, and nothing happens when no link is found.
        /// </summary>
        public void RemoveHTSCodeV2(int IdMaterial, int IdFraccionToDelete, int IdPais)
        {
            RelMaterialHTSCodeDAL relationDAL = new RelMaterialHTSCodeDAL();
            RelMaterialHTSCode relation = new RelMaterialHTSCode();
            relation.IdPartModel = IdMaterial;
            relation.IdFraccion = IdFraccionToDelete;

            relation = SelectRelMaterialHTSCodeByPMFraccion(relation);
            if (relation != null)
            {
                relation.DateEnd = DateTime.Now;
                relationDAL.UpdateDateEnd(relation);
            }
        }


	}
}
