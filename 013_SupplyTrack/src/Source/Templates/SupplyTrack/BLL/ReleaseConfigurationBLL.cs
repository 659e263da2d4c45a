using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    /// <summary>
	/// Objeto de lógica de negocios de la tabla EC_CONFIGURACION_ENTREGA.
    /// </summary>
    public class ReleaseConfigurationBLL : GenericBLL<ReleaseConfiguration, ReleaseConfigurationDAL, Int32, ReleaseConfigurationFinder>
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase ReleaseConfigurationBLL.
        /// </summary>
        /// <param name="info">Toda la información del usuario.</param>
        public ReleaseConfigurationBLL(Objects.LoginInfo info) : base(info)
        {
            //Nothing To Do
        }

        /// <summary>
        /// Inserta una nueva configuración de entrega.
        /// </summary>
        /// <param name="releaseConfiguration">Información de la configuración de entrega.</param>
        /// <returns>El ID del elemento que se insertó en la tabla EC_CONFIGURACION_ENTREGA.</returns>
        public override int Insert(ReleaseConfiguration releaseConfiguration)
        {
            mapper.BeginTransaction();
            releaseConfiguration.IdCompany = idCompany;
            Validate(releaseConfiguration, false);
            releaseConfiguration.IdReleaseConfiguration = InsertReleaseConfiguration(releaseConfiguration);
                mapper.CommitTransaction();
            return releaseConfiguration.IdReleaseConfiguration;
        }

        /// <summary>
        /// Actualiza una configuración de entrega.
        /// </summary>
        /// <param name="releaseConfiguration">Información de la configuración de entrega.</param>
        public override void Update(ReleaseConfiguration releaseConfiguration)
        {            
            mapper.BeginTransaction();
            Validate(releaseConfiguration, true);
            UpdateReleaseConfiguration(releaseConfiguration);
                mapper.CommitTransaction();
        }
        
        /// <summary>
        /// Inserta una nueva configuración de entrega.
        /// </summary>
        /// <param name="releaseConfiguration">Información de la configuración de entrega.</param>
        /// <returns>El ID del elemento que se insertó en la tabla EC_CONFIGURACION_ENTREGA.</returns>
        private int InsertReleaseConfiguration(ReleaseConfiguration releaseConfiguration)
        {
            ReleaseConfigurationDAL dal = new ReleaseConfigurationDAL();
            dal.Map = mapper;

            try
            {
                releaseConfiguration.IdReleaseConfiguration = dal.Insert(releaseConfiguration); 
            }
            catch (Exception ex)
            {
                throw new Exception("Error- Tier:DAL;Location:ReleaseConfigurationBLL.cs;Method:Insert;\n" + ex.Message);
            }            

            return releaseConfiguration.IdReleaseConfiguration;
        }

        /// <summary>
        /// Actualiza una configuración de entrega.
        /// </summary>
        /// <param name="releaseConfiguration">Información de la configuración de entrega.</param>
        private void UpdateReleaseConfiguration(ReleaseConfiguration releaseConfiguration)
        {
            ReleaseConfigurationDAL dal = new ReleaseConfigurationDAL();
            dal.Map = mapper;

            try
            {
                dal.Update(releaseConfiguration); 
            }
            catch (Exception ex)
            {
                throw new Exception("Error- Tier:DAL;Location:ReleaseConfigurationBLL.cs;Method:Update;\n" + ex.Message);
            }              
        }

        /// <summary>
        /// Valida si ya existe el registro de Configuración de entrega que se está ingresando o actualizando.
        /// </summary>
        /// <param name="releaseConfiguration">Objeto con los datos de la configuración de entrega.</param>
        /// <param name="update">Identifica si se está actualizando el registro.</param>
        private void Validate(ReleaseConfiguration releaseConfiguration, bool update)
        {
            if (releaseConfiguration.NumberFirmEvents == 0 && !(releaseConfiguration.NumberForecastEvents > 0))
                throw new SupplyTrackValidationException("BLL274");

            if (releaseConfiguration.InitialDate == DateTime.MinValue)
                throw new SupplyTrackValidationException("BLL275");

            if (releaseConfiguration.MaxTimeBetweenEvents == 0)
                throw new SupplyTrackValidationException("BLL276");

            if (releaseConfiguration.UMTime == ' ')
                throw new SupplyTrackValidationException("BLL277");

            if (releaseConfiguration.QuantityPerEvent == 0)
                throw new SupplyTrackValidationException("BLL278");

            ReleaseConfigurationFinder releaseConfigurationFinder = new ReleaseConfigurationFinder();
            releaseConfigurationFinder.IdCompany = releaseConfiguration.IdCompany;
            releaseConfigurationFinder.IdCustomerLocation = releaseConfiguration.IdCustomerLocation > 0 ? releaseConfiguration.IdCustomerLocation : 0;
            releaseConfigurationFinder.IdSupplierLocation = releaseConfiguration.IdSupplierLocation > 0 ? releaseConfiguration.IdSupplierLocation : 0;
            releaseConfigurationFinder.IdDestinationLocation = releaseConfiguration.IdDestinationLocation > 0 ? releaseConfiguration.IdDestinationLocation : 0;
            releaseConfigurationFinder.IdOriginLocation = releaseConfiguration.IdOriginLocation > 0 ? releaseConfiguration.IdOriginLocation : 0;
            releaseConfigurationFinder.IdPartModel = releaseConfiguration.IdPartModel > 0 ? releaseConfiguration.IdPartModel : 0;
            releaseConfigurationFinder.FinalDate = releaseConfiguration.InitialDate;
            if (releaseConfiguration.FinalDate != DateTime.MinValue)
                releaseConfigurationFinder.InitialDate = releaseConfiguration.FinalDate;
            releaseConfigurationFinder.IdPackageSetting = releaseConfiguration.IdPackageSetting;


            IList<ReleaseConfiguration> list = SelectReleaseConfiguration(releaseConfigurationFinder);
            if (update)
            {
                if (list.Count > 1 && releaseConfiguration.IdReleaseConfiguration != list[0].IdReleaseConfiguration)
                    throw new SupplyTrackValidationException("BLL279");
            }
            else
            {
                if (list.Count > 0 && releaseConfiguration.IdReleaseConfiguration != list[0].IdReleaseConfiguration)
                    throw new SupplyTrackValidationException("BLL279");
            }
            
        }

		/// <summary>
        /// Selecciona una lista del tipo Release Configuration que cumpla con las condiciones del Finder.
        /// </summary>
        /// <param name="releaseConfigurationFinder">Finder del cuál dependerá la busqueda.</param>
        /// <returns>Lista del tipo ReleaseConfiguration.</returns>
        private IList<ReleaseConfiguration> SelectReleaseConfiguration(ReleaseConfigurationFinder releaseConfigurationFinder)
        {
            ReleaseConfigurationDAL dal = new ReleaseConfigurationDAL();
            dal.Map = mapper;
            IList<ReleaseConfiguration> releaseConfigurations = new List<ReleaseConfiguration>();

            try
            {
                releaseConfigurations = dal.Select(releaseConfigurationFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error- Tier:DAL;Location:ReleaseConfigurationBLL.cs;Method:Select;\n" + ex.Message);
            }
            return releaseConfigurations;
        }
    }
}
