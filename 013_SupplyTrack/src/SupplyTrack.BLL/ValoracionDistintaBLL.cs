using System.Data.SqlClient;
 
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using Brimelor.Shared.Enums;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Use to get the information or save in the database the information of the object <see cref="ValoracionDistinta"/>
    /// </summary>
    public class ValoracionDistintaBLL : GenericBLL<ValoracionDistinta, ValoracionDistintaDAL, int,  ValoracionDistinta>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="li">An object of <see cref="LoginInfo"/></param>
        public ValoracionDistintaBLL(LoginInfo li) 
            : base (li)
	    { }

        //GetVDByIdPedimento
        public ValoracionDistinta GetVDByIdPedimento(int idPedimento)
        {
            ValoracionDistintaDAL VD = new ValoracionDistintaDAL();
            return VD.GetVDByIdPedimento(idPedimento);
        }

        //InsertValoracionDistinta
        public int InsertValoracionDistinta(ValoracionDistinta obj)
        {
            ValoracionDistintaDAL prePed = new ValoracionDistintaDAL();
            return prePed.InsertValoracionDistinta(obj);
        }

        //UpdateValoracionDistinta
        public void UpdateValoracionDistinta(ValoracionDistinta obj)
        {
            ValoracionDistintaDAL prePed = new ValoracionDistintaDAL();
            prePed.UpdateValoracionDistinta(obj);
        }
    }
}
