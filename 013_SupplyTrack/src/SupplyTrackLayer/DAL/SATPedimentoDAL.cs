using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class SATPedimentoDAL : GenericDAL<SATPedimento, Int32, SATPedimentoFinder>
    {
        /// <summary>
        /// Returns all records matching the criteria provided
        /// </summary>
        /// <param name="finder">Contains the different search criterias</param>
        /// <returns>list of all pedimentos satisfying the conditions</returns>
        public IList<SATPedimento> SearchPedimentos(SATPedimentoFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            if (finder.ClaveDocumento != "R1") return mapper.QueryForList<SATPedimento>("SelectPedimentos", finder);
            else return mapper.QueryForList<SATPedimento>("SelectPedimentos_", finder);
            
        }

        /// <summary>
        /// Registers a new pedimento into the database transfered from the director
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        public void SetPedimento(SATPedimento pedimento)
        {
            this.Map.BeginTransaction();
            try
            {
                pedimento.IdSATPedimento = this.Map.QueryForObject<Int32>("SetPedimento", pedimento);
                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves the first pedimento matching the criteria provided
        /// </summary>
        /// <param name="finder">Reference to the object that contains the needed information</param>
        public SATPedimento SelectPedimento(SATPedimentoFinder finder)
        {
            IList<SATPedimento> list = SearchPedimentos(finder);
            if (list.Count > 0)
                return (SATPedimento)list[0];

            return null;
        }

        public void SetPedimentoEncabezado(SATPedimentoEncabezado encabezado)
        {
            this.Map.BeginTransaction();
            try
            {
                encabezado.IdSATPedimentoEncabezado = this.Map.QueryForObject<Int32>("SetPedimentoEncabezado", encabezado);
                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        public SATPedimentoEncabezado SelectPedimentoEncabezado(SATPedimentoFinder pedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return (SATPedimentoEncabezado)mapper.QueryForObject<SATPedimentoEncabezado>("SelectPedimentoEncabezado", pedimento);
        }

        public void SetPedimentoRectificacion(SATPedimentoRectificacion rectificacion)
        {
            this.Map.BeginTransaction();
            try
            {
                rectificacion.IdSATPedimentoRectificacion = this.Map.QueryForObject<Int32>("SetPedimentoRectificacion", rectificacion);
                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        public SATPedimentoRectificacion SelectPedimentoRectificacion(SATPedimentoFinder pedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return (SATPedimentoRectificacion)mapper.QueryForObject<SATPedimentoRectificacion>("SelectPedimentoRectificacion", pedimento);
        }

        /// <summary>
        /// Register a collection of pedimnetos transports in the database from the director
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <param name="transportes">Reference to the collection that contains the needed information</param>
        public void SetPedimentoTransportes(SATPedimento pedimento, IList<SATPedimentoTransporte> transportes)
        {
            this.Map.BeginTransaction();
            try
            {
                this.Map.Delete("DeletePedimentoTransportes", pedimento);
                foreach (SATPedimentoTransporte transport in transportes)
                {
                    transport.IdSATPedimento = pedimento.IdSATPedimento;
                    transport.IdSATPedimentoTransporte = (Int32)this.Map.Insert("InsertPedimentoTransporte", transport);
                }

                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves the pedimento transports
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPedimentoTransporte> SelectPedimentoTransportes(SATPedimentoFinder pedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<SATPedimentoTransporte>("SelectPedimentoTransportes", pedimento);
        }

        /// <summary>
        /// Register a collection of pedimnetos guias in the database from the director
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <param name="guias">Reference to the collection that contains the needed information</param>
        public void SetPedimentoGuias(SATPedimento pedimento, IList<SATPedimentoGuia> guias)
        {
            this.Map.BeginTransaction();
            try
            {
                this.Map.Delete("DeletePedimentoGuias", pedimento);
                foreach (SATPedimentoGuia guia in guias)
                {
                    guia.IdSATPedimento = pedimento.IdSATPedimento;
                    guia.IdSATPedimentoGuia = (Int32)this.Map.Insert("InsertPedimentoGuia", guia);
                }

                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves the pedimento guias
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPedimentoGuia> SelectPedimentoGuias(SATPedimentoFinder pedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<SATPedimentoGuia>("SelectPedimentoGuias", pedimento);
        }

        /// <summary>
        /// Register a collection of pedimnetos containers in the database from the director
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <param name="contenedores">Reference to the collection that contains the needed information</param>
        public void SetPedimentoContenedores(SATPedimento pedimento, IList<SATPedimentoContenedor> contenedores)
        {
            this.Map.BeginTransaction();
            try
            {
                this.Map.Delete("DeletePedimentoContenedores", pedimento);
                foreach (SATPedimentoContenedor container in contenedores)
                {
                    container.IdSATPedimento = pedimento.IdSATPedimento;
                    container.IdSATPedimentoContenedor = (Int32)this.Map.Insert("InsertPedimentoContenedor", container);
                }

                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves the pedimento containers
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPedimentoContenedor> SelectPedimentoContenedores(SATPedimentoFinder pedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<SATPedimentoContenedor>("SelectPedimentoContenedores", pedimento);
        }

        /// <summary>
        /// Register a collection of pedimnetos invoices in the database from the director
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <param name="facturas">Reference to the collection that contains the needed information</param>
        public void SetPedimentoFacturas(SATPedimento pedimento, IList<SATPedimentoFactura> facturas)
        {
            this.Map.BeginTransaction();
            try
            {
                this.Map.Delete("DeletePedimentoFacturas", pedimento);
                foreach (SATPedimentoFactura factura in facturas)
                {
                    factura.IdSATPedimento = pedimento.IdSATPedimento;
                    factura.IdSATPedimentoFactura = (Int32)this.Map.Insert("InsertPedimentoFactura", factura);
                }

                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves the pedimento invoices
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPedimentoFactura> SelectPedimentoFacturas(SATPedimentoFinder pedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<SATPedimentoFactura>("SelectPedimentoFacturas", pedimento);
        }

        /// <summary>
        /// Register a collection of pedimnetos dates in the database from the director
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <param name="fechas">Reference to the collection that contains the needed information</param>
        public void SetPedimentoFechas(SATPedimento pedimento, IList<SATPedimentoFecha> fechas)
        {
            this.Map.BeginTransaction();
            try
            {
                this.Map.Delete("DeletePedimentoFechas", pedimento);
                foreach (SATPedimentoFecha fecha in fechas)
                {
                    fecha.IdSATPedimento = pedimento.IdSATPedimento;
                    fecha.IdSATPedimentoFecha = (Int32)this.Map.Insert("InsertPedimentoFecha", fecha);
                }

                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves the pedimento dates
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPedimentoFecha> SelectPedimentoFechas(SATPedimentoFinder pedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<SATPedimentoFecha>("SelectPedimentoFechas", pedimento);
        }

        /// <summary>
        /// Register a collection of pedimnetos identifiers in the database from the director
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <param name="identificadores">Reference to the collection that contains the needed information</param>
        public void SetPedimentoIdentificadores(SATPedimento pedimento, IList<SATPedimentoIdentificador> identificadores)
        {
            this.Map.BeginTransaction();
            try
            {
                this.Map.Delete("DeletePedimentoIdentificadores", pedimento);
                foreach (SATPedimentoIdentificador identificador in identificadores)
                {
                    identificador.IdSATPedimento = pedimento.IdSATPedimento;
                    identificador.IdSATPedimentoIdentificador = (Int32)this.Map.Insert("InsertPedimentoIdentificador", identificador);
                }

                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves the pedimento identifiers
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPedimentoIdentificador> SelectPedimentoIdentificadores(SATPedimentoFinder pedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<SATPedimentoIdentificador>("SelectPedimentoIdentificadores", pedimento);
        }

        /// <summary>
        /// Register a collection of pedimnetos CCAs' in the database from the director
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <param name="cuentasAduaneras">Reference to the collection that contains the needed information</param>
        public void SetPedimentoCuentasAduaneras(SATPedimento pedimento, IList<SATPedimentoCuentaAduanera> cuentasAduaneras)
        {
            this.Map.BeginTransaction();
            try
            {
                this.Map.Delete("DeletePedimentoCuentasAduaneras", pedimento);
                foreach (SATPedimentoCuentaAduanera cuentaAduanera in cuentasAduaneras)
                {
                    cuentaAduanera.IdSATPedimento = pedimento.IdSATPedimento;
                    cuentaAduanera.IdSATPedimentoCuentaAduanera = (Int32)this.Map.Insert("InsertPedimentoCuentasAduanera", cuentaAduanera);
                }

                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves the pedimento CCAs
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPedimentoCuentaAduanera> SelectPedimentoCuentasAduaneras(SATPedimentoFinder pedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<SATPedimentoCuentaAduanera>("SelectPedimentoCuentasAduaneras", pedimento);
        }

        /// <summary>
        /// Register a collection of pedimnetos rates in the database from the director
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <param name="tasas">Reference to the collection that contains the needed information</param>
        public void SetPedimentoTasas(SATPedimento pedimento, IList<SATPedimentoTasa> tasas)
        {
            this.Map.BeginTransaction();
            try
            {
                this.Map.Delete("DeletePedimentoTasas", pedimento);
                foreach (SATPedimentoTasa tasa in tasas)
                {
                    tasa.IdSATPedimento = pedimento.IdSATPedimento;
                    tasa.IdSATPedimentoTasa = (Int32)this.Map.Insert("InsertPedimentoTasa", tasa);
                }

                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves the pedimento rates
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPedimentoTasa> SelectPedimentoTasas(SATPedimentoFinder pedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<SATPedimentoTasa>("SelectPedimentoTasas", pedimento);
        }

        /// <summary>
        /// Register a collection of pedimnetos contributions in the database from the director
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <param name="contribuciones">Reference to the collection that contains the needed information</param>
        public void SetPedimentoContribuciones(SATPedimento pedimento, IList<SATPedimentoContribucion> contribuciones)
        {
            this.Map.BeginTransaction();
            try
            {
                this.Map.Delete("DeletePedimentoContribuciones", pedimento);
                foreach (SATPedimentoContribucion contribucion in contribuciones)
                {
                    contribucion.IdSATPedimento = pedimento.IdSATPedimento;
                    contribucion.IdSATPedimentoContribucion = (Int32)this.Map.Insert("InsertPedimentoContribucion", contribucion);
                }

                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves the pedimento contributions
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPedimentoContribucion> SelectPedimentoContribuciones(SATPedimentoFinder pedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<SATPedimentoContribucion>("SelectPedimentoContribuciones", pedimento);
        }

        /// <summary>
        /// Register a collection of pedimnetos unloadings in the database from the director
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <param name="descargos">Reference to the collection that contains the needed information</param>
        public void SetPedimentoDescargos(SATPedimento pedimento, IList<SATPedimentoDescargo> descargos)
        {
            this.Map.BeginTransaction();
            try
            {
                this.Map.Delete("DeletePedimentoDescargos", pedimento);
                foreach (SATPedimentoDescargo descargo in descargos)
                {
                    descargo.IdSATPedimento = pedimento.IdSATPedimento;
                    descargo.IdSATPedimentoDescargo = (Int32)this.Map.Insert("InsertPedimentoDescargo", descargo);
                }

                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves the pedimento unloadings
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPedimentoDescargo> SelectPedimentoDescargos(SATPedimentoFinder pedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<SATPedimentoDescargo>("SelectPedimentoDescargos", pedimento);
        }

        public void SetPedimentoDestinatarios(SATPedimento pedimento, IList<SATPedimentoDestinatario> destinatarios)
        {
            this.Map.BeginTransaction();
            try
            {
                this.Map.Delete("DeletePedimentoDestinatarios", pedimento);
                foreach (SATPedimentoDestinatario destinatario in destinatarios)
                {
                    destinatario.IdSATPedimento = pedimento.IdSATPedimento;
                    destinatario.IdSATPedimentoDestinatario = (Int32)this.Map.Insert("InsertPedimentoDestinatario", destinatario);
                }

                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        public IList<SATPedimentoDestinatario> SelectPedimentoDestinatarios(SATPedimentoFinder pedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<SATPedimentoDestinatario>("SelectPedimentoDestinatarios", pedimento);
        }

        /// <summary>
        /// Register a collection of pedimnetos diferencias de contribuciones in the database from the director
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <param name="diferenciasContribuciones">Reference to the collection that contains the needed information</param>
        public void SetPedimentoDiferenciasContribuciones(SATPedimento pedimento, IList<SATPedimentoDiferenciaContribucion> diferenciasContribuciones)
        {
            this.Map.BeginTransaction();
            try
            {
                this.Map.Delete("DeletePedimentoDiferenciaContribuciones", pedimento);
                foreach (SATPedimentoDiferenciaContribucion diferenciaContribucion in diferenciasContribuciones)
                {
                    diferenciaContribucion.IdSATPedimento = pedimento.IdSATPedimento;
                    diferenciaContribucion.IdSATPedimentoDiferenciaContribucion = (Int32)this.Map.Insert("InsertPedimentoDiferenciaContribucion", diferenciaContribucion);
                }

                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves the pedimento diferencias de contribuciones
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPedimentoDiferenciaContribucion> SelectPedimentoDiferenciasContribuciones(SATPedimentoFinder pedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<SATPedimentoDiferenciaContribucion>("SelectPedimentoDiferenciasContribuciones", pedimento);
        }

        public IList<SATPedimentoDiferenciaContribucion> SelectWithClavePedimentoDiferenciasContribuciones(SATPedimentoFinder pedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<SATPedimentoDiferenciaContribucion>("SelectWithClavePedimentoDiferenciasContribuciones", pedimento);
        }

        /// <summary>
        /// Register a collection of pedimnetos metods of selections in the database from the director
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <param name="selecciones">Reference to the collection that contains the needed information</param>
        public void SetPedimentoSelecciones(SATPedimento pedimento, IList<SATPedimentoSeleccion> selecciones)
        {
            this.Map.BeginTransaction();
            try
            {
                this.Map.Delete("DeletePedimentoSelecciones", pedimento);
                foreach (SATPedimentoSeleccion seleccion in selecciones)
                {
                    seleccion.IdSATPedimento = pedimento.IdSATPedimento;
                    seleccion.IdSATPedimentoSeleccion = (Int32)this.Map.Insert("InsertPedimentoSeleccion", seleccion);
                }

                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves the pedimento selections
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPedimentoSeleccion> SelectPedimentoSelecciones(SATPedimentoFinder pedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<SATPedimentoSeleccion>("SelectPedimentoSelecciones", pedimento);
        }

        /// <summary>
        /// Register a collection of pedimnetos observations in the database from the director
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <param name="observaciones">Reference to the collection that contains the needed information</param>
        public void SetPedimentoObservaciones(SATPedimento pedimento, IList<SATPedimentoEncabezado> observaciones)
        {
            this.Map.BeginTransaction();
            try
            {
                foreach (SATPedimentoEncabezado observacion in observaciones)
                {
                    observacion.IdSATPedimento = pedimento.IdSATPedimento;
                    this.Map.Update("SetPedimentoObservaciones", observacion);
                }

                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Register a collection of pedimnetos 'partidas's in the database from the director
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <param name="partidas">Reference to the collection that contains the needed information</param>
        public void SetPedimentoPartidas(SATPedimento pedimento, IList<SATPartida> partidas)
        {
            this.Map.BeginTransaction();
            try
            {
                this.Map.Delete("DeletePedimentoPartidas", pedimento.IdSATPedimento);
                foreach (SATPartida partida in partidas)
                {
                    partida.IdSATPedimento = pedimento.IdSATPedimento;
                    partida.IdSATPartida = (Int32)this.Map.Insert("InsertPedimentoPartida", partida);
                }

                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves the pedimento 'partidas's
        /// </summary>
        /// <param name="pedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPartida> SelectPedimentoPartidas(SATPedimentoFinder pedimento)
        {
            return this.Map.QueryForList<SATPartida>("SelectPedimentoPartidas", pedimento);
        }

        /// <summary>
        /// Register a collection of pedimnetos 'partidas's vehicles in the database from the director
        /// </summary>
        /// <param name="partida">Reference to the object that contains the needed information</param>
        /// <param name="vehiculos">Reference to the collection that contains the needed information</param>
        public void SetPartidaVehiculos(SATPartida partida, IList<SATPartidaVehiculo> vehiculos)
        {
            this.Map.BeginTransaction();
            try
            {
                this.Map.Delete("DeletePartidaVehiculos", partida);
                foreach (SATPartidaVehiculo vehiculo in vehiculos)
                {
                    vehiculo.IdSATPartida = partida.IdSATPartida;
                    vehiculo.IdSATPartidaVehiculo = (Int32)this.Map.Insert("InsertPartidaVehiculo", vehiculo);
                }

                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves the pedimento 'partidas's vehicles
        /// </summary>
        /// <param name="partida">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPartidaVehiculo> SelectPartidaVehiculos(SATPedimentoFinder partida)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<SATPartidaVehiculo>("SelectPartidaVehiculos", partida);
        }

        /// <summary>
        /// Register a collection of pedimnetos 'partidas's permisos in the database from the director
        /// </summary>
        /// <param name="partida">Reference to the object that contains the needed information</param>
        /// <param name="permisos">Reference to the collection that contains the needed information</param>
        public void SetPartidaPermisos(SATPartida partida, IList<SATPartidaPermiso> permisos)
        {
            this.Map.BeginTransaction();
            try
            {
                this.Map.Delete("DeletePartidaPermisos", partida);
                foreach (SATPartidaPermiso permiso in permisos)
                {
                    permiso.IdSATPartida = partida.IdSATPartida;
                    permiso.IdSATPartidaPermiso = (Int32)this.Map.Insert("InsertPartidaPermiso", permiso);
                }

                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves the pedimento 'partidas's permisos
        /// </summary>
        /// <param name="partida">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPartidaPermiso> SelectPartidaPermisos(SATPedimentoFinder partida)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<SATPartidaPermiso>("SelectPartidaPermisos", partida);
        }

        /// <summary>
        /// Register a collection of pedimnetos 'partidas's identificadores in the database from the director
        /// </summary>
        /// <param name="partida">Reference to the object that contains the needed information</param>
        /// <param name="identificadores">Reference to the collection that contains the needed information</param>
        public void SetPartidaIdentificadores(SATPartida partida, IList<SATPartidaIdentificador> identificadores)
        {
            this.Map.BeginTransaction();
            try
            {
                this.Map.Delete("DeletePartidaIdentificadores", partida);
                foreach (SATPartidaIdentificador identificador in identificadores)
                {
                    identificador.IdSATPartida = partida.IdSATPartida;
                    identificador.IdSATPartidaIdentificador = (Int32)this.Map.Insert("InsertPartidaIdentificador", identificador);
                }

                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves the pedimento 'partidas's identificadores
        /// </summary>
        /// <param name="partida">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPartidaIdentificador> SelectPartidaIdentificadores(SATPedimentoFinder partida)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<SATPartidaIdentificador>("SelectPartidaIdentificadores", partida);
        }

        /// <summary>
        /// Register a collection of pedimnetos 'partidas's CCAs' in the database from the director
        /// </summary>
        /// <param name="partida">Reference to the object that contains the needed information</param>
        /// <param name="cuentasAduaneras">Reference to the collection that contains the needed information</param>
        public void SetPartidaCuentasAduaneras(SATPartida partida, IList<SATPartidaCuentaAduanera> cuentasAduaneras)
        {
            this.Map.BeginTransaction();
            try
            {
                this.Map.Delete("DeletePartidaCuentaAduanas", partida);
                foreach (SATPartidaCuentaAduanera cuentaAduanera in cuentasAduaneras)
                {
                    cuentaAduanera.IdSATPartida = partida.IdSATPartida;
                    cuentaAduanera.IdSATPartidaCuentaAduanera = (Int32)this.Map.Insert("InsertPartidaCuentaAduana", cuentaAduanera);
                }

                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves the pedimento 'partidas's CCAs
        /// </summary>
        /// <param name="partida">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPartidaCuentaAduanera> SelectPartidaCuentasAduaneras(SATPedimentoFinder partida)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<SATPartidaCuentaAduanera>("SelectPartidaCuentaAduaneras", partida);
        }

        /// <summary>
        /// Register a collection of pedimnetos 'partidas's rates in the database from the director
        /// </summary>
        /// <param name="partida">Reference to the object that contains the needed information</param>
        /// <param name="tasas">Reference to the collection that contains the needed information</param>
        public void SetPartidaTasas(SATPartida partida, IList<SATPartidaTasa> tasas)
        {
            this.Map.BeginTransaction();
            try
            {
                this.Map.Delete("DeletePartidaTasas", partida);
                foreach (SATPartidaTasa tasa in tasas)
                {
                    tasa.IdSATPartida = partida.IdSATPartida;
                    tasa.IdSATPartidaTasa = (Int32)this.Map.Insert("InsertPartidaTasa", tasa);
                }

                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves the pedimento 'partidas's rates
        /// </summary>
        /// <param name="partida">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPartidaTasa> SelectPartidaTasas(SATPedimentoFinder partida)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<SATPartidaTasa>("SelectPartidaTasas", partida);
        }

        /// <summary>
        /// Register a collection of pedimnetos 'partidas's contributions in the database from the director
        /// </summary>
        /// <param name="partida">Reference to the object that contains the needed information</param>
        /// <param name="contribuciones">Reference to the collection that contains the needed information</param>
        public void SetPartidaContribuciones(SATPartida partida, IList<SATPartidaContribucion> contribuciones)
        {
            this.Map.BeginTransaction();
            try
            {
                this.Map.Delete("DeletePartidaContribuciones", partida);
                foreach (SATPartidaContribucion contribucion in contribuciones)
                {
                    contribucion.IdSATPartida = partida.IdSATPartida;
                    contribucion.IdSATPartidaContribucion = (Int32)this.Map.Insert("InsertPartidaContribucion", contribucion);
                }

                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves the pedimento 'partidas's contributions
        /// </summary>
        /// <param name="partida">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPartidaContribucion> SelectPartidaContribuciones(SATPedimentoFinder partida)
        {
            return this.Map.QueryForList<SATPartidaContribucion>("SelectPartidaContribuciones", partida);
        }

        /// <summary>
        /// Register a collection of pedimnetos 'partidas's incidences in the database from the director
        /// </summary>
        /// <param name="partida">Reference to the object that contains the needed information</param>
        /// <param name="incidencias">Reference to the collection that contains the needed information</param>
        public void SetPartidaIncidencias(SATPartida partida, IList<SATPartidaIncidencia> incidencias)
        {
            this.Map.BeginTransaction();
            try
            {
                this.Map.Delete("DeletePartidaIncidencias", partida);
                foreach (SATPartidaIncidencia incidencia in incidencias)
                {
                    incidencia.IdSATPartida = partida.IdSATPartida;
                    incidencia.IdSATPartidaIncidencia = (Int32)this.Map.Insert("InsertPartidaIncidencia", incidencia);
                }

                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        public void SetPartidaObservaciones(SATPartida partida, IList<SATPartida> observaciones)
        {
            this.Map.BeginTransaction();
            try
            {
                foreach (SATPartida observacion in observaciones)
                {
                    observacion.IdSATPartida = partida.IdSATPartida;
                    this.Map.Update("SetPartidaObservaciones", observacion);
                }

                this.Map.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.Map.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves the pedimento 'partidas's incidences
        /// </summary>
        /// <param name="partida">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPartidaIncidencia> SelectPartidaIncidencias(SATPedimentoFinder partida)
        {
            return this.Map.QueryForList<SATPartidaIncidencia>("SelectPartidaIncidencias", partida);
        }

        /// <summary>
        /// Retrieve a pedimento with the document data from the cross box
        /// </summary>
        /// <param name="IdPrepedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public SATPedimento SelectPedimentoBrimelor(int IdPrepedimento)
        {
            return (SATPedimento)this.Map.QueryForObject("SelectPedimentoBrimelor", IdPrepedimento);
        }

        /// <summary>
        /// Retrieve a pedimento encabezado with the information of the cross box
        /// </summary>
        /// <param name="IdPrepedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public SATPedimentoEncabezado SelectPedimentoEncabezadoBrimelor(int IdPrepedimento)
        {
            return (SATPedimentoEncabezado)this.Map.QueryForObject("SelectPedimentoEncabezadoBrimelor", IdPrepedimento);
        }

        /// <summary>
        /// Retrieve a pedimento rectificacion with the information of the cross box
        /// </summary>
        /// <param name="IdPrepedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public SATPedimentoRectificacion SelectPedimentoRectificacionBrimelor(int IdPrepedimento)
        {
            return (SATPedimentoRectificacion)this.Map.QueryForObject("SelectPedimentoRectificacionBrimelor", IdPrepedimento);
        }

        /// <summary>
        /// Retrieve a collection of pedimento transports with the information of the cross box
        /// </summary>
        /// <param name="IdPrepedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPedimentoTransporte> SelectPedimentoTransportesBrimelor(int IdPrepedimento)
        {
            return (IList<SATPedimentoTransporte>)this.Map.QueryForList<SATPedimentoTransporte>("SelectPedimentoTransportesBrimelor", IdPrepedimento);
        }

        /// <summary>
        /// Retrieves a collection of pedimento guias with the information of the cross box
        /// </summary>
        /// <param name="IdPrepedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPedimentoGuia> SelectPedimentoGuiasBrimelor(int IdPrepedimento)
        {
            return (IList<SATPedimentoGuia>)this.Map.QueryForList<SATPedimentoGuia>("SelectPedimentoGuiasBrimelor", IdPrepedimento);
        }

        /// <summary>
        /// Retrieves a collection of pedimento containers with the information of the cross box
        /// </summary>
        /// <param name="IdPrepedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPedimentoContenedor> SelectPedimentoContenedoresBrimelor(int IdPrepedimento)
        {
            return (IList<SATPedimentoContenedor>)this.Map.QueryForList<SATPedimentoContenedor>("SelectPedimentoContenedoresBrimelor", IdPrepedimento);
        }

        /// <summary>
        /// Retieves a collection of pedimento invoices with the information of the cross box
        /// </summary>
        /// <param name="IdPrepedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPedimentoFactura> SelectPedimentoFacturasBrimelor(int IdPrepedimento)
        {
            return (IList<SATPedimentoFactura>)this.Map.QueryForList<SATPedimentoFactura>("SelectPedimentoFacturasBrimelor", IdPrepedimento);
        }

        /// <summary>
        /// Retrieves a collection of pedimento dates with the information of the cross box
        /// </summary>
        /// <param name="IdPrepedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPedimentoFecha> SelectPedimentoFechasBrimelor(int IdPrepedimento)
        {
            return (IList<SATPedimentoFecha>)this.Map.QueryForList<SATPedimentoFecha>("SelectPedimentoFechasBrimelor", IdPrepedimento);
        }

        /// <summary>
        /// Retrieves a collection of pedimento identifiers with the information of the cross box
        /// </summary>
        /// <param name="IdPrepedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPedimentoIdentificador> SelectPedimentoIdentificadoresBrimelor(int IdPrepedimento)
        {
            return (IList<SATPedimentoIdentificador>)this.Map.QueryForList<SATPedimentoIdentificador>("SelectPedimentoIdentificadoresBrimelor", IdPrepedimento);
        }

        /// <summary>
        /// Retrieves a collection of pedimento CCAs with the information of the cross box
        /// </summary>
        /// <param name="IdPrepedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPedimentoCuentaAduanera> SelectPedimentoCuentasAduanerasBrimelor(int IdPrepedimento)
        {
            return (IList<SATPedimentoCuentaAduanera>)this.Map.QueryForList<SATPedimentoCuentaAduanera>("SelectPedimentoCuentasAduanerasBrimelor", IdPrepedimento);
        }

        /// <summary>
        /// Retrieves a collection of pedimento rates with the information of the cross box
        /// </summary>
        /// <param name="IdPrepedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPedimentoTasa> SelectPedimentoTasasBrimelor(int IdPrepedimento)
        {
            return (IList<SATPedimentoTasa>)this.Map.QueryForList<SATPedimentoTasa>("SelectPedimentoTasasBrimelor", IdPrepedimento);
        }

        /// <summary>
        /// Retrieves a collection of pedimento contributions with the information of the cross box
        /// </summary>
        /// <param name="IdPrepedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPedimentoContribucion> SelectPedimentoContribucionesBrimelor(int IdPrepedimento)
        {
            return (IList<SATPedimentoContribucion>)this.Map.QueryForList<SATPedimentoContribucion>("SelectPedimentoContribucionesBrimelor", IdPrepedimento);
        }

        /// <summary>
        /// Retrieves a collection of pedimento unloadings with the information of the cross box
        /// </summary>
        /// <param name="IdPrepedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPedimentoDescargo> SelectPedimentoDescargosBrimelor(int IdPrepedimento)
        {
            return (IList<SATPedimentoDescargo>)this.Map.QueryForList<SATPedimentoDescargo>("SelectPedimentoDescargosBrimelor", IdPrepedimento);
        }

        public IList<SATPedimentoDestinatario> SelectPedimentoDestinatariosBrimelor(int IdPrepedimento)
        {
            return (IList<SATPedimentoDestinatario>)this.Map.QueryForList<SATPedimentoDestinatario>("SelectPedimentoDestinatariosBrimelor", IdPrepedimento);
        }

        /// <summary>
        /// Retrieves a collection of pedimento selections with the information of the cross box
        /// </summary>
        /// <param name="IdPrepedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPedimentoSeleccion> SelectPedimentoSeleccionesBrimelor(int IdPrepedimento)
        {
            return (IList<SATPedimentoSeleccion>)this.Map.QueryForList<SATPedimentoSeleccion>("SelectPedimentoSeleccionesBrimelor", IdPrepedimento);
        }

        /// <summary>
        /// Retrieves a collection of pedimento diferencia de contribuciones with the information of the cross box
        /// </summary>
        /// <param name="IdPrepedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPedimentoDiferenciaContribucion> SelectPedimentoDiferenciasContribucionesBrimelor(int IdPrepedimento)
        {
            return (IList<SATPedimentoDiferenciaContribucion>)this.Map.QueryForList<SATPedimentoDiferenciaContribucion>("SelectPedimentoDiferenciasContribucionesBrimelor", IdPrepedimento);
        }

        /// <summary>
        /// Retrieves a collection of pedimento partidas with the information of the cross box
        /// </summary>
        /// <param name="IdPrepedimento">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPartida> SelectPedimentoPartidasBrimelor(int IdPrepedimento)
        {
            return (IList<SATPartida>)this.Map.QueryForList<SATPartida>("SelectPedimentoPartidasBrimelor", IdPrepedimento);
        }

        /// <summary>
        /// Retrieves a collection of pedimento partidas vehiculos with the information of the cross box
        /// </summary>
        /// <param name="IdPartida">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPartidaVehiculo> SelectPartidaVehiculosBrimelor(int IdPartida)
        {
            return (IList<SATPartidaVehiculo>)this.Map.QueryForList<SATPartidaVehiculo>("SelectPartidaVehiculosBrimelor", IdPartida);
        }

        /// <summary>
        /// Retrieves a collection of pedimento partidas permisos with the information of the cross box
        /// </summary>
        /// <param name="IdPartida">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPartidaPermiso> SelectPartidaPermisosBrimelor(int IdPartida)
        {
            return (IList<SATPartidaPermiso>)this.Map.QueryForList<SATPartidaPermiso>("SelectPartidaPermisosBrimelor", IdPartida);
        }

        /// <summary>
        /// Retrieves a collection of pedimento partidas identifiers with the information of the cross box
        /// </summary>
        /// <param name="IdPartida">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPartidaIdentificador> SelectPartidaIdentificadoresBrimelor(int IdPartida)
        {
            return (IList<SATPartidaIdentificador>)this.Map.QueryForList<SATPartidaIdentificador>("SelectPartidaIdentificadoresBrimelor", IdPartida);
        }

        /// <summary>
        /// Retrieves a collection of pedimento partidas CCAs with the information of the cross box
        /// </summary>
        /// <param name="IdPartida">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPartidaCuentaAduanera> SelectPartidaCuentasAduanerasBrimelor(int IdPartida)
        {
            return (IList<SATPartidaCuentaAduanera>)this.Map.QueryForList<SATPartidaCuentaAduanera>("SelectPartidaCuentasAduanerasBrimelor", IdPartida);
        }

        /// <summary>
        /// Retrieves a collection of pedimento partidas rates with the information of the cross box
        /// </summary>
        /// <param name="IdPartida">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPartidaTasa> SelectPartidaTasasBrimelor(int IdPartida)
        {
            return (IList<SATPartidaTasa>)this.Map.QueryForList<SATPartidaTasa>("SelectPartidaTasasBrimelor", IdPartida);
        }

        /// <summary>
        /// Retrieves a collection of pedimento partidas contributions with the information of the cross box
        /// </summary>
        /// <param name="IdPartida">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPartidaContribucion> SelectPartidaContribucionesBrimelor(int IdPartida)
        {
            return (IList<SATPartidaContribucion>)this.Map.QueryForList<SATPartidaContribucion>("SelectPartidaContribucionesBrimelor", IdPartida);
        }

        /// <summary>
        /// Retrieves a collection of pedimento partidas incidences with the information of the cross box
        /// </summary>
        /// <param name="IdPartida">Reference to the object that contains the needed information</param>
        /// <returns></returns>
        public IList<SATPartidaIncidencia> SelectPartidaIncidenciasBrimelor(int IdPartida)
        {
            return (IList<SATPartidaIncidencia>)this.Map.QueryForList<SATPartidaIncidencia>("SelectPartidaIncidenciasBrimelor", IdPartida);
        }

        /// <summary>
        /// Retrieves a collection of datasource values
        /// </summary>
        /// <returns></returns>
        public IList<ListItem> SelectDataSourcesDropDownList()
        {
            return (IList<ListItem>)this.Map.QueryForList<ListItem>("SelectDataSourcesDropDownList", null);
        }

        public SATPedimentoProperties ST_SelectPedimentoFromSAT(SATPedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<SATPedimentoProperties>("ST_SelectPedimentoFromSAT", param);
        }

        public SATInvoiceProperties ST_SelectInvoiceStatusFromSAT(SATPedimentoFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<SATInvoiceProperties>("ST_SelectInvoiceStatusFromSAT", param);
        }

        public SATPedimentoProperties ST_CreatePedimentoFromSAT(SATPedimentoParams param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<SATPedimentoProperties>("ST_CreatePedimentoFromSAT", param);
        }

        public int SelectQtyFilesLoaded(int idFile)
        {
            return Map.QueryForObject<int>("SelectQtyFilesLoaded", idFile);
        }

        public IList<SATPedimentoEncabezado> SelectSATPedimentoGeneralData(int idFile)
        {
            return Map.QueryForList<SATPedimentoEncabezado>("SelectSATPedimentoGeneralData", idFile);
        }

        public Pedimento SelectSATPedimentoHeader(SATPedimentoFinder finder)
        {
            return Map.QueryForObject<Pedimento>("SelectSATPedimentoHeader", finder);
        }

        public IList<GlosaContribuciones> SelectContribucionesSAT_NivelPedimento(SATPedimentoFinder finder)
        {
            return Map.QueryForList<GlosaContribuciones>("SelectContribucionesSAT_NivelPedimento", finder);
        }

        public IList<GlosaContribuciones> SelectContribucionesSAT_NivelPartida(SATPedimentoFinder finder)
        {
            return Map.QueryForList<GlosaContribuciones>("SelectContribucionesSAT_NivelPartida", finder);
        }

        public IList<GLOSARectificaciones> SelectSATRectificaciones(SATPedimentoFinder finder)
        {
            return Map.QueryForList<GLOSARectificaciones>("SelectSATRectificaciones", finder);
        }

        public IList<FacturaCompra> SelectInvoicesFromSAT(SATPedimentoFinder finder)
        {
            return Map.QueryForList<FacturaCompra>("SelectInvoicesFromSAT", finder);
        }

        public IList<SATPartida> SelectPedimentoPartidasObservacionesBrimelor(int IdPrepedimento)
        {
            IList<SATPartida> listOfPartidas = Map.QueryForList<SATPartida>("SelectPedimentoPartidasObservacionesBrimelor", IdPrepedimento);
            return listOfPartidas;
        }

        public SATPedimentoRectificacion SelectRectificacionesSAT(SATPedimentoParams finder)
        {
            return Map.QueryForObject<SATPedimentoRectificacion>("SelectSATRectificacionesObject", finder);
        }

        public string getAliasMetodoValorizacion(string MetodoValorizacion)
        {
            return Map.QueryForObject<string>("getAliasMetodoValorizacion", MetodoValorizacion);
        }

        public string getAliasClaveVinculacion(string ClaveVinculacion)
        {
            return Map.QueryForObject<string>("getAliasClaveVinculacion", ClaveVinculacion);
        }

        public IList<SATPartida> SelectPedimentoPartidasBrimelorAudit(int IdPrepedimento)
        {
            return Map.QueryForList<SATPartida>("SelectPedimentoPartidasBrimelorAudit", IdPrepedimento);
        }

        public SATStatusPedimento SelectSATStatusPedimento(int IdStatus)
        {
            return Map.QueryForObject<SATStatusPedimento>("SelectSATStatusPedimento", IdStatus);
        }

        public void IncreaseSATStatusPedimentoAttempts(int IdStatus)
        {
            Map.Update("IncreaseSATStatusPedimentoAttempts", IdStatus);
        }

        public void UpdateSATStatusPedimentoTransferred(int IdStatus)
        {
            Map.Update("UpdateSATStatusPedimentoTransferred", IdStatus);
        }

        public void DeletePedimentoReference(int IdPedimento)
        {
            Map.Update("DeletePedimentoReference", IdPedimento);
        }

        public int EnsureSATStatusPedimento(string Pedimento, string Patente, string SeccionAduanera)
        {
            Dictionary<string, object> finder = new Dictionary<string, object>();
            finder.Add("Pedimento", Pedimento);
            finder.Add("Patente", Patente);
            finder.Add("SeccionAduanera", SeccionAduanera);
            return Map.QueryForObject<int>("EnsureSATStatusPedimento", finder);
        }

        public IList<string> SelectClavesUOMPedimento(SATPedimentoParams p_SATPedimentoParams)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<string>("SelectClavesUOMPedimento", p_SATPedimentoParams);
        }

        public int SelectClaveTipoPedimento(string NumeroPedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("selectClaveTipoPedimento", NumeroPedimento);
        }

        /// <summary>
        /// Retrieves the 504 registers of the pedimento
        /// </summary>
        /// <param name="IdSATPedimento">Identifier of the pedimento</param>
        /// <returns></returns>
        public IList<Register504> selectRegistro504ByIdSATPedimento(int IdSATPedimento)
        {
            return (IList<Register504>)this.Map.QueryForList<Register504>("SelectRegistro504ByIdSATPedimento", IdSATPedimento);
        }

        public IList<Register502> selectRegistro502ByIdSATPedimento(int IdSATPedimento)
        {
            return (IList<Register502>)this.Map.QueryForList<Register502>("SelectRegistro502ByIdSATPedimento", IdSATPedimento);
        }
    }
}
