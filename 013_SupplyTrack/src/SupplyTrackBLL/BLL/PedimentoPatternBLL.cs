/*
 * Picks and applies numbering patterns for pedimentos. SearchPatternFor finds the active pattern
 * for an object type, patente and customs office, falling back to a pattern without a customs
 * office. The Next methods take a pattern and resolve the patente number, plus the customs code
 * when one is set. They then load the matching pedimentos, parse each existing number or reference
 * with the pattern, and generate the value after the highest one. The remaining methods delegate
 * to the data layer, and some of them log errors and return an empty list instead of throwing.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class PedimentoNumberPatternBLL : GenericBLL<PedimentoNumberPattern, PedimentoNumberPatternDAL, int, PedimentoNumberPattern>
    {
        private PedimentoNumberPatternDAL objPedimentoNumberPatternDAL = new PedimentoNumberPatternDAL();

        public PedimentoNumberPatternBLL(LoginInfo li)
            : base(li)
        {
        }

        /// <summary>
        /// Tries an exact match on all three keys first. If nothing matches, it searches again with
        /// IdCustoms -1 and returns a result if any of them has no customs id. Otherwise it returns
        /// null.
        /// </summary>
        public PedimentoNumberPattern SearchPatternFor(PedimentoObjectType PedimentoType, int idPatente, int idAduana)
        {
            bool flag = false;
            IList<PedimentoNumberPattern> lstPatterns = this.Select(new PedimentoNumberPattern()
            {
                IdPatente = idPatente,
                IdCustoms = idAduana,
                PedimentoObjectType = PedimentoType,
                Active = true
            });

            if (lstPatterns.Count > 0)
            {
                // When several patterns match, only the first one in the order returned by Select
                // is used.
                return lstPatterns[0];
            }
            else if (lstPatterns.Count == 0)
            {
                // The generic search passes -1 as the customs filter, and the loop below then
                // looks in the results for a pattern without a customs office.
                IList<PedimentoNumberPattern> lstPatternsGenericFilter = this.Select(new PedimentoNumberPattern()
                {
                    IdPatente = idPatente,
                    IdCustoms = -1,
                    PedimentoObjectType = PedimentoType,
                    Active = true
                });
                if (lstPatternsGenericFilter.Count > 0)
                {
                    foreach (PedimentoNumberPattern obj in lstPatternsGenericFilter)
                    {
                        // As soon as any pattern in the list lacks IdCustoms, the method returns
                        // the first element of the list.
                        if (!obj.IdCustoms.HasValue)
                            return lstPatternsGenericFilter[0];
                    }
                }
                
            }
            return null;
        }

        /// <summary>
        /// Computes the next pedimento number for a pattern. Example: existing numbers that parse
        /// to 41 and 57 give GenerateNumber(58). If none parse and InitialValue is 100, the result
        /// is GenerateNumber(100). If none parse and there is no InitialValue, it is
        /// GenerateNumber(1).
        /// </summary>
        public string NextPedimentoNumber(PedimentoNumberPattern pattern)
        {
            PedimentoBLL bll = new PedimentoBLL(li);
            long maxSecuencial = 0;
            bool hasBeenMatches = false;
            string strAduana = string.Empty;
            string strPatente = string.Empty;
            PatentXEntityBLL blPatentXEntity = new PatentXEntityBLL(li);
            CatalogoBLL bllCatalogo = new CatalogoBLL(li);

            if (pattern.IdCustoms.HasValue)
            {
                // The customs code is the first two characters of the catalog entry's StringVar1,
                // so that value needs at least two characters or Substring throws.
                strAduana = bllCatalogo.Select(pattern.IdCustoms.Value).StringVar1.Substring(0,2);
                strPatente = blPatentXEntity.selectObjectPatentXEntityGT_Patentes(pattern.IdPatente).Number;
            }
            else
            {
                // Without a customs office, strAduana stays empty and only the patente number is
                // set on the search finder.
                strPatente = blPatentXEntity.selectObjectPatentXEntityGT_Patentes(pattern.IdPatente).Number;
            }

            IList<Pedimento> peds = new List<Pedimento>();
            peds = bll.Select(new PedimentoFinder() { Aduana = strAduana, Patente = strPatente});

            foreach (Pedimento ped in peds)
            {
                // ParseNumber yields null for numbers that do not fit the pattern, so those
                // pedimentos are left out of the maximum.
                long? val = pattern.ParseNumber(ped.NumeroPedimento);
                if (val.HasValue)
                {
                    hasBeenMatches = true;
                }
                if (val.HasValue && val.Value > maxSecuencial)
                {
                    maxSecuencial = val.Value;
                }
            }

            // The initial value is used only while no existing pedimento matches the pattern; once
            // one does, numbering continues from the highest match.
            if (pattern.InitialValue.HasValue && !hasBeenMatches)
            {
                if (maxSecuencial == 0)
                {
                    maxSecuencial = pattern.InitialValue.Value;
                    return pattern.GenerateNumber(maxSecuencial);
                }
            }

            return pattern.GenerateNumber(maxSecuencial + 1);
        }

        /// <summary>
        /// Uses the same steps as NextPedimentoNumber but parses each pedimento's Referencia
        /// instead of NumeroPedimento. Numbers and references therefore keep separate sequences
        /// under the same patente and customs filter.
        /// </summary>
        public string NextPedimentoReference(PedimentoNumberPattern pattern)
        {
            PedimentoBLL bll = new PedimentoBLL(li);
            long maxSecuencial = 0;
            bool hasBeenMatches = false;
            string strAduana = string.Empty;
            string strPatente = string.Empty;
            CatalogoBLL bllCatalogo = new CatalogoBLL(li);
            Catalogo objCatalogo = new Catalogo();
            PatentXEntity objPatenteEntity = new PatentXEntity();
            PatentXEntityBLL blPatentXEntity = new PatentXEntityBLL(li);

            if (pattern.IdCustoms.HasValue)
            {
                strAduana = bllCatalogo.Select(pattern.IdCustoms.Value).StringVar1.Substring(0,2);
                strPatente = blPatentXEntity.selectObjectPatentXEntityGT_Patentes(pattern.IdPatente).Number;
            }
            else
            {
                strPatente = blPatentXEntity.selectObjectPatentXEntityGT_Patentes(pattern.IdPatente).Number;
            }
                

            foreach (Pedimento ped in bll.Select(new PedimentoFinder() { Aduana = strAduana, Patente = strPatente}))
            {
                long? val = pattern.ParseNumber(ped.Referencia);
                if (val.HasValue)
                {
                    hasBeenMatches = true;
                }
                if (val.HasValue && val.Value > maxSecuencial)
                {
                    maxSecuencial = val.Value;
                }
            }

            // As with numbers, InitialValue applies only until a reference that matches the
            // pattern exists.
            if (pattern.InitialValue.HasValue && !hasBeenMatches)
            {
                if (maxSecuencial == 0)
                {
                    maxSecuencial = pattern.InitialValue.Value;
                    return pattern.GenerateNumber(maxSecuencial);
                }
            }
            
            return pattern.GenerateNumber(maxSecuencial + 1);
        }

        /// <summary>
        /// Selecciona un Patron de Numero de pedimento o un patron para Número de la Referencia según
        /// los parametros comunes del Tipo de Entidad: pedimentos o referencias, Tipo de PedimentoObjectType: Número o Referencia
        /// el identificador de la patente y el identificador de la sucursal o localidad
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public IList<PedimentoNumberPattern> SelectPedimentoPatternNumberReference(PedimentoNumberPattern obj)
        {
            // On failure the error is written to the error log and this empty list is returned, so
            // callers see the same result as when nothing matched.
            IList<PedimentoNumberPattern> Patterns = new List<PedimentoNumberPattern>();
            try
            {
                Patterns = objPedimentoNumberPatternDAL.SelectPedimentoPatternNumberReference(obj);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
            return Patterns;
        }

        public bool IsAutomaticFor(EntityObjectType entityType)
        {
            // Returns true when at least one active pattern exists for the entity type, whatever
            // its patente or customs office.
            return this.Select(new PedimentoNumberPattern() { EntityType = entityType, Active = true }).Count > 0;
        }

        /// <summary>
        /// Select a PatterRepository for pedimento reference or number according to the IdPatente, IdCustoms(Sucursal) 
        /// and entityType parameters
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public IList<PedimentoNumberPattern> SelectPedimentoPatternNumberOrReference(PedimentoNumberPattern obj)
        {
            IList<PedimentoNumberPattern> listNumberPattern = new List<PedimentoNumberPattern>();
            try
            {
                listNumberPattern = objPedimentoNumberPatternDAL.SelectPedimentoPatternNumberOrReference(obj);
            }
            catch (Exception ex)
            {
                // Failures are logged and the empty list created above is returned, instead of an
                // exception.
                ErrorLogBLL.InsertErrorLog(ex, li);
            }

            return listNumberPattern;
        }

        /// <summary>
        /// This controls repeated records in GT_Repository
        /// </summary>
        /// <param name="objPatron"></param>
        /// <returns></returns>
        public bool ExistePatronDML(PedimentoNumberPattern objPatron)
        {
            return objPedimentoNumberPatternDAL.ExistePatronDML(objPatron);
        }
    }

}
