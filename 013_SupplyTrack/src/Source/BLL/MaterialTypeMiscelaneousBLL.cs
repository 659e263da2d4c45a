/*
 * Decides whether a part model counts as miscellaneous by loading it by id and, when it has a
 * material type, searching the current company's MaterialTypeMiscelaneous records for that type;
 * any match gives true.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
#region MaterialTypeMiscelaneous
public class MaterialTypeMiscelaneousBLL : SupplyTrack.BLL.GenericBLL<SupplyTrack.Objects.MaterialTypeMiscelaneous, SupplyTrack.DAL.MaterialTypeMiscelaneousDAL, int, SupplyTrack.Objects.MaterialTypeMiscelaneousFinder>
{
    public MaterialTypeMiscelaneousBLL(SupplyTrack.Objects.LoginInfo li) : base(li) 
    { 
       
    }

    public bool IsMiscelaneous(int p_idPartModel)
    {
        ParteModeloBLL l_objParteModBLL = new ParteModeloBLL(li);
        SupplyTrack.Objects.ParteModelo l_objParteModelo = l_objParteModBLL.Select(p_idPartModel);

        // A material type id of zero or less means no type is assigned, so the answer is false
        // with no lookup.
        if (l_objParteModelo.IdTipoMaterial > 0)
        {
            SupplyTrack.Objects.MaterialTypeMiscelaneousFinder objFinder = new SupplyTrack.Objects.MaterialTypeMiscelaneousFinder();
            objFinder.IdCompany = li.IdCompany;
            objFinder.IdCatalogo = l_objParteModelo.IdTipoMaterial;
            if (Select(objFinder).Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;
        }
    }
}
#endregion
}
