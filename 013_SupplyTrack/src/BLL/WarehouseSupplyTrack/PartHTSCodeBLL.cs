/*
 * Business rules for the HTS codes assigned to parts, one row per part and country. Most methods
 * build a new PartHTSCodeDAL or finder and delegate to it. The lookups by part and country accept
 * a result only when exactly one row comes back. Update first makes sure the HTS code exists
 * through HTScodeBLL, then points the part's first row at it through this class's own Select.
 */
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class PartHTSCodeBLL : GenericBLL<PartHTSCode, PartHTSCodeDAL, int, PartHTSCodeFinder>
    {
        #region Constructor

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="li"></param>
        public PartHTSCodeBLL(LoginInfo li)
            : base(li)
        {
        }

        #endregion

        /// <summary>
        ///  Obtiene el HTSCode de la tabla de PartHTSCode, mediante el id de part y el id del pais
        /// </summary>
        /// <param name="p_idPart"> </param>
        /// <param name="p_idCountry"> </param>
        /// <returns></returns>
        public string GetHTSCodeByCountry(int p_idPart, int p_idCountry)
        {
            // Stays empty when the DAL returns null, no row, or more than one row for the part and
            // country pair, so callers cannot tell those cases from a stored empty code.
            string HTS = string.Empty;
            PartHTSCodeDAL daHTSCode = new PartHTSCodeDAL();
            PartHTSCodeFinder finder = new PartHTSCodeFinder { IdParte = p_idPart, IdCountry = p_idCountry };
            IList<PartHTSCode> list = daHTSCode.Select(finder);

            if (list != null && list.Count == 1)
            {
                HTS = list[0].HTS;
            }

            return HTS;
        }

        /// <summary>
        /// Same lookup as GetHTSCodeByCountry but returns the whole row: null unless exactly one
        /// row matches.
        /// </summary>
        public PartHTSCode GetObjectHTSCodeByCountry(int p_idPart, int p_idCountry)
        {
            PartHTSCode objPartHTSCode = null;
            PartHTSCodeDAL daHTSCode = new PartHTSCodeDAL();
            PartHTSCodeFinder finder = new PartHTSCodeFinder { IdParte = p_idPart, IdCountry = p_idCountry };
            IList<PartHTSCode> list = daHTSCode.Select(finder);

            if (list != null && list.Count == 1)
            {
                objPartHTSCode = list[0];
            }

            return objPartHTSCode;
        }

        /// <summary>
        /// Actualiza el campo IdHTSCode del primer registro de PartHTSCode de la parte.
        /// </summary>
        /// <param name="p_idpart"> </param>
        /// <param name="p_HTSCode"> </param>
        public void Update(int p_idpart, HTScode p_HTSCode)        
        {
            HTScodeBLL HTSbll = new HTScodeBLL(li);
            IList<HTScode> list;
            PartHTSCodeDAL daPartHTSCode;


            // Looks for an HTS code matching p_HTSCode. On a hit, its IdFraccion is copied into
            // p_HTSCode; otherwise p_HTSCode is inserted. Either way, p_HTSCode.IdFraccion is the
            // value written to the part row below.
            list = HTSbll.Select(p_HTSCode);
            if (list.Count > 0)
            {
                p_HTSCode.IdFraccion = list[0].IdFraccion;
            }
            else
            {
                HTSbll.Insert(p_HTSCode);
            }

            daPartHTSCode = new PartHTSCodeDAL();

            // Filters by part only, so the part's first row is updated whatever its country. If
            // the part has no rows, nothing is updated, though a new HTS code may already have
            // been inserted above.
            PartHTSCodeFinder finder = new PartHTSCodeFinder { IdParte = p_idpart };
            IList<PartHTSCode> list2;
            list2 = Select(finder);

            if (list2.Count > 0)
            {
                list2[0].IdHTSCode = p_HTSCode.IdFraccion;
                // The text HTS is cleared so the row keeps only the IdHTSCode reference.
                list2[0].HTS = string.Empty;
                daPartHTSCode.Update(list2[0]);
            }
        }

        public IList<PartHTSCode> GetPartHTSSummary(int p_IdPart)
        {
            PartHTSCodeDAL da = new PartHTSCodeDAL();
            return da.SelectHTSSummary(p_IdPart);
        }

        /// <summary>
        /// Packs the part, country and HTS ids into one PartHTSCode that is the DAL call's only
        /// argument.
        /// </summary>
        public void UpdatePartHTSCodeXPais(int idPais, int idPart, int idHTS)
        {
            PartHTSCode filtro = new PartHTSCode();
            PartHTSCodeDAL dao = new PartHTSCodeDAL();

            filtro.IdParte = idPart;
            filtro.IdCountry = idPais;
            filtro.IdHTSCode = idHTS;

            dao.UpdatePartHTSCodeXPais(filtro);
        }

        /// <summary>
        /// Returns the fraction's country when IdFraccion is positive and that fraction has a
        /// positive IdPais; else the part's country when IdParte is positive and its IdPais is
        /// positive; else -1. Example: IdFraccion 0 and IdParte 12 whose part has IdPais 3 gives 3;
        /// both ids 0 give -1.
        /// </summary>
        public int GetCountry(int IdFraccion, int IdParte)
        {

            //Primero busco el pais por Fraccion
            if (IdFraccion > 0)
            {
                HTScodeBLL fraccionBLL = new HTScodeBLL(li);
                HTScode objFraccion = fraccionBLL.Select(IdFraccion);
                if (objFraccion != null)
                {
                    if (objFraccion.IdPais > 0)
                    {
                        return objFraccion.IdPais;
                    }
                }
            }


            //Luego busco el pais por Parte
            if (IdParte > 0)
            {
                ParteBLL parteBLL = new ParteBLL(li);
                Parte objParte = parteBLL.Select(IdParte);
                if (objParte != null)
                {
                    if (objParte.IdPais > 0)
                    {
                        return objParte.IdPais;
                    }
                }
            }

            return -1;
        }

        public int ExistPartHTSCodeByCountry(PartHTSCode obj)
        {
            PartHTSCodeDAL dao = new PartHTSCodeDAL();
            return dao.ExistPartHTSCodeByCountry(obj);
        }

        internal void UpdateHTSCodebyIdParteIdCountry(PartHTSCode objPartHTSCode)
        {
            PartHTSCodeDAL dao = new PartHTSCodeDAL();
            dao.UpdateHTSCodebyIdParteIdCountry(objPartHTSCode);
        }

        public void UpdateBlockHTSCode(PartHTSCode objParam)
        {
            PartHTSCodeDAL dao = new PartHTSCodeDAL();
            dao.UpdateBlockHTSCode(objParam);        
        }
    }
}
