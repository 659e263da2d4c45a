using System;
using System.Net.Mail;
using System.Collections.Generic;
using IBatisNet.DataMapper.Exceptions;
using IBatisNet.DataMapper;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public class ContainerBLL : GenericBLL<Container, ContainerDAL,  Int32, Container>
    {
        #region Private properties
        private ContainerDAL containerDAL = new ContainerDAL();
        #endregion

        #region Constructors

        public ContainerBLL(LoginInfo li) : base(li) { }

        #endregion

        public IList<Container> SelectContainerByIdDODA(Int32 IdDODA)
        {
            return containerDAL.SelectContainerByIdDODA(IdDODA);
        }

        public IList<Container> SelectContainerByIdRemesa(Int32 IdRemesa)
        {
            return containerDAL.SelectContainerByIdRemesa(IdRemesa);
        }

        public IList<Container> SelectContainerByIdShippingNotice(Int32 IdShippingNotice)
        {
            return containerDAL.SelectContainerByIdShippingNotice(IdShippingNotice);
        }

        /// <summary>
        /// Borra un contenedor mediante el id del DODA
        /// </summary>
        /// <param name="IdDODA">Id del DODA</param>
        public void DeleteByIdDODA(Int32 IdDODA)
        {
            try
            {
                containerDAL.DeleteByIdDODA(IdDODA);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }

        }

        /// <summary>
        /// Borra contenedor mediante id Remesa
        /// </summary>
        /// <param name="IdRemesa">Id de la Remesa</param>
        public void DeleteByIdRemesa(Int32 IdRemesa)
        {
            try
            {
                containerDAL.DeleteByIdRemesa(IdRemesa);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }

        }

        /// <summary>
        /// method that select the seal by IdContainer
        /// </summary>
        public IList<SealXContainer> SelectSealsByIdContainer(Int32 IdContainer)
        {
            return containerDAL.SelectSealsByIdContainer(IdContainer);
        }

        /// <summary>
        /// Method that inserts a seal for a container
        /// </summary>
        /// <returns>Regresa el id generado</returns>
        public Int32 InsertSealXContainer(SealXContainer objSealXContainer)
        {
            Int32 pRetValue = 0;

            try
            {
                pRetValue = containerDAL.InsertSealXContainer(objSealXContainer);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }

            return pRetValue;
        }

        public Int32 DeleteSealByIdContainer(Int32 IdContainer)
        {
            Int32 pRetValue = 0;

            try
            {
                pRetValue = containerDAL.DeleteSealByIdContainer(IdContainer);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }

            return pRetValue;
        }
        public void DeleteContainer(Int32 IdContainer)
        {
            try
            {
                containerDAL.DeleteContainer(IdContainer);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
        }

        public IList<SealXContainer> SelectSealXContainer(SealXContainer objSealXContainer)
        {
            return containerDAL.SelectSealXContainer(objSealXContainer);
        }

        public SealXContainer SelectSealXContainerById(Int32 IdSealXContainer)
        {
            return containerDAL.SelectSealXContainerById(IdSealXContainer);
        }

        public void UpdateSealXContainer(SealXContainer objSealXContainer)
        {
            try
            {
                if (objSealXContainer != null)
                    containerDAL.UpdateSealXContainer(objSealXContainer);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
        }

        /// <summary>
        /// method that select the container by IdPedimento
        /// </summary>
        public IList<Container> SelectContainerByIdPedimento(Int32 IdPrepedimento)
        {
            return containerDAL.SelectContainerByIdPedimento(IdPrepedimento);
        }

        /// <summary>
        /// method that select the seals of the containers by IdPedimento
        /// </summary>
        public IList<SealXContainer> SelectSealXContainerByIdPedimento(Int32 IdPrepedimento)
        {
            return containerDAL.SelectSealXContainerByIdPedimento(IdPrepedimento);
        }

        /// <summary>
        /// method that will delete the selected container having the selected idSealXContainer
        /// </summary>
        public void DeleteSealXContainerById(Int32 IdSealXContainer)
        {
            containerDAL.DeleteSealXContainer(IdSealXContainer);
        }

        /// <summary>
        /// <para>
        /// Método que selecciona el contenedor dependiendo del CargoRelease
        /// que viene en el parámetro
        /// </para>
        /// </summary>
        public Container SelectContainerByIdCargoRelease(Int32 IdCargoRelease)
        {
            return containerDAL.SelectContainerByIdCargoRelease(IdCargoRelease);
        }

        /// <summary>
        /// <para>
        /// Método que selecciona el contenedor dependiendo del IdFacturaXPrepedimento
        /// que viene en el parámetro
        /// </para>
        /// </summary>
        public Container SelectContainerByIdFacturaXPrepedimento(Int32 IdFacturaXPrepedimento)
        {
            return containerDAL.SelectContainerByIdFacturaXPrepedimento(IdFacturaXPrepedimento);
        }

        /// <summary>
        /// method that select the container by partial shipment
        /// </summary>
        public IList<Container> SelectContainerXPartialShipment(Container finder)
        {
            return containerDAL.SelectContainerXPartialShipment(finder);
        }

        /// <summary>
        /// method that select the container by factura
        /// </summary>
        public IList<Container> SelectContainerXFactura(Container finder)
        {
            return containerDAL.SelectContainerXFactura(finder);
        }

        /// <summary>
        /// method that select the container data for the web service by IdPrepedimento
        /// </summary>
        public IList<ObjectWS> SelectContainerWS(Int32 IdPrepedimento)
        {
            return containerDAL.SelectContainerWS(IdPrepedimento);
        }

        /// <summary>
        /// <para>
        /// Este método  Selecciona la lista de contenedores creados de forma manual
        /// Dependiendo del identificador del doda
        /// </para>
        /// <param name="IdDoda">Identificador del doda</param>
        /// <returns>La lista de contenedores creados de forma manual</returns>
        /// </summary>
        public IList<Container> SelectManuallyCreatedContainersDODA(Int32 IdDoda)
        {
            return containerDAL.SelectManuallyCreatedContainersDODA(IdDoda);
        }

        /// <summary>
        /// Method that select  the list of containers by idPartialSHipment
        /// </summary>
        public IList<Container> SelectListContainerByIdPartialShippment(Container objContainer) 
        {
            return containerDAL.SelectListContainerByIdPartialShippment(objContainer);
        }

        /// <summary>
        /// Method that select  the list of containers by id cargo order
        /// </summary>
        public IList<Container> SelectListContainerByIdCargoOrder(Container objContainer)
        {
            return containerDAL.SelectListContainerByIdCargoOrder(objContainer);
        }

        /// <summary>
        /// method that select the container by id cargo order
        /// </summary>
        public IList<Container> SelectContainerByIdCargoOrder(Int32 IdCargoOrder)
        {
            return containerDAL.SelectContainerByIdCargoOrder(IdCargoOrder);
        }

        /// <summary>
        /// method that delete container by cargo order Id
        /// </summary>
        public void  DeleteContainerByIdCargoOrder(Int32 idCargoOrder)
        {
            try
            {
                containerDAL.DeleteContainerByIdCargoOrder(idCargoOrder);
            }
            catch (Exception ex)
            {
                 ErrorLogBLL.InsertErrorLog(ex, li);
            }
        }
        public void DeleteContainerByIdPartialShipment(int idPartialShipment)
        {
            try
            {
                containerDAL.DeleteContainerByIdPartialShipment(idPartialShipment);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
        }
        /// <summary>
        /// Method that update the container po Invoice
        /// </summary>
        public void UpdateContainerPartial(Container objContainer)
        {
            try
            {
                if (objContainer != null)
                    containerDAL.UpdateContainerPartial(objContainer);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
        }

        /// <summary>
        /// <para>
        /// Método que selecciona la lista de contenedores dependiendo del CargoRelease
        /// que viene en el parámetro
        /// </para>
        /// </summary>
        public IList<Container> SelectContainerByIdCargoReleaseList(Int32 IdCargoRelease)
        {
            return containerDAL.SelectContainerByIdCargoReleaseList(IdCargoRelease);
        }

        /// <summary>
        /// <para>
        /// Método que selecciona la lista de contenedores dependiendo del IdFacturaXPrepedimento
        /// que viene en el parámetro
        /// </para>
        /// </summary>
        public IList<Container> SelectContainerByIdFacturaXPrepedimentoList(Int32 IdFacturaXPrepedimento)
        {
            return containerDAL.SelectContainerByIdFacturaXPrepedimentoList(IdFacturaXPrepedimento);
        }

        /// <summary>
        /// <para>
        /// Selecciona los contenedores por num container
        /// </para>
        /// </summary>
        public IList<Container> SelectContainerByNumCont(Container objContainer)
        {
            return containerDAL.SelectContainerByNumCont(objContainer);
        }

        /// <summary>
        /// method that select the container by id partial shipment
        /// </summary>
        public IList<Container> SelectContainerByIdPartialShipment(Int32 IdPartialShipment)
        {
            return containerDAL.SelectContainerByIdPartialShipment(IdPartialShipment);
        }
      
        #region AVC Method
        /// <summary>
        /// <para>Seleccion la lista de Contenedores por Id de Detalle de AVC</para>
        /// </summary>
        /// <param name="idAVCDetail">El identificador del detalle del AVC</param>
        /// <returns>La lista de Contenedores</returns>
        public IList<Container> SelectContainerByIdAVCDetail(Int32 idAVCDetail)
        {
            return containerDAL.SelectContainerByIdAVCDetail(idAVCDetail);
        }
        #endregion
    }
}
