using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class ContribucionesXClavePedimentoBLL : GenericBLL<ValidatorErrorCatalog,ValidatorErrorCatalogDAL,int,ValidatorErrorCatalog>
    {
        ContribucionesXClavePedimentoDAL contribucionesXClavePedimentoDAL = new ContribucionesXClavePedimentoDAL();

        public ContribucionesXClavePedimentoBLL(LoginInfo li) : base(li) { }

        /// <summary>
        /// elima las contribuciones por clave de pedimento y id compañia
        /// </summary>
        public void DeleteByIdClavePedimentoAndIdCompany(ContribucionesXClavePedimento objContribucionesXClavePedimento)
        {
            objContribucionesXClavePedimento.IdCompany = li.IdCompany;
            contribucionesXClavePedimentoDAL.DeleteByIdClavePedimentoAndIdCompany(objContribucionesXClavePedimento);
        }

        /// <summary>
        /// devuelve las  contribuciones por clave de pedimento y id compañia
        /// </summary>
        public IList<ContribucionesXClavePedimento> GetContribucionsByIdClaveAndIdCompany(ContribucionesXClavePedimento objContribucionesXClavePedimento)
        {
            objContribucionesXClavePedimento.IdCompany = li.IdCompany;
            return contribucionesXClavePedimentoDAL.GetContribucionsByIdClaveAndIdCompany(objContribucionesXClavePedimento);
        }

        /// <summary>
        /// Busca las cabeceras de las contribuciones
        /// </summary>
        public IList<ObjectWS> GetHeaderContributions()
        {
            return contribucionesXClavePedimentoDAL.GetHeaderContributions();
        }

        /// <summary>
        /// Busca las claves de pedimento
        /// </summary>
        public IList<ObjectWS> GetClavesPedimento()
        {
            return contribucionesXClavePedimentoDAL.GetClavesPedimento();
        }

        /// <summary>
        /// inserta la contribucion por Clave
        /// </summary>
        public void InsertarContribucionPorClave(ContribucionesXClavePedimento objContribucionesXClavePedimento)
        {
            objContribucionesXClavePedimento.IdCompany = li.IdCompany;
            contribucionesXClavePedimentoDAL.InsertarContribucionPorClave( objContribucionesXClavePedimento);
        }

        /// <summary>
        /// inserta la contribucion por Clave (can be multiple)
        /// </summary>
        public void InsertarContribucionPorClave(List<int> p_ltsContribuciones, ContribucionesXClavePedimento objContribucionesXClavePedimento)
        {
            objContribucionesXClavePedimento.IdCompany = li.IdCompany;
            foreach (int contribucion in p_ltsContribuciones)
            {
                objContribucionesXClavePedimento.IdContribucion = contribucion;
                InsertarContribucionPorClave(objContribucionesXClavePedimento);
            }
        }
      

    }
}
