/*
 * Business-layer access to SATPedimento records and their child lists, all delegated to
 * SATPedimentoDAL. Every method creates its own SATPedimentoDAL, so no state is shared between
 * calls beyond what the base class keeps from the LoginInfo. Queries fill a fresh
 * SATPedimentoFinder with criteria, or take one from the caller, and return what the DAL yields.
 * The three patente/aduana/numero lookups differ only in how they set Newest and DataSource.
 * Writes pass a parent object, a SATPedimento or a SATPartida, together with a child list to the
 * DAL method of the same name.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
	public partial class SATPedimentoBLL : GenericBLL<SATPedimento, SATPedimentoDAL, int, SATPedimentoFinder>
	{
		/// <summary>
		/// Does no work of its own: the LoginInfo goes only to the generic base constructor.
		/// </summary>
		public SATPedimentoBLL(LoginInfo info): base(info)
		{
        }

		/// <summary>
		/// Returns the first row of a search on patente, aduana and numero with Newest set to true,
		/// or null when nothing matches, so callers must check for null.
		/// </summary>
		public SATPedimento SearchPedimento(string patente, string aduana, string numero)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			SATPedimentoFinder finder = new SATPedimentoFinder();
			finder.Patente = patente;
			finder.Aduana = aduana;
			finder.Numero = numero;
			// Newest is true only here and in GetPedimentosByDates; SearchPedimentoBySource and
			// SearchPedimentoAll leave it null.
			finder.Newest = true;
			// Left null so the search does not narrow on a data source; only
			// SearchPedimentoBySource passes a value.
			finder.DataSource = null;

            IList<SATPedimento> ped = df.SearchPedimentos(finder);

            // The first row is whatever the DAL lists first; later rows are dropped, and an empty
            // list gives null.
            if (ped.Count > 0)
            {
                return ped[0];
            }
            else
                return null;
        }

		/// <summary>
		/// Same key as SearchPedimento, but it filters on the given dataSource character and leaves
		/// Newest null. The first matching row is returned, or null when there is none.
		/// </summary>
		public SATPedimento SearchPedimentoBySource(string patente, string aduana, string numero, char dataSource)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			SATPedimentoFinder finder = new SATPedimentoFinder();
			finder.Patente = patente;
			finder.Aduana = aduana;
			finder.Numero = numero;
			finder.Newest = null;
			finder.DataSource = dataSource;

            IList<SATPedimento> ped = df.SearchPedimentos(finder);

            if (ped.Count > 0)
            {
                return ped[0];
            }
            else
                return null;
        }

		/// <summary>
		/// Returns every row for the key, with both Newest and DataSource null; the list may be
		/// empty, and it is not trimmed to one item.
		/// </summary>
		public IList<SATPedimento> SearchPedimentoAll(string patente, string aduana, string numero)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			SATPedimentoFinder finder = new SATPedimentoFinder();
			finder.Patente = patente;
			finder.Aduana = aduana;
			finder.Numero = numero;
			finder.Newest = null;
			finder.DataSource = null;

            IList<SATPedimento> ped = df.SearchPedimentos(finder);

            return ped;
        }

		/// <summary>
		/// Passes the caller's finder to the DAL as it is, so only the filters the caller set
		/// apply.
		/// </summary>
		public IList<SATPedimento> SearchPedimentos(SATPedimentoFinder finder)
		{
            SATPedimentoDAL df = new SATPedimentoDAL();

            return df.SearchPedimentos(finder);
        }

        /// <summary>
        /// Only IdGLOSAFilesLoaded is set; every other finder property keeps its default.
        /// </summary>
        public IList<SATPedimento> GetPedimentosByGLOSAFilesLoaded(int idGLOSAFilesLoaded)
        {
            SATPedimentoDAL df = new SATPedimentoDAL();
            SATPedimentoFinder finder = new SATPedimentoFinder();
            finder.IdGLOSAFilesLoaded = idGLOSAFilesLoaded;

            return df.SearchPedimentos(finder);
        }

        /// <summary>
        /// Newest is true and the two dates go into FechaPagoInicial and FechaPagoFinal; the DAL
        /// decides whether these bounds are inclusive.
        /// </summary>
        public IList<SATPedimento> GetPedimentosByDates(DateTime dateStart, DateTime dateEnd)
        {
            SATPedimentoDAL df = new SATPedimentoDAL();
            SATPedimentoFinder finder = new SATPedimentoFinder();
            finder.Newest = true;
            finder.FechaPagoInicial = dateStart;
            finder.FechaPagoFinal = dateEnd;

            return df.SearchPedimentos(finder);
        }

		/// <summary>
		/// Saves the pedimento through the DAL; any validation is left to the DAL.
		/// </summary>
		public void SetPedimento(SATPedimento pedimento)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPedimento(pedimento);
		}

		/// <summary>
		/// The encabezado and rectificacion setters take only the child object, with no parent
		/// SATPedimento argument.
		/// </summary>
		public void SetPedimentoEncabezado(SATPedimentoEncabezado encabezado)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPedimentoEncabezado(encabezado);
		}

		public void SetPedimentoRectificacion(SATPedimentoRectificacion rectificacion)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPedimentoRectificacion(rectificacion);
		}

		/// <summary>
		/// From here to SetPedimentoPartidas, each setter passes the parent pedimento and its list
		/// to the DAL method of the same name, with no checks in this layer.
		/// </summary>
		public void SetPedimentoTransportes(SATPedimento pedimento,
			IList<SATPedimentoTransporte> transporte)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPedimentoTransportes(pedimento, transporte);
		}

		public void SetPedimentoGuias(SATPedimento pedimento, IList<SATPedimentoGuia> guias)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPedimentoGuias(pedimento, guias);
		}

		public void SetPedimentoContenedores(SATPedimento pedimento, IList<SATPedimentoContenedor> contenedores)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPedimentoContenedores(pedimento, contenedores);
		}

		public void SetPedimentoFacturas(SATPedimento pedimento, IList<SATPedimentoFactura> facturas)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPedimentoFacturas(pedimento, facturas);
		}

		public void SetPedimentoFechas(SATPedimento pedimento, IList<SATPedimentoFecha> fechas)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPedimentoFechas(pedimento, fechas);
		}

		public void SetPedimentoIdentificadores(
			SATPedimento pedimento, IList<SATPedimentoIdentificador> identificadores)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPedimentoIdentificadores(pedimento, identificadores);
		}

		public void SetPedimentoCuentasAduaneras(
			SATPedimento pedimento, 
			IList<SATPedimentoCuentaAduanera> cuentasAduaneras)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPedimentoCuentasAduaneras(pedimento, cuentasAduaneras);
		}

		public void SetPedimentoTasas(
			SATPedimento pedimento, 
			IList<SATPedimentoTasa> tasas)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPedimentoTasas(pedimento, tasas);
		}
		
		public void SetPedimentoContribuciones(
			SATPedimento pedimento, 
			IList<SATPedimentoContribucion> contribuciones)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPedimentoContribuciones(pedimento, contribuciones);
		}

        /// <summary>
        /// Observaciones arrive as a list of SATPedimentoEncabezado, the same type
        /// SetPedimentoEncabezado takes.
        /// </summary>
        public void SetPedimentoObservaciones(
            SATPedimento pedimento,
            IList<SATPedimentoEncabezado> observaciones)
        {
            SATPedimentoDAL df = new SATPedimentoDAL();
            df.SetPedimentoObservaciones(pedimento, observaciones);
        }

		public void SetPedimentoDescargos(
			SATPedimento pedimento, 
			IList<SATPedimentoDescargo> descargos)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPedimentoDescargos(pedimento, descargos);
		}

		public void SetPedimentoDestinatarios(
			SATPedimento pedimento, 
			IList<SATPedimentoDestinatario> destinatarios)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPedimentoDestinatarios(pedimento, destinatarios);
		}

		public void SetPedimentoDiferenciasContribuciones(
			SATPedimento pedimento, 
			IList<SATPedimentoDiferenciaContribucion> diferenciasContribuciones)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPedimentoDiferenciasContribuciones(
				pedimento, diferenciasContribuciones);
		}

		public void SetPedimentoSelecciones(
			SATPedimento pedimento, 
			IList<SATPedimentoSeleccion> selecciones)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPedimentoSelecciones(pedimento, selecciones);
		}

		/// <summary>
		/// Saves the partidas of a pedimento; the SetPartida* methods below take a SATPartida as
		/// their parent instead.
		/// </summary>
		public void SetPedimentoPartidas
			(SATPedimento pedimento, IList<SATPartida> partidas)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPedimentoPartidas(pedimento, partidas);
		}

		public void SetPartidaVehiculos(
			SATPartida partida, IList<SATPartidaVehiculo> vehiculos)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPartidaVehiculos(partida, vehiculos);
		}

		public void SetPartidaPermisos(
			SATPartida partida, IList<SATPartidaPermiso> permisos)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPartidaPermisos(partida, permisos);
		}

		public void SetPartidaIdentificadores(
			SATPartida partida, IList<SATPartidaIdentificador> identificadores)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPartidaIdentificadores(partida, identificadores);
		}

		public void SetPartidaCuentasAduaneras(
			SATPartida partida, 
			IList<SATPartidaCuentaAduanera> cuentasAduaneras)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPartidaCuentasAduaneras(partida, cuentasAduaneras);
		}

		public void SetPartidaTasas(
			SATPartida partida, 
			IList<SATPartidaTasa> tasas)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPartidaTasas(partida, tasas);
		}
		
		public void SetPartidaContribuciones(
			SATPartida partida, 
			IList<SATPartidaContribucion> contribuciones)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPartidaContribuciones(partida, contribuciones);
		}

		public void SetPartidaIncidencias(
			SATPartida partida, 
			IList<SATPartidaIncidencia> incidencias)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPartidaIncidencias(partida, incidencias);
		}

		/// <summary>
		/// Observaciones here are a list of SATPartida, the same type as the parent argument.
		/// </summary>
		public void SetPartidaObservaciones(
			SATPartida partida, 
			IList<SATPartida> observaciones)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			df.SetPartidaObservaciones(partida, observaciones);
		}

		/// <summary>
		/// Builds a finder holding only IdSATPedimento and returns the single object from
		/// SelectPedimento.
		/// </summary>
		public SATPedimento GetPedimento(int IdSATPedimento)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			SATPedimentoFinder finder = new SATPedimentoFinder();
			finder.IdSATPedimento = IdSATPedimento;
			return df.SelectPedimento(finder);
		}

		/// <summary>
		/// Same id-only finder as GetPedimento, read through SelectPedimentoEncabezado.
		/// </summary>
		public SATPedimentoEncabezado GetPedimentoEncabezado(int IdSATPedimento)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			SATPedimentoFinder finder = new SATPedimentoFinder();
			finder.IdSATPedimento = IdSATPedimento;
			return df.SelectPedimentoEncabezado(finder);
		}

		/// <summary>
		/// Same id-only finder, read through SelectPedimentoRectificacion.
		/// </summary>
		public SATPedimentoRectificacion GetPedimentoRectificacion(int IdSATPedimento)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			SATPedimentoFinder finder = new SATPedimentoFinder();
			finder.IdSATPedimento = IdSATPedimento;
			return df.SelectPedimentoRectificacion(finder);
		}
		
		/// <summary>
		/// The list getters from here down all use an id-only finder and return the DAL's list for
		/// that pedimento.
		/// </summary>
		public IList<SATPedimentoCuentaAduanera> GetPedimentoCuentasAduaneras(int IdSATPedimento)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			SATPedimentoFinder finder = new SATPedimentoFinder();
			finder.IdSATPedimento = IdSATPedimento;
			return df.SelectPedimentoCuentasAduaneras(finder);

		}

		/// <summary>
		/// Returns the descargos for the given id from SelectPedimentoDescargos.
		/// </summary>
		public IList<SATPedimentoDescargo> GetPedimentoDescargos(int IdSATPedimento)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			SATPedimentoFinder finder = new SATPedimentoFinder();
			finder.IdSATPedimento = IdSATPedimento;
			return df.SelectPedimentoDescargos(finder);

		}
		

		/// <summary>
		/// Returns the destinatarios for the given id from SelectPedimentoDestinatarios.
		/// </summary>
		public IList<SATPedimentoDestinatario> GetPedimentoDestinatarios(int IdSATPedimento)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			SATPedimentoFinder finder = new SATPedimentoFinder();
			finder.IdSATPedimento = IdSATPedimento;
			return df.SelectPedimentoDestinatarios(finder);

		}

		/// <summary>
		/// Returns the contenedores for the given id from SelectPedimentoContenedores.
		/// </summary>
		public IList<SATPedimentoContenedor> GetPedimentoContenedores(int IdSATPedimento)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			SATPedimentoFinder finder = new SATPedimentoFinder();
			finder.IdSATPedimento = IdSATPedimento;
			return df.SelectPedimentoContenedores(finder);

		}

		/// <summary>
		/// Returns the contribuciones for the given id from SelectPedimentoContribuciones.
		/// </summary>
		public IList<SATPedimentoContribucion> GetPedimentoContribuciones(int IdSATPedimento)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			SATPedimentoFinder finder = new SATPedimentoFinder();
			finder.IdSATPedimento = IdSATPedimento;
			return df.SelectPedimentoContribuciones(finder);

		}
		
		/// <summary>
		/// Reads the differences through SelectPedimentoDiferenciasContribuciones; the method below
		/// uses the same finder with a different DAL query.
		/// </summary>
		public IList<SATPedimentoDiferenciaContribucion> GetPedimentoDiferenciasContribuciones(int IdSATPedimento)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			SATPedimentoFinder finder = new SATPedimentoFinder();
			finder.IdSATPedimento = IdSATPedimento;
			return df.SelectPedimentoDiferenciasContribuciones(finder);

		}

		/// <summary>
		/// Same input as GetPedimentoDiferenciasContribuciones but calls
		/// SelectWithClavePedimentoDiferenciasContribuciones, so the choice of method picks the DAL
		/// query.
		/// </summary>
		public IList<SATPedimentoDiferenciaContribucion> SelectWithClavePedimentoDiferenciasContribuciones(int IdSATPedimento)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			SATPedimentoFinder finder = new SATPedimentoFinder();
			finder.IdSATPedimento = IdSATPedimento;
			return df.SelectWithClavePedimentoDiferenciasContribuciones(finder);

		}

		/// <summary>
		/// Returns the facturas for the given id from SelectPedimentoFacturas.
		/// </summary>
		public IList<SATPedimentoFactura> GetPedimentoFacturas(int IdSATPedimento)
		{
			SATPedimentoDAL df = new SATPedimentoDAL();
			SATPedimentoFinder finder = new SATPedimentoFinder();
			finder.IdSATPedimento = IdSATPedimento;
			return df.SelectPedimentoFacturas(finder);

		}



	}
}
