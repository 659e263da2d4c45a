namespace SupplyTrack.BLL
{
	using System;
	using System.Collections.Generic;
	using SupplyTrack.Objects;
	using SupplyTrack.DAL;
#if false // namespace no part provides; nothing in this file uses it
	using SupplyTrack.Common.Log;
#endif
	using VUCEM = SupplyTrack.Objects.VUCEM;
	using SupplyTrack.Logwrapper;
	using System.Web;
	using System.Resources;

	public partial class SATPedimentoBLL : GenericBLL<SATPedimento, SATPedimentoDAL, int, SATPedimentoFinder>
	{
		public SATPedimento StorePedimentoCompleto(VUCEM.pedimento objVUCEMPedimento, string Aduana, string Patente, string Pedimento)
		{
			SATPedimento objSATPedimento = new SATPedimento();

			objSATPedimento.ModifiedDate = DateTime.Now;
			objSATPedimento.DataSource = 'V';
			objSATPedimento.PatenteAduanal = Patente;
			objSATPedimento.NumeroPedimento = Pedimento;
			objSATPedimento.AduanaDespacho = Aduana;
			objSATPedimento.Newest = true;

			
			if( objVUCEMPedimento.ImportadorExportador.Fechas == null)
				objSATPedimento.FechaPago = DateTime.MinValue;
			else
			{
				foreach (VUCEM.fechas row in objVUCEMPedimento.ImportadorExportador.Fechas)
				{
					if (row.Tipo.Clave == "2")
					{
						objSATPedimento.FechaPago = row.Fecha;
						break;
					}
				}
			}

			objSATPedimento.ClaveDocumento = objVUCEMPedimento.Encabezado.ClaveDocumento.Clave == null ? string.Empty : objVUCEMPedimento.Encabezado.ClaveDocumento.Clave;
			objSATPedimento.ClaveTipoOperacion = objVUCEMPedimento.Encabezado.TipoOperacion.Clave == null ? string.Empty : objVUCEMPedimento.Encabezado.TipoOperacion.Clave;
			objSATPedimento.RfcContribuyente = objVUCEMPedimento.ImportadorExportador.Rfc;
			SetPedimento(objSATPedimento);


			// ENCABEZADO
			SATPedimentoEncabezado objSATEncabezado = new SATPedimentoEncabezado();
			objSATEncabezado.AduanaEntradaSalida = objVUCEMPedimento.Encabezado.AduanaEntradaSalida.Clave;
			objSATEncabezado.CalleContribuyente = objVUCEMPedimento.ImportadorExportador.Domicilio.Calle;
			objSATEncabezado.CiudadMunicipioContribuyente = objVUCEMPedimento.ImportadorExportador.Domicilio.CiudadMunicipio;
			objSATEncabezado.ClaveDestinoMercancia = objVUCEMPedimento.Encabezado.Destino.Clave;
			objSATEncabezado.ClaveEntidadFederativaContribuyente =objVUCEMPedimento.ImportadorExportador.Domicilio.Pais;
			objSATEncabezado.ClavePaisContribuyente = objVUCEMPedimento.ImportadorExportador.Domicilio.Pais;
			if (objVUCEMPedimento.Rectificacion != null && objVUCEMPedimento.PedimentoComplemetario == null)
				objSATEncabezado.ClaveTipoPedimento = "2";
			else if (objVUCEMPedimento.PrevioConsolidado != null)
				objSATEncabezado.ClaveTipoPedimento = "3";
			else if (objVUCEMPedimento.InformesIndustriaAutomotriz != null)
				objSATEncabezado.ClaveTipoPedimento = "5";
			else if (objVUCEMPedimento.PedimentoComplemetario != null && objVUCEMPedimento.Rectificacion == null)
				objSATEncabezado.ClaveTipoPedimento = "6";
			else if (objVUCEMPedimento.PedimentoComplemetario != null && objVUCEMPedimento.Rectificacion != null)
				objSATEncabezado.ClaveTipoPedimento = "9";
			else objSATEncabezado.ClaveTipoPedimento = "1";
			objSATEncabezado.ClaveTransporteArribo = objVUCEMPedimento.Encabezado.MedioTrasnporteArribo.Clave;
			objSATEncabezado.ClaveTransporteEntrada = objVUCEMPedimento.Encabezado.MedioTrasnporteEntrada.Clave;
			objSATEncabezado.ClaveTransporteSalida = objVUCEMPedimento.Encabezado.MedioTrasnporteSalida.Clave;
			objSATEncabezado.CodigoPostalContribuyente = objVUCEMPedimento.ImportadorExportador.Domicilio.CodigoPostal;
			objSATEncabezado.CurpAgenteAduanal = objVUCEMPedimento.Encabezado.CurpApoderadomandatario;
			objSATEncabezado.CurpContribuyente = objVUCEMPedimento.ImportadorExportador.Curp;
			if (objVUCEMPedimento.ImportadorExportador.Fechas == null)
				objSATEncabezado.FechaPresentacion = null;
			else
			{
				foreach (VUCEM.fechas row in objVUCEMPedimento.ImportadorExportador.Fechas)
				{
					if (row.Tipo.Clave == "5" || row.Tipo.Clave == "1")
					{
						objSATEncabezado.FechaPresentacion = row.Fecha;
						break;
					}
				}
			}
			objSATEncabezado.NombreContribuyente = objVUCEMPedimento.ImportadorExportador.RazonSocial;
			objSATEncabezado.NumeroExteriorContribuyente = objVUCEMPedimento.ImportadorExportador.Domicilio.NumeroExterior;
			objSATEncabezado.NumeroInteriorContribuyente = objVUCEMPedimento.ImportadorExportador.Domicilio.NumeroInterior;
			objSATEncabezado.PesoBrutoMercancia = objVUCEMPedimento.Encabezado.pesoBruto;
			objSATEncabezado.RfcContribuyente = objVUCEMPedimento.ImportadorExportador.Rfc;
			objSATEncabezado.TipoCambio = objVUCEMPedimento.Encabezado.tipoCambio;
			objSATEncabezado.TotalEmbalajes = objVUCEMPedimento.ImportadorExportador.Embalajes;
			objSATEncabezado.TotalFletes = objVUCEMPedimento.ImportadorExportador.Fletes;
			objSATEncabezado.TotalOtrosDeducibles = objVUCEMPedimento.ImportadorExportador.Otros;
			objSATEncabezado.TotalOtrosIncrementables = objVUCEMPedimento.ImportadorExportador.Incrementables;
			objSATEncabezado.TotalSeguros = objVUCEMPedimento.ImportadorExportador.Seguros;
			objSATEncabezado.IdSATPedimento = objSATPedimento.IdSATPedimento;

			if (objVUCEMPedimento.ImportadorExportador != null) objSATEncabezado.Bultos = objVUCEMPedimento.ImportadorExportador.Bultos;

			SetPedimentoEncabezado(objSATEncabezado);

				objSATEncabezado.Observaciones = RemoveStringSpace(objVUCEMPedimento.observaciones != null ? objVUCEMPedimento.observaciones : "");

			List<SATPedimentoEncabezado> lst = new List<SATPedimentoEncabezado>();
			lst.Add(objSATEncabezado);
			SetPedimentoObservaciones(objSATPedimento, lst);


			// CONTENEDORES
			if (objVUCEMPedimento.Contenedor != null)
			{
				IList<SATPedimentoContenedor> lstContenedor = new List<SATPedimentoContenedor>();
				foreach (VUCEM.contenedor obj in objVUCEMPedimento.Contenedor)
				{
					SATPedimentoContenedor item = new SATPedimentoContenedor();
					item.ClaveTipoContenedor = obj.TipoContenedor.Clave;
					item.NumeroContenedor = obj.Identificador;
					lstContenedor.Add(item);
				}
				SetPedimentoContenedores(objSATPedimento, lstContenedor);
			}

			// CONTRIBUCION
			if (objVUCEMPedimento.Tasas != null)
			{
				IList<SATPedimentoContribucion> lstContribucion = new List<SATPedimentoContribucion>();
				foreach (VUCEM.tasas obj in objVUCEMPedimento.Tasas)
				{
					SATPedimentoContribucion item = new SATPedimentoContribucion();
					item.ClaveContribucion = obj.Contribucion.Clave;
					item.ClaveFormaPago = obj.formaPago.Clave;
					item.Importe = obj.importe;
					lstContribucion.Add(item);
				}
				SetPedimentoContribuciones(objSATPedimento, lstContribucion);
			}

			//CUENTAS ADUANERAS
			if (objVUCEMPedimento.CuentasAduaneras != null)
			{
				IList<SATPedimentoCuentaAduanera> lstCuentaAduanera = new List<SATPedimentoCuentaAduanera>();
				foreach (VUCEM.cuentasAduaneras obj in objVUCEMPedimento.CuentasAduaneras)
				{
					SATPedimentoCuentaAduanera item = new SATPedimentoCuentaAduanera();
					item.CantidadUMC = obj.cantidadUMC;
					item.ClaveGarantia = obj.tipoGarantia;
					item.ClaveInstitucionEmisora = obj.InstitucionEmisora.Clave;
					item.ClaveTipoCuenta = obj.tipoCuenta;
					item.FechaConstancia = obj.fechaConstancia;
					item.FolioConstancia = obj.folioConstancia;
					item.NumeroCuenta = obj.numeroCuenta;
					item.TitulosAsignados = (decimal)0;
					item.TotalGarantia = obj.totalGarantia;
					item.ValorUnitarioTitulo = (decimal)0;

					lstCuentaAduanera.Add(item);
				}
				SetPedimentoCuentasAduaneras(objSATPedimento, lstCuentaAduanera);
			}

			// DESCARGOS
			if (objVUCEMPedimento.Descargos != null)
			{
				IList<SATPedimentoDescargo> lstDescargos = new List<SATPedimentoDescargo>();
				foreach (VUCEM.descargo obj in objVUCEMPedimento.Descargos)
				{
					SATPedimentoDescargo item = new SATPedimentoDescargo();
					item.AduanaOriginal = obj.AduanaOriginal.Clave;
					item.CantidadDescargada = obj.Cantidad;
					item.ClaveDocumentoOriginal = obj.ClaveDocumentoOriginal.Clave;
					item.ClaveUnidadMedidaOriginal = obj.UnidadMedida != null ? obj.UnidadMedida.Clave != null ? obj.UnidadMedida.Clave : null : null;//LO HAGO NULL SI ES QUE ES NULL
					item.FechaOperacionOriginal = obj.FechaPagoOriginal;
					item.FraccionOriginal = obj.FraccionOriginal;
					item.NumeroPedimentoOriginal = obj.PedimentoOriginal;
					item.PatenteAduanalOriginal = obj.PatenteOriginal;

					lstDescargos.Add(item);
				}
				SetPedimentoDescargos(objSATPedimento, lstDescargos);
			}

			//DESTINATARIOS
			if (objVUCEMPedimento.Destinatarios != null)
			{
				IList<SATPedimentoDestinatario> lstDestinatarios = new List<SATPedimentoDestinatario>();
				foreach (VUCEM.destinatarios obj in objVUCEMPedimento.Destinatarios)
				{
					SATPedimentoDestinatario item = new SATPedimentoDestinatario();
					item.Calle = obj.Domicilio.Calle;
					item.CiudadMunicipio = obj.Domicilio.CiudadMunicipio;
					item.ClaveEntidadFederativa = obj.EntidadFederativa;
					item.ClavePais = obj.Pais.Clave; ;
					item.CodigoPostal = obj.Domicilio.CodigoPostal;
					item.IdentificadorFiscal = obj.IdentificadorFiscal;
					item.Nombre = obj.Nombre;
					item.NumeroExterior = obj.Domicilio.NumeroExterior;
					item.NumeroInterior = obj.Domicilio.NumeroInterior;

					lstDestinatarios.Add(item);
				}
				SetPedimentoDestinatarios(objSATPedimento, lstDestinatarios);
			}

			//DIFERENCIAS CONTRIBUCIONES
			if (objVUCEMPedimento.DiferenciasContribuciones != null)
			{
				IList<SATPedimentoDiferenciaContribucion> lstDiferenciasContribucion = new List<SATPedimentoDiferenciaContribucion>();
				foreach (VUCEM.diferenciasContribuciones obj in objVUCEMPedimento.DiferenciasContribuciones)
				{
					SATPedimentoDiferenciaContribucion item = new SATPedimentoDiferenciaContribucion();
					item.ClaveFormaPago = obj.FormaPago.Clave;
					item.ClaveGravamen = obj.ClaveGravamen.Clave;
					item.Importe = obj.ImportePago;

					lstDiferenciasContribucion.Add(item);
				}
				SetPedimentoDiferenciasContribuciones(objSATPedimento, lstDiferenciasContribucion);
			}

			// FACTURAS
			if (objVUCEMPedimento.Facturas != null)
			{
				IList<SATPedimentoFactura> lstFacturas = new List<SATPedimentoFactura>();
				foreach (VUCEM.facturas obj in objVUCEMPedimento.Facturas)
				{
					SATPedimentoFactura item = new SATPedimentoFactura();
					item.IdentificadorFiscalProveedor= obj.identificadorFiscalProveedorComprador;
					item.ProveedorMercancia= obj.proveedorComprador;
					if (obj.fecha != DateTime.MinValue)
					{
						item.FechaFacturacion = obj.fecha;
					}
					else
					{
						item.FechaFacturacion = null;
					}
					item.NumeroFactura= obj.numero;
					item.ClaveTerminoFacturacion= obj.terminoFacturacion.Clave;
					item.ClaveMoneda= obj.moneda != null ? obj.moneda.Clave : null;
					item.ValorDolares= obj.valorDolares;
					item.ValorMonedaExtranjera= obj.valorMonedaExtranjera;
	
					lstFacturas.Add(item);
				}
				SetPedimentoFacturas(objSATPedimento, lstFacturas);
			}

			// FECHAS
			if (objVUCEMPedimento.ImportadorExportador != null)
			{
				IList<SATPedimentoFecha> lstFechas = new List<SATPedimentoFecha>();
				if (objVUCEMPedimento.ImportadorExportador.Fechas != null)
				{
					foreach (VUCEM.fechas obj in objVUCEMPedimento.ImportadorExportador.Fechas)
					{
						SATPedimentoFecha item = new SATPedimentoFecha();
						item.ClaveTipoFecha = obj.Tipo.Clave;
						item.FechaOperacion = obj.Fecha;
						lstFechas.Add(item);
					}
					SetPedimentoFechas(objSATPedimento, lstFechas);
				}
			}

			//GUIAS
			if (objVUCEMPedimento.Guias != null)
			{
				IList<SATPedimentoGuia> lstGuias = new List<SATPedimentoGuia>();
				foreach (VUCEM.guias obj in objVUCEMPedimento.Guias)
				{
					SATPedimentoGuia item = new SATPedimentoGuia();
					item.ClaveTipoGuia = obj.tipoGuia;
					item.NumeroGuiaManifiesto = obj.guiaManifiesto;
	
					lstGuias.Add(item);
				}
				SetPedimentoGuias(objSATPedimento, lstGuias);
			}

			//IDENTIFICADORES
			if (objVUCEMPedimento.Identificador != null)
			{
				IList<SATPedimentoIdentificador> lstIdentificadores = new List<SATPedimentoIdentificador>();
				foreach (VUCEM.identificadores obj in objVUCEMPedimento.Identificador.Identificadores)
				{
					SATPedimentoIdentificador item = new SATPedimentoIdentificador();
					item.ClaveIdentificador = obj.ClaveIdentificador.Clave;
					item.Complemento1 = obj.complemento1;
					item.Complemento2 = obj.complemento2;
					item.Complemento3 = obj.complemento3;
	
					lstIdentificadores.Add(item);
				}
				SetPedimentoIdentificadores(objSATPedimento, lstIdentificadores);
			}
			
			// PEDIMENTOS RECTIFICACION
			if (objVUCEMPedimento.Rectificacion != null && objVUCEMPedimento.Rectificacion.ClaveDocumento!=null)
			{
					SATPedimentoRectificacion item = new SATPedimentoRectificacion();
					item.ClaveDocumentoOriginal = objVUCEMPedimento.Rectificacion.ClaveDocumento.Clave;
					item.FechaPagoOriginal = objVUCEMPedimento.Rectificacion.FechaOriginal;
					item.NumeroPedimentoOriginal = objVUCEMPedimento.Rectificacion.PedimentoOriginal;
					item.PatenteAduanalOriginal = objVUCEMPedimento.Rectificacion.PatenteOriginal;
					item.SeccionAduaneraDespachoOriginal = objVUCEMPedimento.Rectificacion.AduanaOriginal.Clave;
					item.IdSATPedimento = objSATPedimento.IdSATPedimento;
					SetPedimentoRectificacion(item);
				
			}

			if (objVUCEMPedimento.Tasas != null)
			{
				IList<SATPedimentoTasa> lstTasa = new List<SATPedimentoTasa>();
				foreach (VUCEM.tasas obj in objVUCEMPedimento.Tasas)
				{
					SATPedimentoTasa item = new SATPedimentoTasa();

					item.ClaveContribucion = obj.Contribucion.Clave;
					item.ClaveTipoTasa = obj.TipoTasas.Clave;
					item.TasaAplicable = obj.tasaAplicable;

					lstTasa.Add(item);
				}
				SetPedimentoTasas(objSATPedimento, lstTasa);
			}

			if (objVUCEMPedimento.Transportes != null)
			{
				IList<SATPedimentoTransporte> lstTransportes = new List<SATPedimentoTransporte>();
				foreach (VUCEM.transportes obj in objVUCEMPedimento.Transportes)
				{
					SATPedimentoTransporte item = new SATPedimentoTransporte();

					item.Candados=obj.candados;
					item.ClavePaisTransporte=obj.paisTransporte.Clave;
					item.CurpTransportista=obj.curpTransportista;
					item.DomicilioTransportista=obj.domicilioTransportista;
					item.NombreTransportista=obj.nombre;
					item.RfcTransportista=obj.rfcTransportista;
					lstTransportes.Add(item);
				}
				SetPedimentoTransportes(objSATPedimento, lstTransportes);
			}

			return objSATPedimento;
		}

		public void StorePedimentoPartidas(SATPedimento objSATPedimento, IList<VUCEM.partida> lstPartidas)
		{
			#region PARTIDAS DEL PEDIMENTO

			IList<SATPartida> lstSATPartida = new List<SATPartida>();
			foreach (VUCEM.partida obj in lstPartidas)
			{
				SATPartida item = new SATPartida();

				item.CantidadUMC = obj.CantidadUnidadMedidaComercial;
				item.CantidadUMT = obj.CantidadUnidadMedidaTarifa;
				item.ClaveMetodoValoracion = obj.MetodoValoracion;
				item.ClavePaisOrigenDestino = obj.PaisOrigenDestino != null ? obj.PaisOrigenDestino.Clave : null;
				item.ClavePaisVendedorComprador = obj.PaisVendedorComprador != null ? obj.PaisVendedorComprador.Clave : null;
				item.ClaveUMC = obj.UnidadMedidaComercial != null ? obj.UnidadMedidaComercial.Clave : null;
				item.ClaveUMT = obj.UnidadMedidaTarifa != null ? obj.UnidadMedidaTarifa.Clave : null;
				item.ClaveVinculacion = obj.Vinculacion == null ? null : obj.Vinculacion.Trim();
				item.CodigoMercancia = obj.CodigoProducto == null ? null : obj.CodigoProducto.Trim();
				item.DescriptionMercancia = obj.DescripcionMercancia == null ? null : obj.DescripcionMercancia.Trim();
				item.FraccionArancelaria = obj.FraccionArancelaria == null ? null : obj.FraccionArancelaria.Trim();
				item.IdSATPedimento = objSATPedimento.IdSATPedimento;
				item.MarcaMercancia = obj.Marca == null ? null : obj.Marca.Trim();
				item.ModeloMercancia = obj.modelo == null ? null : obj.modelo.Trim();
				item.NumeroPartida = obj.NumeroPartida;
				item.Observaciones = obj.Observaciones == null ? null : RemoveStringSpace(obj.Observaciones);
				item.PrecioUnitario = obj.PrecioUnitario;
				item.SubdivisionFraccion = obj.SubdivisionFraccion == null ? null : obj.SubdivisionFraccion.Trim();
				item.ValorAduana = obj.ValorAduana;
				item.ValorAgregado = obj.ValorAgregado;
				item.ValorComercial = obj.ValorComercial;
				item.ValorDolares = obj.ValorDolares;
				
				lstSATPartida.Add(item);

			}
			SetPedimentoPartidas(objSATPedimento, lstSATPartida);
			#endregion PARTIDAS DEL PEDIMENTO
			#region LAS SUB LISTA DE CADA PARTIDA
			foreach (SATPartida item in lstSATPartida)
			{
				foreach (VUCEM.partida obj in lstPartidas)
				{
					if (obj.NumeroPartida == item.NumeroPartida)
					{
						//CUENTAS ADUANERAS
						if (obj.CuentasAduaneras != null)
						{
							IList<SATPartidaCuentaAduanera> lstPartidaCuentaAduanera = new List<SATPartidaCuentaAduanera>();
							foreach (VUCEM.cuentasAduaneras partidaCuentaAduanera in obj.CuentasAduaneras)
							{
								SATPartidaCuentaAduanera itempartidaCuentaAduanera = new SATPartidaCuentaAduanera();
								itempartidaCuentaAduanera.CantidadUMC = partidaCuentaAduanera.cantidadUMC;
								itempartidaCuentaAduanera.ClaveGarantia = partidaCuentaAduanera.tipoGarantia;
								itempartidaCuentaAduanera.ClaveInstitucionEmisora = partidaCuentaAduanera.InstitucionEmisora.Clave;
								itempartidaCuentaAduanera.ClaveTipoCuenta = partidaCuentaAduanera.tipoCuenta;
								itempartidaCuentaAduanera.FechaConstancia = partidaCuentaAduanera.fechaConstancia;
								itempartidaCuentaAduanera.FolioConstancia = partidaCuentaAduanera.folioConstancia;
								itempartidaCuentaAduanera.NumeroCuenta = partidaCuentaAduanera.numeroCuenta;
								itempartidaCuentaAduanera.TotalGarantia = partidaCuentaAduanera.totalGarantia;
								lstPartidaCuentaAduanera.Add(itempartidaCuentaAduanera);
							}
							SetPartidaCuentasAduaneras(item, lstPartidaCuentaAduanera);
						}

						// IDENTIFICADORES
						if (obj.Identificadores != null)
						{
							IList<SATPartidaIdentificador> lstIdentificador = new List<SATPartidaIdentificador>();
							foreach (VUCEM.identificadores identificador in obj.Identificadores)
							{
								SATPartidaIdentificador itemIdentificador = new SATPartidaIdentificador();
								itemIdentificador.ClaveIdentificador = identificador.ClaveIdentificador.Clave;
								itemIdentificador.Complemento1 = identificador.complemento1;
								itemIdentificador.Complemento2 = identificador.complemento2;
								itemIdentificador.Complemento3 = identificador.complemento3;
								lstIdentificador.Add(itemIdentificador);
							}
							SetPartidaIdentificadores(item, lstIdentificador);
						}

						// PERMISOS
						if (obj.Permisos != null)
						{
							IList<SATPartidaPermiso> lstPermiso = new List<SATPartidaPermiso>();
							foreach (VUCEM.permisos permiso in obj.Permisos)
							{
								SATPartidaPermiso itemPermiso = new SATPartidaPermiso();
								itemPermiso.CantidadUMT = permiso.CantidadUMTUMC;
								itemPermiso.ClavePermiso = permiso.ClavePermiso.Clave;
								itemPermiso.FirmaDescargo = permiso.FirmaDescargo;
								itemPermiso.NumeroPermiso = permiso.NumeroPermiso;
								itemPermiso.ValorComercialDolares = permiso.ValorComercialDolares;
								lstPermiso.Add(itemPermiso);
							}
							SetPartidaPermisos(item, lstPermiso);
						}

						if (obj.Gravamenes != null)
						{
							IList<SATPartidaTasa> lstTasa = new List<SATPartidaTasa>();
							IList<SATPartidaContribucion> lstPartidaContribucion = new List<SATPartidaContribucion>();
			
							foreach (VUCEM.gravamenes gravamen in obj.Gravamenes)
							{
								if (gravamen.tasas != null)
								{
									foreach (VUCEM.tasas2 tasa in gravamen.tasas)
									{
										SATPartidaTasa itemPartidaTasa = new SATPartidaTasa();
										itemPartidaTasa.ClaveContribucion = gravamen.claveGravamen.Clave;
										itemPartidaTasa.ClaveTipoTasa = tasa.clave.Clave;
										itemPartidaTasa.TasaAplicable = tasa.tasaAplicable;
										itemPartidaTasa.Importe = (decimal)0;
										lstTasa.Add(itemPartidaTasa);
									
									}
								}
								if (gravamen.importes != null)
								{
									foreach (VUCEM.importes importe in gravamen.importes)
									{
										SATPartidaContribucion itemPartidaContribucion = new SATPartidaContribucion();
										itemPartidaContribucion.ClaveContribucion = gravamen.claveGravamen.Clave;
										itemPartidaContribucion.ClaveFormaPago = importe.formaPago.Clave;
										itemPartidaContribucion.Importe = importe.importe;
										lstPartidaContribucion.Add(itemPartidaContribucion);
								
									}
								}
							}
							if (lstTasa.Count > 0) SetPartidaTasas(item, lstTasa);
							if (lstPartidaContribucion.Count > 0) SetPartidaContribuciones(item, lstPartidaContribucion);
						}

						// VEHICULOS
						if (obj.DatosVeiculos != null)
						{
							IList<SATPartidaVehiculo> lstPartidaVehiculos = new List<SATPartidaVehiculo>();
							foreach (VUCEM.datosVeiculos obj1 in obj.DatosVeiculos)
							{
								SATPartidaVehiculo itemPartidaVehiculo = new SATPartidaVehiculo();

								itemPartidaVehiculo.Kilometraje = obj1.kilometraje;
								itemPartidaVehiculo.VIN = obj1.vin;

								lstPartidaVehiculos.Add(itemPartidaVehiculo);
							}
							SetPartidaVehiculos(item, lstPartidaVehiculos);
						}
					}
				}
				
			}
			#endregion LAS SUB LISTA DE CADA PARTIDA
		}

		public void GeneraStatusPedimento(int paramIdField,string paramPatente,string paramPedimento, string paramSeccionAduanera,int? paramIdEntidadOperacion,int? paramIdUbicacionPedimento)
		{
			PedimentoDAL ped = new PedimentoDAL();
			SATPedimentoParams finder = new SATPedimentoParams();
			PedimentoFinder pedFinder = new PedimentoFinder();

			pedFinder.Patente = paramPatente;
			pedFinder.NumeroPedimento= paramPedimento;
			pedFinder.Seccion= paramSeccionAduanera;
			pedFinder.IdEntidadOperacion = LoginInfo.CurrentLoginInfo.IdCompany;
			

			finder.NumeroPedimento = paramPedimento;
			finder.Patente = paramPatente;
			finder.IdFile = paramIdField;
			finder.Aduana = paramSeccionAduanera;

			

			Pedimento pedimento = ped.SelectByGLOSA501(pedFinder);
			if (pedimento!=null)
			{
				finder.IdPrepedimento = pedimento.IdPrepedimento;
				finder.IdEntidadOperacion = pedimento.IdEntidadOperacion;
				finder.IdUbicacionDespacho = pedimento.IdUbicacion;
				finder.IdUbicacionPedimento = pedimento.IdUbicacionPedimento;
			}else{
				if(paramIdEntidadOperacion.HasValue && paramIdEntidadOperacion.HasValue)
				finder.IdEntidadOperacion = (int)paramIdEntidadOperacion;
				if(paramIdUbicacionPedimento.HasValue && paramIdUbicacionPedimento.HasValue)
				finder.IdUbicacionPedimento  = (int)paramIdUbicacionPedimento;
			}


			ST_CreatePedimentoFromSAT(finder);
		}

		public SATPedimentoRectificacion SelectRectificacionesSAT(SATPedimentoParams finder)
		{
			SATPedimentoDAL dal = new SATPedimentoDAL();
			return dal.SelectRectificacionesSAT(finder);
		}

	}
}
