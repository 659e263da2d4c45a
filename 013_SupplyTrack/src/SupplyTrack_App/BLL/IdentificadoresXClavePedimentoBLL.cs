using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Data.SqlClient;

namespace SupplyTrack.BLL
{
    public class IdentificadoresXClavePedimentoBLL : GenericBLL<IdentificadoresXClavePedimento, IdentificadoresXClavePedimentoDAL, int, IdentificadoresXClavePedimento>
    {
        public IdentificadoresXClavePedimentoBLL(LoginInfo li)
            : base(li)
        {

        }
        
        /// <summary>
        /// Acualiza los complementos de un identificador en BD.
        /// </summary>
        /// <param name="obj">Datos del identificador</param>
        /// <returns></returns>
        public void UpdateComplementosIdentificadoresXClavePedimento(IdentificadoresXClavePedimento obj)
        {
            IdentificadoresXClavePedimentoDAL DAL = new IdentificadoresXClavePedimentoDAL();
            DAL.UpdateComplementosIdentificadoresXClavePedimento(obj);    
        }

        /// <summary>
        /// Elimina un identificador en BD.
        /// </summary>
        /// <param name="obj">Datos del identificador</param>
        /// <returns></returns>
        public void DeleteIdentificadoresXClavePedimento(IdentificadoresXClavePedimento obj)
        {
            IdentificadoresXClavePedimentoDAL DAL = new IdentificadoresXClavePedimentoDAL();
            DAL.DeleteIdentificadoresXClavePedimento(obj);
        }
    }
}
