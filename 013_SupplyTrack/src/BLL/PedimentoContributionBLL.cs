/*
 * Business-layer pass-through for PedimentoContribution queries: each method creates a new
 * PedimentoContributionDAL, hands it the same parameter object and returns its result unchanged.
 * No method catches exceptions, so DAL and database errors reach the caller as thrown, and no
 * state is kept between calls.
 */
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{

    public class PedimentoContributionBLL : GenericBLL<PedimentoContribution, PedimentoContributionDAL, int, PedimentoContributionFinder>
    {
        public PedimentoContributionBLL(LoginInfo info) : base(info)
        {
        }

        public IList<PedimentoContribution> SelectPedimentoItemContributions(PedimentoContribution param)
        {

            PedimentoContributionDAL pedimentoItemContributionDAL = 
                                        new PedimentoContributionDAL();
            

            return pedimentoItemContributionDAL.SelectPedimentoItemContributions(param);
        }


        /// <summary>
        /// Same parameter type and result type as SelectPedimentoItemContributions, but it calls
        /// the DAL's WithoutPartida variant instead.
        /// </summary>
        public IList<PedimentoContribution> SelectPedimentoItemContributionsWithoutPartida(PedimentoContribution param)
        {

            PedimentoContributionDAL pedimentoItemContributionDAL =
                                        new PedimentoContributionDAL();


            return pedimentoItemContributionDAL.SelectPedimentoItemContributionsWithoutPartida(param);
        }

        public string SelectFPFromContribuionesXPedimento(PedimentoContribution param)
        {
            PedimentoContributionDAL pedimentoContributionDAL =
                                        new PedimentoContributionDAL();

            return pedimentoContributionDAL.SelectFPFromContribuionesXPedimento(param);
        }


        /// <summary>
        /// Differs from SelectFPFromContribuionesXPedimento only in the DAL method it calls; both
        /// return a single string.
        /// </summary>
        public string SelectFPFromContribuionesXPedimentoEncabezado(PedimentoContribution param)
        {
            PedimentoContributionDAL pedimentoContributionDAL =
                                        new PedimentoContributionDAL();

            return pedimentoContributionDAL.SelectFPFromContribuionesXPedimentoEncabezado(param);
        }
    }
}
