using IBatisNet.DataMapper;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Mail;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Clase que se conecta con la clase DAL.
    /// </summary>
    public class NetworkOverviewBLL 
    {
        #region Variables

        private ISqlMapper dataMapper;//variable de tipo sqlmapper.
        #endregion
        #region Métodos

        /// <summary>
        /// Metodo que manda a llamar metodos de la clase DAL
        /// </summary>
        /// <param name="DocType">Tipo de documento </param>
        /// <returns>Lista de NetworkOverview</returns>
        /// <exception cref="Exception">Error al obtener la lista</exception>
        public virtual IList<NetworkOverview> Select(int DocType)
        {
            this.dataMapper = Mapper.Instance();
            IList<NetworkOverview> lstNetworkOverview = new List<NetworkOverview>();

            try
            {
                NetworkOverviewDAL NetworkOverviewDal = new NetworkOverviewDAL();
                this.dataMapper.BeginTransaction();

                lstNetworkOverview = NetworkOverviewDal.Select(DocType);

                this.dataMapper.CommitTransaction();

                for (int i = 0; i < lstNetworkOverview.Count; i++)
                {
                    lstNetworkOverview[i].DocType = DocType;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return lstNetworkOverview;
        }
        #endregion
    }
}
