/*
 * Hands GLOSA data to an IBatisNet SQL map, one named mapped statement per public method, and
 * returns the rows the mapper builds. Every method follows the same path: it creates the inherited
 * mapper from the library's default instance if that is still null, then passes its argument to
 * one mapped statement chosen by a string id. The insert methods pass the whole GLOSA object, and
 * each statement reads the properties it needs. The select methods return typed objects or lists
 * that the SQL map's result mappings fill in. Apart from that lazily created mapper, no state is
 * kept between calls, and the class imposes no call order.
 */
using System;
using System.Collections.Generic;

using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Derives from GenericDAL and fixes GLOSA as the entity, int as the key and GLOSAFinder as the
    /// filter type. The `mapper` field used by every method below is declared in the base class,
    /// not here.
    /// </summary>
    public class GLOSADAL : GenericDAL<GLOSA, int, GLOSAFinder>
    {
        /// <summary>
        /// Does no work beyond the base constructor and does not create the mapper. Each method
        /// therefore checks `mapper` for null before its first use.
        /// </summary>
        public GLOSADAL()
            : base()
        {
        }

        #region "Additional Methods"

        #region "Insert"

        #region TXT Layout

        /// <summary>
        /// Insert general data
        /// </summary>
        public void InsertGeneralData(GLOSA param)
        {
            // Every method in this class repeats this lazy step. Mapper.Instance() returns
            // IBatisNet's default, statically held mapper built from its configuration, so every
            // DAL instance ends up sharing the same mapper.
            if (mapper == null) mapper = Mapper.Instance();

            // The string is a statement id and must match an id in the SQL map exactly, or the
            // call fails at run time. Insert's return value is ignored, so any generated key the
            // statement reports is lost.
            mapper.Insert("InsertGeneralData", param);
        }

        /// <summary>
        /// Insert containers
        /// </summary>
        public void InsertContainers(GLOSA param)
        {
            // Each insert method runs one statement on its own. This class opens no transaction,
            // so the caller is responsible for grouping several inserts for one file.
            if (mapper == null) mapper = Mapper.Instance();

            mapper.Insert("InsertContainers", param);
        }

        /// <summary>
        /// Insert pedimento cases
        /// </summary>
        public void InsertPedimentoCases(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // The statement id is "InsertCasosPedimento", while the method is named
            // InsertPedimentoCases. Renaming the method does not touch the id, but changing the id
            // without changing the SQL map breaks the call.
            mapper.Insert("InsertCasosPedimento", param);
        }

        /// <summary>
        /// Insert contributions
        /// </summary>
        public void InsertPedimentoContributions(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // The method is named for contributions, but the statement id is
            // "InsertContribuciones". Search the SQL map by this string, not by the method name.
            mapper.Insert("InsertContribuciones", param);
        }

        /// <summary>
        /// Insert merchandise recipients
        /// </summary>
        public void InsertRecipients(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // Runs the statement "InsertDestinatariosMercancia". The statement reads whichever
            // GLOSA properties the map binds as parameters.
            mapper.Insert("InsertDestinatariosMercancia", param);
        }

        /// <summary>
        /// Insert partida Permissions
        /// </summary>
        public void InsertPartidaPermissions(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // The statement id is "InsertPermisosPartida", not the method name. Keep the two names
            // in sync by hand when editing.
            mapper.Insert("InsertPermisosPartida", param);
        }

        /// <summary>
        /// Insert Partida Rates
        /// </summary>
        public void InsertPartidaRates(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // Runs "InsertTasasContribucionesPartida". InsertListTasasContribucionesPartida
            // further down uses a separate "InsertList…" id for the same area, so the two can be
            // changed independently.
            mapper.Insert("InsertTasasContribucionesPartida", param);
        }

        /// <summary>
        /// Insert corrections
        /// </summary>
        public void InsertCorrections(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // The method is named for corrections, but the statement it runs is
            // "InsertRectificaciones".
            mapper.Insert("InsertRectificaciones", param);
        }

        /// <summary>
        /// Insert Automated selection
        /// </summary>
        public void InsertAutomatedSelection(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // Here the statement id and the method name match. Every GLOSA property the statement
            // references must be readable on the passed object.
            mapper.Insert("InsertAutomatedSelection", param);
        }

        /// <summary>
        /// Insert Transport Merchandise
        /// </summary>
        public void InsertTransportMerchandise(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            mapper.Insert("InsertTransportMerchandise", param);
        }

        /// <summary>
        /// Insert Invoices
        /// </summary>
        public void InsertInvoices(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // Runs "InsertInvoices" with the full GLOSA object. This class does not validate the
            // argument first, so a null argument reaches the mapper as is.
            mapper.Insert("InsertInvoices", param);
        }

        /// <summary>
        /// Insert Pedimento Accounts
        /// </summary>
        public void InsertPedimentoAccounts(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            mapper.Insert("InsertPedimentoAccounts", param);
        }

        /// <summary>
        /// Insert Pedimento Comments
        /// </summary>
        public void InsertPedimentoComments(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            mapper.Insert("InsertPedimentoComments", param);
        }

        /// <summary>
        /// Insert Partida
        /// </summary>
        public void InsertPartidas(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // Runs "InsertPartidas". InsertPartidaCases, InsertPartidaContributions and the other
            // partida inserts each run their own statement, so this call writes nothing beyond
            // what this statement does.
            mapper.Insert("InsertPartidas", param);
        }

        /// <summary>
        /// Insert partida cases
        /// </summary>
        public void InsertPartidaCases(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            mapper.Insert("InsertPartidaCases", param);
        }

        /// <summary>
        /// Insert partida contributions
        /// </summary>
        public void InsertPartidaContributions(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            mapper.Insert("InsertPartidaContributions", param);
        }

        /// <summary>
        /// Insert pedimento differences
        /// </summary>
        public void InsertPedimentoDifferences(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            mapper.Insert("InsertPedimentoDifferences", param);
        }

        /// <summary>
        /// Insert Guias
        /// </summary>
        public void InsertGlosaGuias(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // The method is named InsertGlosaGuias, but the statement id is the shorter
            // "InsertGuias".
            mapper.Insert("InsertGuias", param);
        }

        /// <summary>
        /// Insert pedimento dates
        /// </summary>
        public void InsertFechasPedimento(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // Runs "InsertFechasPedimento". This id matches the method name, unlike several of the
            // methods around it.
            mapper.Insert("InsertFechasPedimento", param);
        }

        /// <summary>
        /// Insert pedimento rates
        /// </summary>
        public void InsertTasasPedimento(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            mapper.Insert("InsertTasasPedimento", param);
        }

        /// <summary>
        /// Insert merchandise discharge
        /// </summary>
        public void InsertDescargoMercancia(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            mapper.Insert("InsertDescargoMercancia", param);
        }

        /// <summary>
        /// Insert merchandise
        /// </summary>
        public void InsertGlosaMercancia(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // The method is named InsertGlosaMercancia, but the statement id is "InsertMercancia".
            // InsertListMercancia uses "InsertListMercancia".
            mapper.Insert("InsertMercancia", param);
        }

        /// <summary>
        /// Insert customs accounts
        /// </summary>
        public void InsertCuentasAduaneras(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            mapper.Insert("InsertCuentasAduaneras", param);
        }

        /// <summary>
        /// Insert partida observations
        /// </summary>
        public void InsertObervacionesPartida(GLOSA param)
        {
            // The method name is spelled InsertObervacionesPartida, while the statement id it runs
            // is spelled "InsertObservacionesPartida". Callers must use the method's spelling.
            if (mapper == null) mapper = Mapper.Instance();

            mapper.Insert("InsertObservacionesPartida", param);
        }

        #endregion

        #region List

        #region GeneralData

        /// <summary>
        /// The "List" group below has the same shape as the inserts above. Each method passes the
        /// same GLOSA object to a statement whose id starts with "InsertList".
        /// </summary>
        public void InsertListGeneralData(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // How the statement uses the GLOSA object, for example whether it iterates a
            // collection property, is decided in the SQL map and not by this method.
            mapper.Insert("InsertListGeneralData", param);
        }

        #endregion


        #region TransportMerchandise

        public void InsertListTransportMerchandise(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Runs "InsertListTransportMerchandise". It has no dependency on
            // InsertTransportMerchandise above, and either can be called without the other.
            mapper.Insert("InsertListTransportMerchandise", param);
        }

        #endregion


        #region Guias

        public void InsertListGuias(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert("InsertListGuias", param);
        }

        #endregion


        #region Containers

        public void InsertListContainers(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Runs "InsertListContainers". As with every insert here, the mapper's result is
            // ignored, so the method reports failure only by throwing.
            mapper.Insert("InsertListContainers", param);
        }

        #endregion


        #region Invoices

        public void InsertListInvoices(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Runs "InsertListInvoices". Nothing in this class orders it against
            // InsertListPartidas or the other list inserts.
            mapper.Insert("InsertListInvoices", param);
        }

        #endregion


        #region FechasPedimento

        public void InsertListFechasPedimento(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert("InsertListFechasPedimento", param);
        }

        #endregion


        #region PedimentoCases

        public void InsertListPedimentoCases(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // The method is named InsertListPedimentoCases, but the id is
            // "InsertListCasosPedimento". This matches the naming of InsertPedimentoCases above.
            mapper.Insert("InsertListCasosPedimento", param);
        }

        #endregion


        #region PedimentoAccounts

        public void InsertListPedimentoAccounts(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert("InsertListPedimentoAccounts", param);
        }

        #endregion


        #region TasasPedimento

        public void InsertListTasasPedimento(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert("InsertListTasasPedimento", param);
        }

        #endregion


        #region Contribuciones

        public void InsertListContribuciones(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Runs "InsertListContribuciones". The per-partida variant
            // InsertListPartidaContributions runs a separate statement.
            mapper.Insert("InsertListContribuciones", param);
        }

        #endregion


        #region PedimentoComments

        public void InsertListPedimentoComments(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert("InsertListPedimentoComments", param);
        }

        #endregion


        #region DescargoMercancia

        public void InsertListDescargoMercancia(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert("InsertListDescargoMercancia", param);
        }

        #endregion


        #region DestinatariosMercancia

        public void InsertListDestinatariosMercancia(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert("InsertListDestinatariosMercancia", param);
        }

        #endregion


        #region Partidas

        public void InsertListPartidas(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Runs "InsertListPartidas". The list inserts for partida children, such as
            // permissions, cases and rates, are separate calls, and their order is left to the
            // caller.
            mapper.Insert("InsertListPartidas", param);
        }

        #endregion


        #region Mercancia

        public void InsertListMercancia(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert("InsertListMercancia", param);
        }

        #endregion


        #region PermisosPartida

        public void InsertListPermisosPartida(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert("InsertListPermisosPartida", param);
        }

        #endregion


        #region PartidaCases

        public void InsertListPartidaCases(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert("InsertListPartidaCases", param);
        }

        #endregion


        #region CuentasAduaneras

        public void InsertListCuentasAduaneras(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert("InsertListCuentasAduaneras", param);
        }

        #endregion


        #region TasasContribucionesPartida

        public void InsertListTasasContribucionesPartida(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Runs "InsertListTasasContribucionesPartida". This is the list counterpart of
            // InsertPartidaRates, which uses a differently named method for the same statement
            // family.
            mapper.Insert("InsertListTasasContribucionesPartida", param);
        }

        #endregion


        #region PartidaContributions

        public void InsertListPartidaContributions(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert("InsertListPartidaContributions", param);
        }

        #endregion


        #region ObservacionesPartida

        public void InsertListObservacionesPartida(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert("InsertListObservacionesPartida", param);
        }

        #endregion


        #region Rectificaciones

        public void InsertListRectificaciones(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Runs "InsertListRectificaciones". The method keeps the statement's name here,
            // whereas the single-record counterpart is named InsertCorrections.
            mapper.Insert("InsertListRectificaciones", param);
        }

        #endregion


        #region PedimentoDifferences

        public void InsertListPedimentoDifferences(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert("InsertListPedimentoDifferences", param);
        }

        #endregion


        #region AutomatedSelection

        public void InsertListAutomatedSelection(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert("InsertListAutomatedSelection", param);
        }

        #endregion

        #region Incidencias

        public void InsertListIncidencias(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // Runs "InsertListIncidencias". Its non-list partner InsertGlosaIncidencias runs
            // "InsertIncidencias".
            mapper.Insert("InsertListIncidencias", param);
        }

        #endregion

        #region GlosaIncidencias

        public void InsertGlosaIncidencias(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // The method name carries a "Glosa" prefix that the statement id "InsertIncidencias"
            // does not.
            mapper.Insert("InsertIncidencias", param);
        }

        #endregion

        #endregion

        #region GLOSAWeb

        /// <summary>
        /// Insert GLOSAWeb Data
        /// </summary>
        public void SetGLOSAWeb(SupplyTrack.Objects.GLOSAWeb param)
        {
            // This is the only insert that takes a GLOSAWeb rather than a GLOSA, so the SQL map's
            // "SetGLOSAWeb" statement binds GLOSAWeb properties.
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Insert("SetGLOSAWeb", param);
        }

        #endregion

        #endregion

        #region "Select"

        /// <summary>
        /// Select general data
        /// </summary>
        public IList<GLOSA> SelectGeneralData(GLOSA param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();
            if (mapper == null) mapper = Mapper.Instance();

            // The mapper builds the list from the result rows. A query that matches nothing gives
            // an empty list rather than null.
            returnValue = mapper.QueryForList<GLOSA>("SelectGeneralData", param);

            return returnValue;
        }

        /// <summary>
        /// Select GLOSA Pedimentos
        /// </summary>
        public IList<GLOSA> SelectGLOSAPedimentos(GLOSAFinder param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();
            if (mapper == null) mapper = Mapper.Instance();

            // This statement takes a GLOSAFinder as its parameter object, unlike
            // SelectGeneralData, which filters with a GLOSA.
            returnValue = mapper.QueryForList<GLOSA>("SelectGLOSAPedimentos", param);

            return returnValue;
        }

        /// <summary>
        /// Select one record of GLOSA pedimento table in order to use it for Pedimento insert.
        /// </summary>
        public GLOSA SelectGLOSAPedimentoForInsert(GLOSAFinder param)
        {
            GLOSA returnValue = new GLOSA();
            if (mapper == null) mapper = Mapper.Instance();

            // The statement id is "SelectGLOSAPedimento", without "ForInsert". QueryForObject
            // yields null when no row matches, so callers must check for null before using the
            // result.
            returnValue = mapper.QueryForObject<GLOSA>("SelectGLOSAPedimento", param);

            return returnValue;
        }

        /// <summary>
        /// Select GLOSA general tables
        /// </summary>
        public IList<GLOSA> SelectGLOSAGeneral(GLOSAFinder param)
        {
            IList<GLOSA> returnValue;

            // The statement id is built from the finder's Table value. For example, Table "505"
            // gives "SelectGLOSA505", the same statement SelectGLOSA505 runs. A null Table gives
            // just "SelectGLOSA", and a null finder throws here, before the mapper is touched.
            string spName = "SelectGLOSA" + param.Table;
            if (mapper == null) mapper = Mapper.Instance();

            // Any Table value without a matching statement id in the SQL map fails at run time.
            // Adding a new table means adding a "SelectGLOSA" + name statement to the map.
            returnValue = mapper.QueryForList<GLOSA>(spName, param);

            return returnValue;
        }

        /// <summary>
        /// Select Mapeo501 to fill Pedimento table
        /// </summary>
        public GLOSA SelectMapeo501(GLOSAFinder param)
        {
            GLOSA returnValue = new GLOSA();

            if (mapper == null) mapper = Mapper.Instance();

            // Of the Mapeo methods, only this one returns a single object. The result is null when
            // no row matches, and the others return lists.
            returnValue = mapper.QueryForObject<GLOSA>("SelectMapeo501", param);

            return returnValue;
        }

        /// <summary>
        /// Select Mapeo502
        /// </summary>
        public IList<GLOSA> SelectMapeo502(GLOSAFinder param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();

            if (mapper == null) mapper = Mapper.Instance();

            // Every SelectMapeo method runs a statement whose id matches its own name and passes
            // the finder through unchanged. The rows come back as GLOSA objects whatever table the
            // comment names.
            returnValue = mapper.QueryForList<GLOSA>("SelectMapeo502", param);

            return returnValue;
        }

        /// <summary>
        /// Select Mapeo505 to fill Factura table
        /// </summary>
        public IList<GLOSA> SelectMapeo505(GLOSAFinder param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();

            if (mapper == null) mapper = Mapper.Instance();

            // Returns GLOSA rows. SelectInvoicefromGLOSA505Map, further down, reads the same area
            // but maps its rows to FacturaCompra.
            returnValue = mapper.QueryForList<GLOSA>("SelectMapeo505", param);

            return returnValue;
        }

        /// <summary>
        /// Select Mapeo504
        /// </summary>
        public IList<GLOSA> SelectMapeo504(GLOSAFinder param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();

            if (mapper == null) mapper = Mapper.Instance();

            returnValue = mapper.QueryForList<GLOSA>("SelectMapeo504", param);

            return returnValue;
        }

        /// <summary>
        /// Select Mapeo510 to fill RemesasBancarias table
        /// </summary>
        public IList<GLOSA> SelectMapeo510(GLOSAFinder param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();

            if (mapper == null) mapper = Mapper.Instance();

            returnValue = mapper.QueryForList<GLOSA>("SelectMapeo510", param);

            return returnValue;
        }

        /// <summary>
        /// Select Mapeo520 to fill FechasPedimento table
        /// </summary>
        public IList<GLOSA> SelectMapeo520(GLOSAFinder param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();

            if (mapper == null) mapper = Mapper.Instance();

            // Runs "SelectMapeo520" and returns an empty list when the finder matches nothing.
            returnValue = mapper.QueryForList<GLOSA>("SelectMapeo520", param);

            return returnValue;
        }

        /// <summary>
        /// Select Mapeo556 to fill MaterialesPeligrososMercancia table
        /// </summary>
        public IList<GLOSA> SelectMapeo556(GLOSAFinder param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();

            if (mapper == null) mapper = Mapper.Instance();

            returnValue = mapper.QueryForList<GLOSA>("SelectMapeo556", param);

            return returnValue;
        }

        /// <summary>
        /// Select Mapeo511 to fill OrdenDePago table
        /// </summary>
        public IList<GLOSA> SelectMapeo511(GLOSAFinder param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();

            if (mapper == null) mapper = Mapper.Instance();

            returnValue = mapper.QueryForList<GLOSA>("SelectMapeo511", param);

            return returnValue;
        }

        /// <summary>
        /// Select Mapeo551 to fill Contenedor table
        /// </summary>
        public IList<GLOSA> SelectMapeo551(GLOSAFinder param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();

            if (mapper == null) mapper = Mapper.Instance();

            returnValue = mapper.QueryForList<GLOSA>("SelectMapeo551", param);

            return returnValue;
        }

        /// <summary>
        /// Select Mapeo554 to fill TasasPedimento table
        /// </summary>
        public IList<GLOSA> SelectMapeo554(GLOSAFinder param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();

            if (mapper == null) mapper = Mapper.Instance();

            // Runs "SelectMapeo554". The list comes straight from the mapper without further
            // filtering or sorting, so row order is whatever the statement produces.
            returnValue = mapper.QueryForList<GLOSA>("SelectMapeo554", param);

            return returnValue;
        }

        /// <summary>
        /// Select Mapeo503 to fill Transportista table
        /// </summary>
        public IList<GLOSA> SelectMapeo503(GLOSAFinder param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();

            if (mapper == null) mapper = Mapper.Instance();

            returnValue = mapper.QueryForList<GLOSA>("SelectMapeo503", param);

            return returnValue;
        }

        /// <summary>
        /// Select Mapeo506 to fill FletesPartida table
        /// </summary>
        public IList<GLOSA> SelectMapeo506(GLOSAFinder param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();

            if (mapper == null) mapper = Mapper.Instance();

            returnValue = mapper.QueryForList<GLOSA>("SelectMapeo506", param);

            return returnValue;
        }

        /// <summary>
        /// Select Mapeo509 to fill CuentasAduaneras table
        /// </summary>
        public IList<GLOSA> SelectMapeo509(GLOSAFinder param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();

            if (mapper == null) mapper = Mapper.Instance();

            returnValue = mapper.QueryForList<GLOSA>("SelectMapeo509", param);

            return returnValue;
        }

        /// <summary>
        /// Select Mapeo512 to fill ProveedoresEspecialesPedimento table
        /// </summary>
        public IList<GLOSA> SelectMapeo512(GLOSAFinder param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();

            if (mapper == null) mapper = Mapper.Instance();

            returnValue = mapper.QueryForList<GLOSA>("SelectMapeo512", param);

            return returnValue;
        }

        /// <summary>
        /// Select Mapeo558 to fill DescargoMercancia table
        /// </summary>
        public IList<GLOSA> SelectMapeo558(GLOSAFinder param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();

            if (mapper == null) mapper = Mapper.Instance();

            returnValue = mapper.QueryForList<GLOSA>("SelectMapeo558", param);

            return returnValue;
        }

        /// <summary>
        /// Select Mapeo507 to fill TasasPartida table
        /// </summary>
        public IList<GLOSA> SelectMapeo507(GLOSAFinder param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();

            if (mapper == null) mapper = Mapper.Instance();

            returnValue = mapper.QueryForList<GLOSA>("SelectMapeo507", param);

            return returnValue;
        }

        /// <summary>
        /// Select Mapeo508 to fill PermisosPartida table
        /// </summary>
        public IList<GLOSA> SelectMapeo508(GLOSAFinder param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();

            if (mapper == null) mapper = Mapper.Instance();

            returnValue = mapper.QueryForList<GLOSA>("SelectMapeo508", param);

            return returnValue;
        }

        /// <summary>
        /// Select Mapeo552 to fill MercanciaTransportada table
        /// </summary>
        public IList<GLOSA> SelectMapeo552(GLOSAFinder param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();

            if (mapper == null) mapper = Mapper.Instance();

            returnValue = mapper.QueryForList<GLOSA>("SelectMapeo552", param);

            return returnValue;
        }

        /// <summary>
        /// Select Mapeo553 to fill Guias table
        /// </summary>
        public IList<GLOSA> SelectMapeo553(GLOSAFinder param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();

            if (mapper == null) mapper = Mapper.Instance();

            returnValue = mapper.QueryForList<GLOSA>("SelectMapeo553", param);

            return returnValue;
        }

        /// <summary>
        /// Select Mapeo555 to fill DescargoMercanciaGuia table
        /// </summary>
        public IList<GLOSA> SelectMapeo555(GLOSAFinder param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();

            if (mapper == null) mapper = Mapper.Instance();

            returnValue = mapper.QueryForList<GLOSA>("SelectMapeo555", param);

            return returnValue;
        }

        /// <summary>
        /// Select Mapeo701 to fill Partida table
        /// </summary>
        public IList<GLOSA> SelectMapeo701(GLOSAFinder param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();

            if (mapper == null) mapper = Mapper.Instance();

            // Runs "SelectMapeo701". As in the other Mapeo methods, the finder is not checked
            // here, and what it filters on is defined in the SQL map.
            returnValue = mapper.QueryForList<GLOSA>("SelectMapeo701", param);

            return returnValue;
        }

        /// <summary>
        /// Select Mapeo702 to fill Mercancia table
        /// </summary>
        public IList<GLOSA> SelectMapeo702(GLOSAFinder param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();

            if (mapper == null) mapper = Mapper.Instance();

            returnValue = mapper.QueryForList<GLOSA>("SelectMapeo702", param);

            return returnValue;
        }

        /// <summary>
        /// Select Mapeo557 to fill DireccionDestinoMercancia table
        /// </summary>
        public IList<GLOSA> SelectMapeo557(GLOSAFinder param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();

            if (mapper == null) mapper = Mapper.Instance();

            returnValue = mapper.QueryForList<GLOSA>("SelectMapeo557", param);

            return returnValue;
        }

        /// <summary>
        /// Select GLOSA501 register information
        /// </summary>
        public GLOSA SelectGLOSA501(GLOSAFinder param)
        {
            GLOSA returnValue;

            // This is a fixed id. It is the same statement SelectGLOSAGeneral reaches when the
            // finder's Table is "501", but this method returns only one object.
            string spName = "SelectGLOSA501";
            if (mapper == null) mapper = Mapper.Instance();

            // QueryForObject returns null when no row matches, so callers must check for null.
            returnValue = mapper.QueryForObject<GLOSA>(spName, param);

            return returnValue;
        }

        /// <summary>
        /// Select GLOSA505 register information
        /// </summary>
        public IList<GLOSA> SelectGLOSA505(GLOSAFinder param)
        {
            IList<GLOSA> returnValue;

            string spName = "SelectGLOSA505";
            if (mapper == null) mapper = Mapper.Instance();

            // Same statement id as SelectGLOSAGeneral with Table "505", without needing Table to
            // be set on the finder.
            returnValue = mapper.QueryForList<GLOSA>(spName, param);

            return returnValue;
        }

        /// <summary>
        /// Select data to insert a pedimento where status is like 'I' or 'X'.
        /// </summary>
        public Pedimento SelectPedimentoForInsert(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // The result is mapped to Pedimento rather than GLOSA, so the SQL map's result mapping
            // for this statement must target Pedimento. It is null when no row is found.
            Pedimento result = mapper.QueryForObject<Pedimento>("SelectPedimentoForInsert", param);

            return result;
        }

        /// <summary>
        /// Select GLOSA505 to fill Invoice table
        /// </summary>
        public IList<Objects.FacturaCompra> SelectInvoicefromGLOSA505Map(GLOSAFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // Maps rows to FacturaCompra. A change to that class's properties must be matched in
            // the statement's result mapping.
            IList<Objects.FacturaCompra> result = mapper.QueryForList<Objects.FacturaCompra>("SelectInvoicefromGLOSA505Map", param);

            return result;
        }

        /// <summary>
        /// Execution to create a pedimento and related tables from GLOSA tables
        /// </summary>
        public GLOSAPedimentoProperties ST_CreatePedimentoFromGLOSA(GLOSAFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // Runs through QueryForObject, so the statement's single result row is mapped to
            // GLOSAPedimentoProperties, and the result is null if the statement returns no row.
            GLOSAPedimentoProperties result = mapper.QueryForObject<GLOSAPedimentoProperties>("ST_CreatePedimentoFromGLOSA", param);

            return result;
        }

        /// <summary>
        /// Execution to create a glosa previous data from GLOSA tables
        /// </summary>
        public GLOSAPedimentoProperties ST_CreatePedimentoFromGLOSAData(GLOSAFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // Has the same shape as ST_CreatePedimentoFromGLOSA but runs the "…Data" statement.
            // The two return the same properties type, so callers tell them apart only by which
            // method they call.
            GLOSAPedimentoProperties result = mapper.QueryForObject<GLOSAPedimentoProperties>("ST_CreatePedimentoFromGLOSAData", param);

            return result;
        }

        /// <summary>
        /// Select a pedimento's properties
        /// </summary>
        public GLOSAPedimentoProperties ST_SelectPedimentoFromGLOSA(GLOSAFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // Returns the properties row for the pedimento the finder identifies, or null when
            // none matches.
            GLOSAPedimentoProperties result = mapper.QueryForObject<GLOSAPedimentoProperties>("ST_SelectPedimentoFromGLOSA", param);

            return result;

        }

        /// <summary>
        /// Selects invoice status
        /// </summary>
        public GLOSAInvoiceProperties ST_SelectGLOSAInvoiceStatus(GLOSA param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // This is the one "ST_" method that takes a GLOSA rather than a GLOSAFinder. The
            // result is null when the statement returns no row.
            GLOSAInvoiceProperties result = mapper.QueryForObject<GLOSAInvoiceProperties>("ST_SelectGLOSAInvoiceStatus", param);

            return result;
        }

        /// <summary>
        /// Select Upload Reference
        /// </summary>
        /// <param name="IdFile">Id of the loaded file</param>
        public GLOSAPedimentoProperties SelectUploadReference(int IdFile)
        {
            // Builds a fresh finder with only IdFileLoaded set. All other finder properties keep
            // their defaults, so the statement can rely only on the file id.
            GLOSAFinder param = new GLOSAFinder();
            param.IdFileLoaded = IdFile;

            if (mapper == null) mapper = Mapper.Instance();

            // Returns null when no reference exists for that file id.
            GLOSAPedimentoProperties result = mapper.QueryForObject<GLOSAPedimentoProperties>("SelectUploadReference", param);

            return result;
        }
        #endregion

        #region GeneralData

        /// <summary>
        /// Get max payment date for all existing grids on GLOSA table.
        /// </summary>
        public DateTime? SelectMaxPaymentDateGLOSAWeb()
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Passes an empty finder, so the statement gets no caller-chosen filter. The nullable
            // return is null when the statement yields no row or a null value.
            return mapper.QueryForObject<DateTime?>("SelectMaxPaymentDateGLOSAWeb", new GLOSAFinder());
        }

        #endregion


        #region Metodos para el reporte de GLOSAS


        /// <summary>
        /// Get the GlosaContribuciones
        /// </summary>
        public IList<GlosaContribuciones> SelectContribucionesGLOSA_NivelPedimento(GLOSAFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // This method and SelectContribucionesGLOSA_NivelPartida differ only in statement id.
            // Both map rows to GlosaContribuciones from the same finder.
            IList<GlosaContribuciones> returnValue = mapper.QueryForList<GlosaContribuciones>("SelectContribucionesGLOSA_NivelPedimento", param);

            return returnValue;
        }

        /// <summary>
        /// Get the GlosaContribuciones
        /// </summary>
        public IList<GlosaContribuciones> SelectContribucionesGLOSA_NivelPartida(GLOSAFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<GlosaContribuciones> returnValue = mapper.QueryForList<GlosaContribuciones>("SelectContribucionesGLOSA_NivelPartida", param);

            return returnValue;
        }

        /// <summary>
        /// Get the Rectificaciones of this glosa
        /// </summary>
        public IList<GLOSARectificaciones> SelectGLOSARectificaciones(GLOSAFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Returns the mapper's list directly, with no local variable, and behaves like the
            // other list selects.
            return mapper.QueryForList<GLOSARectificaciones>("SelectGLOSARectificaciones", param);
        }

        /// <summary>
        /// Obtiene el encabezado del pedimento en la tabla Pedimento
        /// </summary>
        public Pedimento SelectGLOSAPedimentoHeader(GLOSAFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // The result is mapped to Pedimento and is null when the finder matches no header row.
            Pedimento returnValue = mapper.QueryForObject<Pedimento>("SelectGLOSAPedimentoHeader", param);
            return returnValue;
        }
        #endregion

        #region General

        /// <summary>
        /// Select Qty Registers.
        /// </summary>
        public IList<GLOSA> SelectQtyRegisters(GLOSAFinder param)
        {
            IList<GLOSA> returnValue = new List<GLOSA>();
            if (mapper == null) mapper = Mapper.Instance();

            // Returns GLOSA rows from "SelectQtyRegisters". Which property holds the count is set
            // by the statement's result mapping.
            returnValue = mapper.QueryForList<GLOSA>("SelectQtyRegisters", param);

            return returnValue;
        }

        #endregion General

        #region GLOSAWeb

        /// <summary>
        /// Search GLOSAWeb by period.
        /// </summary>
        public IList<GLOSAWeb> selectGLOSAWebByPeriod(GLOSAWebFinder param)
        {
            IList<GLOSAWeb> returnValue = new List<GLOSAWeb>();
            if (mapper == null) mapper = Mapper.Instance();

            // Uses a GLOSAWebFinder, not a GLOSAFinder, and returns GLOSAWeb rows. It is the
            // read-side partner of SetGLOSAWeb.
            returnValue = mapper.QueryForList<GLOSAWeb>("selectGLOSAWebByPeriod", param);

            return returnValue;
        }

        /// <summary>
        /// Update the selected section in table GLOSAWeb.
        /// </summary>
        public void ManuallyUpdateSection(GLOSAWeb param)
        {
            if(mapper == null)
                mapper = Mapper.Instance();
            // Update's affected-row count is ignored, so an update that matches no row ends
            // silently.
            mapper.Update("ManuallyUpdateSection", param);
        }

        /// <summary>
        /// Search possible updates for GLOSA table.
        /// </summary>
        public String DetermineSeccion(GLOSAWeb param)
        {
            if(mapper == null)
                mapper = Mapper.Instance();
            // Returns the single string value the statement selects, or null when it yields no
            // row.
            return mapper.QueryForObject<String>("DetermineSeccion", param);
        }

        #endregion GLOSAWeb

        #region PedimentoStatus

        public PedimentoStatus SelectPedimentoStatus(string patente, string pedimento, string seccionAduanera)
        {
            // The three strings are copied into the finder as given, including null or empty
            // values, and nothing is trimmed or checked first.
            PedimentoStatusFinder finder = new PedimentoStatusFinder();
            finder.Patente = patente;
            finder.Pedimento = pedimento;
            finder.SeccionAduanera = seccionAduanera;
            if(mapper == null)
                mapper = Mapper.Instance();
            // Returns null when no status row matches the patente, pedimento and seccionAduanera
            // combination.
            return mapper.QueryForObject<PedimentoStatus>("SelectPedimentoStatus", finder);
        }

        public IList<PedimentoStatusDetail> SelectPedimentoStatusDetails(PedimentoStatusFinder finder)
        {
            IList<PedimentoStatusDetail> detail = new List<PedimentoStatusDetail>();
            if (mapper == null) mapper = Mapper.Instance();
            // The caller builds the finder here, unlike SelectPedimentoStatus. An unmatched finder
            // gives an empty list.
            detail = mapper.QueryForList<PedimentoStatusDetail>("SelectPedimentoStatusDetails", finder);
            return detail;
        }

        #endregion PedimentoStatus


        #region " Datos de los pedimentos consultados y su estado para imprimirlo en PDF"

        /// <summary>
        /// Returns a list of GLOSA´s data and legal and customs status for printing into PDF
        /// </summary>
        public IList<GLOSA> GetPedimentosByDate(GLOSAFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Returns the mapper's list directly. Any date range it filters on comes from the
            // finder's properties as bound in "GetPedimentosByDate".
            return mapper.QueryForList<GLOSA>("GetPedimentosByDate", param);
        }

        #endregion

        #region " Pedimento Layout Values"

        /// <summary>
        /// Get each value to fill a txt pedimento layout and declaration
        /// </summary>
        public GLOSA GetPedimentoLayout(GLOSAFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // Returns one GLOSA holding the layout values, or null when the finder matches no row.
            return mapper.QueryForObject<GLOSA>("GetPedimentoLayout", param);
        }

        #endregion

        #endregion
    }
}
