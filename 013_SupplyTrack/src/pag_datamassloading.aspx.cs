/*
 * Code-behind for the mass-loading page, which fills one grid per tab (units of measure, pedimento
 * headers and items, transfer proofs, entities, locations and more) from staging records fetched
 * through Manager. Every TM_Load method follows the same path: it hides the tab's match label and
 * the shared lblrecord label, empties the grid, builds a criteria object, queries Manager, and
 * then either binds the rows as fetched or filters them in memory by the search text. The criteria
 * object's FillAll, StartFillAll and LimitFillAll choose the query mode: a start/limit window when
 * the hidden field hf_fillall holds "1", a first-110 load, or (value 3) a lookup by the internal
 * ids that matched the search. The hidden field hf_fillall and the label lblrecord are shared by
 * every tab, so whichever method ran last decides their state. Some tabs also copy the search text
 * or the paging values into their own hidden fields, which keep their values across postbacks.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using System.Collections;

using System.Text;

using System.Web.Services;
using IBatisNet.DataMapper;
using System.Xml.Serialization;
using IBatisNet.DataMapper.Exceptions;

using Newtonsoft.Json;
using SupplyTrack.Objects;
using System.Collections.Generic;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DataMassLoading : SupplyTrackPage
    {
        #region Global Vars

        /// <summary>
        /// A US-English culture built once for each page instance; CreateSpecificCulture returns a
        /// culture with full regional formatting, not a neutral one.
        /// </summary>
        private CultureInfo epCultureInfo = CultureInfo.CreateSpecificCulture("en-US");

        /// <summary>
        /// Language code held as a plain string on the page instance, starting as "EN" for every
        /// request.
        /// </summary>
        private string language = "EN";

        
        #endregion

        #region Tab UM Methods

        /// <summary>
        /// Fills gridUOM with unit-of-measure staging rows. With no search it binds a page of rows
        /// as fetched; with a search it filters them by substring, fetches the matches again by
        /// internal id, and either shows a match count or appends further rows. The start and limit
        /// values are read only when the search is empty and hf_fillall is "1".
        /// </summary>
        protected void TM_LoadUOM(int start, int limit, string search, string order)
        {
            // lblrecord is shared with every other tab, so it is hidden here first and shown again
            // only on the exact-110 branch below; the count label gets "0" so a stale count from
            // an earlier postback never stays visible.
            lblrecord.Visible = false;
            lblcount_UOM.Text = "0";
            lblcount_UOM.Visible = false;

            // Binding null first clears any rows left from a previous bind, so if a later step
            // throws, the grid does not keep showing the old data.
            gridUOM.DataSource = null;
            gridUOM.DataBind();

            //Lista que representa las columnas del gridUOM
            List<SupplyTrack.Objects.DataMassLoading_UnitsOfMeasure> data = new List<SupplyTrack.Objects.DataMassLoading_UnitsOfMeasure>();

            // Criteria object passed to Manager; its FillAll, StartFillAll and LimitFillAll set
            // the query mode and are changed again later in this method when a search runs.
            SupplyTrack.Objects.DataMassLoading_UnitsOfMeasure DataM_UnitsOfMeasure = new SupplyTrack.Objects.DataMassLoading_UnitsOfMeasure();

            //Si la Descripción es Vacia,Nula, Nothing
            if (String.IsNullOrEmpty(search))
            {
                // Windowed mode: LimitFillAll holds the end position, not a row count. For example
                // start 50 and limit 25 give StartFillAll 50 and LimitFillAll 75.
                if (hf_fillall.Value == "1")
                {
                    DataM_UnitsOfMeasure.FillAll = 1;
                    DataM_UnitsOfMeasure.LimitFillAll = start + limit;
                    DataM_UnitsOfMeasure.StartFillAll = start;
                }
                else
                {
                    // Any other hf_fillall value (empty, "2", anything but "1") loads from
                    // position 0 with a cap of 110, the same number the search branch compares
                    // against later.
                    DataM_UnitsOfMeasure.FillAll = 0;
                    DataM_UnitsOfMeasure.LimitFillAll = 110;
                    DataM_UnitsOfMeasure.StartFillAll = 0;
                }
            }
            else
            {
                // A search sets hf_fillall to "2", so the next call without a search takes the
                // first-110 branch above instead of the windowed one, unless something sets the
                // field back to "1". The criteria object is left with whatever values a new
                // instance starts with.
                hf_fillall.Value = "2";
            }

            //Buscar en la Tabla DataMassLoading_UnitsOfMeasure los campos activos
            IList<DataObject> result = Manager.GetDataMassLoading_UnitsOfMeasure(DataM_UnitsOfMeasure);


            // The rows come back as DataObject; when the list is empty no copy is made and data
            // stays empty.
            if (result.Count != 0)
            {
                // Each element is cast to the unit-of-measure type as it is read, so an element of
                // any other type would throw InvalidCastException here.
                foreach (SupplyTrack.Objects.DataMassLoading_UnitsOfMeasure c in result)
                {
                    data.Add(c);
                }
            }

            
            //Valor de la Descripción diferente de Vacia, Nula, o bien, Nothing
            if (!String.IsNullOrEmpty(search))
            {
                //Crear una lista copia de data.
                List<DataMassLoading_UnitsOfMeasure> temp = new List<DataMassLoading_UnitsOfMeasure>(data);
                // temp now holds every fetched row, so data can be cleared and then reassigned
                // from the filtered query below.
                data.Clear();

                string[] numbers = search.Split(',');
                List<int> numList = new List<int>();

                {
                    // The search text is used exactly as typed, with no Trim, so leading or
                    // trailing spaces must also appear in a field for it to match. The filter that
                    // follows upper-cases both sides for a case-insensitive substring test on nine
                    // text fields, skipping null fields; a row is kept if any one field contains
                    // the text. For example "kg" matches a UMCodeEnglish of "KG" or a description
                    // of "Kilogram".
                    string s = search;
                    //Buscar en la lista temp el contenido dado en el TextBox de Search Description
                    data = temp.Where(c => (c.UMCodeEnglish != null && c.UMCodeEnglish.ToUpper().Contains(s.ToUpper()))
                        || (c.UMCodeSpanish != null && c.UMCodeSpanish.ToUpper().Contains(s.ToUpper()))
                        || (c.DescriptionEnglish != null && c.DescriptionEnglish.ToUpper().Contains(s.ToUpper()))
                        || (c.DescriptionSpanish != null && c.DescriptionSpanish.ToUpper().Contains(s.ToUpper()))
                        || (c.UMType != null && c.UMType.ToUpper().Contains(s.ToUpper()))
                        || (c.MXCustomsCode != null && c.MXCustomsCode.ToUpper().Contains(s.ToUpper()))
                        || (c.COVECode != null && c.COVECode.ToUpper().Contains(s.ToUpper()))
                        || (c.USCustomsCode != null && c.USCustomsCode.ToUpper().Contains(s.ToUpper()))
                        || (c.FDACode != null && c.FDACode.ToUpper().Contains(s.ToUpper()))).ToList();


                    // Only the fetched rows were filtered, so matches outside the first load are
                    // never seen; this step fetches the matched rows again from Manager by their
                    // internal ids.
                    if (!String.IsNullOrEmpty(s))
                    {
                        foreach (DataMassLoading_UnitsOfMeasure n in data)
                        {
                            // Ids are collected in filter order; with no matches the list stays
                            // empty and an empty array is passed on.
                            numList.Add((int)n.Internalid);
                        }
                        // Mode 3 tells the query to select by the ids added next. StartFillAll and
                        // LimitFillAll keep whatever values they already had.
                        DataM_UnitsOfMeasure.FillAll = 3; // Llenar por medio de coma
                        DataM_UnitsOfMeasure.AddInternalIds(numList.ToArray());
                        IList<DataObject> temp2 = Manager.GetDataMassLoading_UnitsOfMeasure(DataM_UnitsOfMeasure);
                        // data is replaced by the re-fetched rows, so the grid shows the records
                        // as returned by this second query, in the order Manager returns them.
                        data.Clear();
                        foreach (SupplyTrack.Objects.DataMassLoading_UnitsOfMeasure c in temp2)
                        {
                            data.Add(c);
                        }
                    }

                    // The second test always holds here because the whole block runs only for a
                    // non-empty search, so the branch depends on the count alone: any total except
                    // exactly 110 takes this path, and only exactly 110 matches reaches the
                    // match-count branch below.
                    if ((data.Count != 110) && (!String.IsNullOrEmpty(search)))
                    {
                        // This overload takes no criteria object; its rows are copied into temp,
                        // which replaces the earlier copy of the first load.
                        IList<DataObject> result2 = Manager.GetDataMassLoading_UnitsOfMeasure();

                        temp = new List<DataMassLoading_UnitsOfMeasure>();

                        foreach (SupplyTrack.Objects.DataMassLoading_UnitsOfMeasure c in result2)
                        {
                            temp.Add(c);
                        }

                        // The criteria keep mode 3 and the matched ids; only the limit changes, to
                        // the number of matches, for example 7 when seven rows matched.
                        DataM_UnitsOfMeasure.LimitFillAll = data.Count;

                        IList<DataObject> resultado4 = Manager.GetDataMassLoading_UnitsOfMeasure(DataM_UnitsOfMeasure);

                        List<DataMassLoading_UnitsOfMeasure> xresutl = new List<DataMassLoading_UnitsOfMeasure>();

                        foreach (DataMassLoading_UnitsOfMeasure t in temp)
                        {


                            foreach (DataMassLoading_UnitsOfMeasure dat in data)
                            {

                                if (dat.Internalid != t.Internalid)
                                {
                                    xresutl.Add(t);
                                    break;
                                }
                            }

                        }
                        // Distinct uses the element type's default equality comparer, so it drops
                        // repeated entries only as far as that type defines them equal.
                        xresutl = xresutl.Distinct().ToList();

                        IList<DataMassLoading_UnitsOfMeasure> resultado3 = xresutl;
                        // lim is the space left below 110. For example 100 matches give lim 10 and
                        // no trimming; 115 matches give lim -5, total 5, and the list of extra
                        // rows loses its last 5 items before being appended.
                        int lim = 110 - data.Count;
                        if (lim < 0)
                        {
                            int total = lim * -1;
                            resultado3 = resultado3.Take(resultado3.Count() - total).ToList();
                            lim = resultado3.Count();
                        }
                        // Extra rows are appended after the matches, so the matched rows always
                        // come first in the grid.
                        foreach (DataMassLoading_UnitsOfMeasure x in resultado3)
                        {
                            data.Add(x);

                        }
                        gridUOM.DataSource = data;
                        gridUOM.DataBind();

                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(search))
                        {
                            // aux is a separate list with the same 110 rows, and the grid is bound
                            // to it.
                            List<DataMassLoading_UnitsOfMeasure> aux = new List<DataMassLoading_UnitsOfMeasure>();

                            foreach (DataMassLoading_UnitsOfMeasure da in data)
                            {
                                aux.Add(da);
                            }

                            lblcount_UOM.Visible = true;
                            int count = aux.Count;
                            // Every "#" in the localized lblMatchesUOM text is replaced by the
                            // count, for example 110; the count label and lblrecord become visible
                            // only on this path.
                            lblcount_UOM.Text = ResourceManager.GetString("lblMatchesUOM").Replace("#", count.ToString()); //Matches 
                            lblrecord.Visible = true;

                            gridUOM.DataSource = aux;
                            gridUOM.DataBind();

                        }
                        else
                        {
                            gridUOM.DataSource = data;
                            gridUOM.DataBind();
                        }
                    }
                }

            }
            else
            {
                // No search: the fetched rows are bound as they came, with no count label shown.
                gridUOM.DataSource = data;
                gridUOM.DataBind();
            }
        }

        #endregion

        #region Tab PH Methods

        /// <summary>
        /// Fills gridPH with pedimento header staging rows, in the same flow as TM_LoadUOM. Unlike
        /// that method, it does not change hf_fillall and it trims the search text. Only the search
        /// branch sets the criteria to the first 110 rows.
        /// </summary>
        protected void TM_LoadPH(int start, int limit, string search, string order)
        {
            // Hides this tab's count and the shared lblrecord label before anything else runs, so
            // a failure later leaves no stale count visible.
            lblrecord.Visible = false;
            lblcount_PH.Text = "0";
            lblcount_PH.Visible = false;


            // Clears the grid so earlier rows are not shown if the load fails.
            gridPH.DataSource = null;
            gridPH.DataBind();

            List<SupplyTrack.Objects.DataMassLoading_PrepedimentoHeader> data = new List<SupplyTrack.Objects.DataMassLoading_PrepedimentoHeader>();

            // Criteria for the header query; it goes to Manager three times, with its mode changed
            // between calls.
            SupplyTrack.Objects.DataMassLoading_PrepedimentoHeader DataM_PrepedimentoHeader = new SupplyTrack.Objects.DataMassLoading_PrepedimentoHeader();

            if (String.IsNullOrEmpty(search))
            {
                // With no search and hf_fillall "1", the window runs from start to start + limit;
                // for example 0 and 110 give 0 and 110. With no search and any other hf_fillall
                // value, no property is set and the query gets the criteria object's initial
                // values.
                if (hf_fillall.Value == "1")
                {
                    DataM_PrepedimentoHeader.FillAll = 1;
                    DataM_PrepedimentoHeader.LimitFillAll = start + limit;
                    DataM_PrepedimentoHeader.StartFillAll = start;
                }
            }
            else
            {
                // A search always reads from position 0 with a cap of 110 and leaves hf_fillall
                // unchanged.
                DataM_PrepedimentoHeader.FillAll = 0;
                DataM_PrepedimentoHeader.LimitFillAll = 110;
                DataM_PrepedimentoHeader.StartFillAll = 0;
            }

            IList<DataObject> pids = Manager.GetDataMassLoading_PrepedimentoHeader(DataM_PrepedimentoHeader);



            // An empty result leaves data empty; otherwise each DataObject is cast to the header
            // type as it is copied, and an element of another type would throw.
            if (pids.Count != 0)
            {
                foreach (SupplyTrack.Objects.DataMassLoading_PrepedimentoHeader c in pids)
                {
                    data.Add(c);
                }
            }

            if (!String.IsNullOrEmpty(search))
            {
                //Crear una lista copia de data.
                List<DataMassLoading_PrepedimentoHeader> temp = new List<DataMassLoading_PrepedimentoHeader>(data);
                // temp keeps the fetched rows for filtering; data is cleared so it can take the
                // filter result.
                data.Clear();

                string[] numbers = search.Split(',');
                List<int> numList = new List<int>();
                {
                    // Trim removes outer spaces, so "  3001 " searches for "3001". If the search
                    // is only spaces, s becomes empty, and because Contains("") is true, every row
                    // with at least one non-null listed field passes the filter, while the id
                    // re-query below is skipped. The filter checks about forty header fields,
                    // dates and amounts included, as upper-cased strings.
                    string s = search.Trim();

                    //Buscar en la lista temp el contenido dado en el TextBox de Search Description
                    data = temp.Where(c => (c.NumeroPedimento != null && c.NumeroPedimento.ToUpper().Contains(s.ToUpper()))
                        || (c.Patente != null && c.Patente.ToUpper().Contains(s.ToUpper()))
                        || (c.AduanaSeccion != null && c.AduanaSeccion.ToUpper().Contains(s.ToUpper()))
                        || (c.NumeroEntidadDespacho != null && c.NumeroEntidadDespacho.ToUpper().Contains(s.ToUpper()))
                        || (c.Referencia != null && c.Referencia.ToUpper().Contains(s.ToUpper()))
                        || (c.TipoOperacion != null && c.TipoOperacion.ToUpper().Contains(s.ToUpper()))
                        || (c.ClavePedimento != null && c.ClavePedimento.ToUpper().Contains(s.ToUpper()))
                        || (c.Regimen != null && c.Regimen.ToUpper().Contains(s.ToUpper()))
                        || (c.TipoCambio != null && c.TipoCambio.ToUpper().Contains(s.ToUpper()))
                        || (c.TransporteEntradaSalida != null && c.TransporteEntradaSalida.ToUpper().Contains(s.ToUpper()))
                        || (c.TransporteArribo != null && c.TransporteArribo.ToUpper().Contains(s.ToUpper()))
                        || (c.TransporteSalida != null && c.TransporteSalida.ToUpper().Contains(s.ToUpper()))
                        || (c.FechaPresentacion != null && c.FechaPresentacion.ToUpper().Contains(s.ToUpper()))
                        || (c.FechaPago != null && c.FechaPago.ToUpper().Contains(s.ToUpper()))
                        || (c.FechaVencimiento != null && c.FechaVencimiento.ToUpper().Contains(s.ToUpper()))
                        || (c.ValorComercial != null && c.ValorComercial.ToUpper().Contains(s.ToUpper()))
                        || (c.ValorAduana != null && c.ValorAduana.ToUpper().Contains(s.ToUpper()))
                        || (c.ValorDolares != null && c.ValorDolares.ToUpper().Contains(s.ToUpper()))
                        || (c.Incrementables != null && c.Incrementables.ToUpper().Contains(s.ToUpper()))
                        || (c.Seguros != null && c.Seguros.ToUpper().Contains(s.ToUpper()))
                        || (c.Fletes != null && c.Fletes.ToUpper().Contains(s.ToUpper()))
                        || (c.Embalajes != null && c.Embalajes.ToUpper().Contains(s.ToUpper()))
                        || (c.OtrosIncrementables != null && c.OtrosIncrementables.ToUpper().Contains(s.ToUpper()))
                        || (c.PesoBruto != null && c.PesoBruto.ToUpper().Contains(s.ToUpper()))
                        || (c.MarcasBultos != null && c.MarcasBultos.ToUpper().Contains(s.ToUpper()))
                        || (c.NumeroUbicacionMercancia != null && c.NumeroUbicacionMercancia.ToUpper().Contains(s.ToUpper()))
                        || (c.Observaciones != null && c.Observaciones.ToUpper().Contains(s.ToUpper()))
                        || (c.ClavePagoElectronico != null && c.ClavePagoElectronico.ToUpper().Contains(s.ToUpper()))
                        || (c.NumeroPedimentoOriginal != null && c.NumeroPedimentoOriginal.ToUpper().Contains(s.ToUpper()))
                        || (c.PatenteAduanalOriginal != null && c.PatenteAduanalOriginal.ToUpper().Contains(s.ToUpper()))
                        || (c.AduanaSeccionOriginal != null && c.AduanaSeccionOriginal.ToUpper().Contains(s.ToUpper()))
                        || (c.ClaveDocumentoOriginal != null && c.ClaveDocumentoOriginal.ToUpper().Contains(s.ToUpper()))
                        || (c.FechaOperacionOriginal != null && c.FechaOperacionOriginal.ToUpper().Contains(s.ToUpper()))
                        || (c.FechaPagoRectificacion != null && c.FechaPagoRectificacion.ToUpper().Contains(s.ToUpper()))
                        || (c.MotivoRectificacion != null && c.MotivoRectificacion.ToUpper().Contains(s.ToUpper()))
                        || (c.NumeroUbicacionPedimento != null && c.NumeroUbicacionPedimento.ToUpper().Contains(s.ToUpper()))
                        || (c.TrackingNumber != null && c.TrackingNumber.ToUpper().Contains(s.ToUpper()))
                        || (c.Bulks != null && c.Bulks.ToUpper().Contains(s.ToUpper()))
                        || (c.FechaOriginalCambioRegimen_Regularizacion != null && c.FechaOriginalCambioRegimen_Regularizacion.ToUpper().Contains(s.ToUpper()))
                        || (c.ElectronicAcknowledgePedComplete != null && c.ElectronicAcknowledgePedComplete.ToUpper().Contains(s.ToUpper()))).ToList();


                    // Runs only when the trimmed text is non-empty; it re-fetches the matched
                    // headers by id so the grid shows the records as Manager returns them.
                    if (!String.IsNullOrEmpty(s))
                    {
                        foreach (DataMassLoading_PrepedimentoHeader n in data)
                        {
                            numList.Add((int)n.Internalid);
                        }
                        // Mode 3 with the matched ids; the 0 and 110 set earlier stay in the
                        // window properties.
                        DataM_PrepedimentoHeader.FillAll = 3; // Llenar por medio de coma
                        DataM_PrepedimentoHeader.AddInternalIds(numList.ToArray());
                        IList<DataObject> temp2 = Manager.GetDataMassLoading_PrepedimentoHeader(DataM_PrepedimentoHeader);
                        // The filtered rows are discarded and data holds only what the id query
                        // returned.
                        data.Clear();
                        foreach (SupplyTrack.Objects.DataMassLoading_PrepedimentoHeader c in temp2)
                        {
                            data.Add(c);
                        }
                    }

                    // Any match count except exactly 110 takes this branch; the search test is
                    // always true inside this block.
                    if ((data.Count != 110) && (!String.IsNullOrEmpty(search)))
                    {

                        // Copies the rows from the overload that takes no criteria, replacing the
                        // earlier copy of the first load.
                        IList<DataObject> result2 = Manager.GetDataMassLoading_PrepedimentoHeader();

                        temp = new List<DataMassLoading_PrepedimentoHeader>();

                        foreach (SupplyTrack.Objects.DataMassLoading_PrepedimentoHeader c in result2)
                        {
                            temp.Add(c);
                        }

                        // Only the limit changes, to the number of matches; mode 3 and the ids
                        // stay on the criteria object.
                        DataM_PrepedimentoHeader.LimitFillAll = data.Count;

                        IList<DataObject> resultado4 = Manager.GetDataMassLoading_PrepedimentoHeader(DataM_PrepedimentoHeader);

                        List<DataMassLoading_PrepedimentoHeader> xresutl = new List<DataMassLoading_PrepedimentoHeader>();

                        foreach (DataMassLoading_PrepedimentoHeader t in temp)
                        {


                            foreach (DataMassLoading_PrepedimentoHeader dat in data)
                            {

                                if (dat.Internalid != t.Internalid)
                                {
                                    xresutl.Add(t);
                                    break;
                                }
                            }

                        }
                        // Duplicates are removed by the element type's default equality.
                        xresutl = xresutl.Distinct().ToList();

                        IList<DataMassLoading_PrepedimentoHeader> resultado3 = xresutl;
                        // For example 120 matches give lim -10, so the extra-row list is cut by
                        // its last 10 items; with 110 or fewer matches nothing is cut.
                        int lim = 110 - data.Count;
                        if (lim < 0)
                        {
                            int total = lim * -1;
                            resultado3 = resultado3.Take(resultado3.Count() - total).ToList();
                            lim = resultado3.Count();
                        }
                        // Matches stay first and the extra rows follow, after which the list is
                        // bound to gridPH.
                        foreach (DataMassLoading_PrepedimentoHeader x in resultado3)
                        {
                            data.Add(x);

                        }
                        gridPH.DataSource = data;
                        gridPH.DataBind();
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(search))
                        {
                            // Copies the 110 matches into aux; the grid's data source is set
                            // before the count label, and DataBind runs only after the label is
                            // filled.
                            List<DataMassLoading_PrepedimentoHeader> aux = new List<DataMassLoading_PrepedimentoHeader>();
                            foreach (DataMassLoading_PrepedimentoHeader da in data)
                            {
                                aux.Add(da);
                            }
                            gridPH.DataSource = aux;


                            lblcount_PH.Visible = true;
                            int count = aux.Count;
                            // lblMatchesPH has each "#" replaced by the match count, 110 on this
                            // path.
                            lblcount_PH.Text = ResourceManager.GetString("lblMatchesPH").Replace("#", count.ToString()); ;
                            lblrecord.Visible = true;
                            gridPH.DataBind();
                        }
                        else
                        {
                            gridPH.DataSource = data;
                            gridPH.DataBind();
                        }
                    }
                }
            }
            else
            {
                // No search: the fetched headers are bound directly.
                gridPH.DataSource = data;
                gridPH.DataBind();
            }
        }

        #endregion

        #region Tab CUM Methods

        /// <summary>
        /// Fills gridCUM with unit-conversion staging rows, in the same flow as TM_LoadUOM. Here a
        /// search both sets hf_fillall to "2" and fixes the criteria to the first 110 rows, and the
        /// search text is trimmed.
        /// </summary>
        protected void TM_LoadCUM(int start, int limit, string search, string order)
        {
            // Hides the count label and the shared lblrecord label first, so only the exact-110
            // branch can show them.
            lblrecord.Visible = false;
            lblcount_CUM.Text = "0";
            lblcount_CUM.Visible = false;


            // Clears gridCUM before querying.
            gridCUM.DataSource = null;
            gridCUM.DataBind();

            List<SupplyTrack.Objects.DataMassLoading_UOMConversions> data = new List<SupplyTrack.Objects.DataMassLoading_UOMConversions>();

            SupplyTrack.Objects.DataMassLoading_UOMConversions DataM_UOMConversions = new SupplyTrack.Objects.DataMassLoading_UOMConversions();

            if (String.IsNullOrEmpty(search))
            {
                // Window mode when hf_fillall is "1": for example start 220 and limit 110 give
                // StartFillAll 220 and LimitFillAll 330.
                if (hf_fillall.Value == "1")
                {
                    DataM_UOMConversions.FillAll = 1;
                    DataM_UOMConversions.LimitFillAll = start + limit;
                    DataM_UOMConversions.StartFillAll = start;
                }
                else
                {
                    // Without window mode the query starts at 0 and is capped at 110.
                    DataM_UOMConversions.FillAll = 0;
                    DataM_UOMConversions.LimitFillAll = 110;
                    DataM_UOMConversions.StartFillAll = 0;
                }
            }
            else
            {
                // Setting "2" means later calls without a search take the first-110 branch, not
                // the window branch, until hf_fillall is set to "1" again.
                hf_fillall.Value = "2";
                DataM_UOMConversions.FillAll = 0;
                DataM_UOMConversions.LimitFillAll = 110;
                DataM_UOMConversions.StartFillAll = 0;
            }

            IList<DataObject> conversions = Manager.GetDataMassLoading_UOMConversions(DataM_UOMConversions);



            // Each returned DataObject is cast to the conversion type as it is copied; an empty
            // result leaves data empty.
            if (conversions.Count != 0)
            {
                foreach (SupplyTrack.Objects.DataMassLoading_UOMConversions c in conversions)
                {
                    data.Add(c);
                }
            }

            if (!String.IsNullOrEmpty(search))
            {
                //Crear una lista copia de data.
                List<DataMassLoading_UOMConversions> temp = new List<DataMassLoading_UOMConversions>(data);
                // The fetched rows stay in temp while data is rebuilt from the filter.
                data.Clear();

                string[] numbers = search.Split(',');
                List<int> numList = new List<int>();

                {

                    // Trimmed search text. The filter below compares upper-cased units, factor and
                    // part, model, supplier and customer numbers; Factor is compared as text, so
                    // "1.5" matches "1.50" and "21.5" as well.
                    string s = search.Trim();
                    //Buscar en la lista temp el contenido dado en el TextBox de Search Description
                    data = temp.Where(c => (c.OriginUnit != null && c.OriginUnit.ToUpper().Contains(s.ToUpper()))
                        || (c.DestinationUnit != null && c.DestinationUnit.ToUpper().Contains(s.ToUpper()))
                        || (c.Factor != null && c.Factor.ToUpper().Contains(s.ToUpper()))
                        || (c.PartNumber != null && c.PartNumber.ToUpper().Contains(s.ToUpper()))
                        || (c.ModelNumber != null && c.ModelNumber.ToUpper().Contains(s.ToUpper()))
                        || (c.SupplierNumber != null && c.SupplierNumber.ToUpper().Contains(s.ToUpper()))
                        || (c.CustomerNumber != null && c.CustomerNumber.ToUpper().Contains(s.ToUpper()))).ToList();

                    // Matched rows are fetched again by id; this step is skipped when the trimmed
                    // text is empty.
                    if (!String.IsNullOrEmpty(s))
                    {
                        foreach (DataMassLoading_UOMConversions n in data)
                        {
                            numList.Add((int)n.Internalid);
                        }
                        // Mode 3 selects by the ids added on the next line.
                        DataM_UOMConversions.FillAll = 3; // Llenar por medio de coma
                        DataM_UOMConversions.AddInternalIds(numList.ToArray());
                        IList<DataObject> temp2 = Manager.GetDataMassLoading_UOMConversions(DataM_UOMConversions);
                        // data now holds only the id query's results.
                        data.Clear();
                        foreach (SupplyTrack.Objects.DataMassLoading_UOMConversions c in temp2)
                        {
                            data.Add(c);
                        }
                    }

                    // Exactly 110 matches skips to the count label; any other number takes this
                    // branch.
                    if ((data.Count != 110) && (!String.IsNullOrEmpty(search)))
                    {
                        // Copies the rows from the criteria-less overload into a new temp list.
                        IList<DataObject> result2 = Manager.GetDataMassLoading_UOMConversions();

                        temp = new List<DataMassLoading_UOMConversions>();

                        foreach (SupplyTrack.Objects.DataMassLoading_UOMConversions c in result2)
                        {
                            temp.Add(c);
                        }

                        // The limit becomes the match count, and the ids and mode 3 are kept.
                        DataM_UOMConversions.LimitFillAll = data.Count;

                        IList<DataObject> resultado4 = Manager.GetDataMassLoading_UOMConversions(DataM_UOMConversions);

                        List<DataMassLoading_UOMConversions> xresutl = new List<DataMassLoading_UOMConversions>();

                        foreach (DataMassLoading_UOMConversions t in temp)
                        {


                            foreach (DataMassLoading_UOMConversions dat in data)
                            {

                                if (dat.Internalid != t.Internalid)
                                {
                                    xresutl.Add(t);
                                    break;
                                }
                            }

                        }
                        // Distinct relies on the element type's default equality.
                        xresutl = xresutl.Distinct().ToList();

                        IList<DataMassLoading_UOMConversions> resultado3 = xresutl;
                        // With 112 matches lim is -2 and the extra-row list drops its last 2
                        // items; with fewer than 110 matches lim is positive and the list is not
                        // cut.
                        int lim = 110 - data.Count;
                        if (lim < 0)
                        {
                            int total = lim * -1;
                            resultado3 = resultado3.Take(resultado3.Count() - total).ToList();
                            lim = resultado3.Count();
                        }
                        // Matches first, extra rows after, then the list is bound.
                        foreach (DataMassLoading_UOMConversions x in resultado3)
                        {
                            data.Add(x);

                        }
                        gridCUM.DataSource = data;
                        gridCUM.DataBind();
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(search))
                        {
                            // Binds a copy of the 110 matches, then shows the count.
                            List<DataMassLoading_UOMConversions> aux = new List<DataMassLoading_UOMConversions>();
                            foreach (DataMassLoading_UOMConversions da in data)
                            {
                                aux.Add(da);
                            }
                            gridCUM.DataSource = aux;
                            gridCUM.DataBind();
                            lblcount_CUM.Visible = true;
                            int count = aux.Count;
                            // lblMatchesCUM with "#" replaced by the count.
                            lblcount_CUM.Text = ResourceManager.GetString("lblMatchesCUM").Replace("#", count.ToString()); ;
                            lblrecord.Visible = true;
                        }
                        else
                        {
                            gridCUM.DataSource = data;
                            gridCUM.DataBind();
                        }
                    }
                }
            }
            else
            {
                // No search: binds the fetched conversions directly.
                gridCUM.DataSource = data;
                gridCUM.DataBind();
            }
        }

        #endregion

        #region Tab TP Methods

        /// <summary>
        /// Fills gridTP with transfer-proof staging rows, in the same flow as TM_LoadPH: hf_fillall
        /// is not changed, the criteria are set only in window mode or when searching, and the
        /// search text is trimmed.
        /// </summary>
        protected void TM_LoadTP(int start, int limit, string search, string order)
        {
            // Resets this tab's count label and the shared lblrecord label.
            lblrecord.Visible = false;
            lblcount_TP.Text = "0";
            lblcount_TP.Visible = false;


            // Empties gridTP first.
            gridTP.DataSource = null;
            gridTP.DataBind();

            List<SupplyTrack.Objects.DataMassLoading_TransferProof> data = new List<SupplyTrack.Objects.DataMassLoading_TransferProof>();

            SupplyTrack.Objects.DataMassLoading_TransferProof DataM_TransferProof = new SupplyTrack.Objects.DataMassLoading_TransferProof();

            if (String.IsNullOrEmpty(search))
            {
                // Window mode from start to start + limit; when hf_fillall is not "1" and there is
                // no search, the new criteria object is used with no property set.
                if (hf_fillall.Value == "1")
                {
                    DataM_TransferProof.FillAll = 1;
                    DataM_TransferProof.LimitFillAll = start + limit;
                    DataM_TransferProof.StartFillAll = start;
                }
            }
            else
            {
                // A search loads from 0 with a cap of 110 before filtering.
                DataM_TransferProof.FillAll = 0;
                DataM_TransferProof.LimitFillAll = 110;
                DataM_TransferProof.StartFillAll = 0;
            }
            IList<DataObject> proofs = Manager.GetDataMassLoading_TransferProof(DataM_TransferProof);



            // Copies and casts each returned row; an element of another type would throw
            // InvalidCastException.
            if (proofs.Count != 0)
            {
                foreach (SupplyTrack.Objects.DataMassLoading_TransferProof c in proofs)
                {
                    data.Add(c);
                }
            }

            if (!String.IsNullOrEmpty(search))
            {
                //Crear una lista copia de data.
                List<DataMassLoading_TransferProof> temp = new List<DataMassLoading_TransferProof>(data);
                // temp keeps the fetched rows; data is cleared for the filter result.
                data.Clear();

                string[] numbers = search.Split(',');
                List<int> numList = new List<int>();

                {
                    // Trimmed search text. The filter below tests customer number, folio,
                    // expedition date, period month and year, the complementary flag and ADACE as
                    // upper-cased substrings, so "2023" matches a PeriodYear of "2023" or any
                    // folio containing those digits.
                    string s = search.Trim();
                    //Buscar en la lista temp el contenido dado en el TextBox de Search Description
                    data = temp.Where(c => (c.CustomerNumber != null && c.CustomerNumber.ToUpper().Contains(s.ToUpper()))
                        || (c.Folio != null && c.Folio.ToUpper().Contains(s.ToUpper()))
                        || (c.ExpeditionDate != null && c.ExpeditionDate.ToUpper().Contains(s.ToUpper()))
                        || (c.PeriodMonth != null && c.PeriodMonth.ToUpper().Contains(s.ToUpper()))
                        || (c.PeriodYear != null && c.PeriodYear.ToUpper().Contains(s.ToUpper()))
                        || (c.IsComplementary != null && c.IsComplementary.ToUpper().Contains(s.ToUpper()))
                        || (c.ADACE != null && c.ADACE.ToUpper().Contains(s.ToUpper()))).ToList();


                    // Re-fetches the matched proofs by id when the trimmed text is not empty.
                    if (!String.IsNullOrEmpty(s))
                    {
                        foreach (DataMassLoading_TransferProof n in data)
                        {
                            numList.Add((int)n.Internalid);
                        }
                        // Mode 3 with the matched ids.
                        DataM_TransferProof.FillAll = 3; // Llenar por medio de coma
                        DataM_TransferProof.AddInternalIds(numList.ToArray());
                        IList<DataObject> temp2 = Manager.GetDataMassLoading_TransferProof(DataM_TransferProof);
                        // data keeps only the id query's results.
                        data.Clear();
                        foreach (SupplyTrack.Objects.DataMassLoading_TransferProof c in temp2)
                        {
                            data.Add(c);
                        }
                    }

                    // Any count other than 110 goes on to add extra rows.
                    if ((data.Count != 110) && (!String.IsNullOrEmpty(search)))
                    {
                        // Rows from the criteria-less overload become the new temp list.
                        IList<DataObject> result2 = Manager.GetDataMassLoading_TransferProof();

                        temp = new List<DataMassLoading_TransferProof>();

                        foreach (SupplyTrack.Objects.DataMassLoading_TransferProof c in result2)
                        {
                            temp.Add(c);
                        }

                        // The limit is set to the match count; the mode and ids stay as they were.
                        DataM_TransferProof.LimitFillAll = data.Count;

                        IList<DataObject> resultado4 = Manager.GetDataMassLoading_TransferProof(DataM_TransferProof);

                        List<DataMassLoading_TransferProof> xresutl = new List<DataMassLoading_TransferProof>();

                        foreach (DataMassLoading_TransferProof t in temp)
                        {


                            foreach (DataMassLoading_TransferProof dat in data)
                            {

                                if (dat.Internalid != t.Internalid)
                                {
                                    xresutl.Add(t);
                                    break;
                                }
                            }

                        }
                        // Removes duplicates by default equality.
                        xresutl = xresutl.Distinct().ToList();

                        IList<DataMassLoading_TransferProof> resultado3 = xresutl;
                        // For example 111 matches give lim -1 and one item is cut from the end of
                        // the extra rows.
                        int lim = 110 - data.Count;
                        if (lim < 0)
                        {
                            int total = lim * -1;
                            resultado3 = resultado3.Take(resultado3.Count() - total).ToList();
                            lim = resultado3.Count();
                        }
                        // Extra rows are appended after the matches before binding.
                        foreach (DataMassLoading_TransferProof x in resultado3)
                        {
                            data.Add(x);

                        }
                        gridTP.DataSource = data;
                        gridTP.DataBind();
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(search))
                        {
                            // Exactly 110 matches: bind a copy and show the count.
                            List<DataMassLoading_TransferProof> aux = new List<DataMassLoading_TransferProof>();
                            foreach (DataMassLoading_TransferProof da in data)
                            {
                                aux.Add(da);
                            }
                            gridTP.DataSource = aux;
                            gridTP.DataBind();

                            lblcount_TP.Visible = true;
                            int count = aux.Count;
                            // lblMatchesTP with each "#" replaced by the count.
                            lblcount_TP.Text = ResourceManager.GetString("lblMatchesTP").Replace("#", count.ToString());
                            lblrecord.Visible = true;
                        }
                        else
                        {
                            gridTP.DataSource = data;
                            gridTP.DataBind();
                        }
                    }
                }
            }
            else
            {
                // No search: binds the fetched proofs directly.
                gridTP.DataSource = data;
                gridTP.DataBind();
            }
        }

        #endregion

        #region Tab PA Methods

        /// <summary>
        /// Fills gridPA with pedimento item (partida) staging rows, in the same flow as TM_LoadPH.
        /// It also stores the paging values and the search text in hidden fields so they are posted
        /// back with the page.
        /// </summary>
        protected void TM_LoadPA(int start, int limit, string search, string order)
        {
            // Resets this tab's count label and the shared lblrecord label.
            lblrecord.Visible = false;
            lblcount_PA.Text = "0";
            lblcount_PA.Visible = false;


            // Empties gridPA.
            gridPA.DataSource = null;
            gridPA.DataBind();

            List<SupplyTrack.Objects.DataMassLoading_Partidas> data = new List<SupplyTrack.Objects.DataMassLoading_Partidas>();

            SupplyTrack.Objects.DataMassLoading_Partidas DataM_Partidas = new SupplyTrack.Objects.DataMassLoading_Partidas();

            if (String.IsNullOrEmpty(search))
            {
                // Without a search, start and limit are written to hf_start and hf_limit as text,
                // and hf_globalsearch receives the empty or null search value. These writes happen
                // before and regardless of the hf_fillall test.
                hf_start.Value = start.ToString();
                hf_limit.Value = limit.ToString();
                hf_globalsearch.Value = search;
                if (hf_fillall.Value == "1")
                {
                    // Window mode: for example start 110 and limit 110 give StartFillAll 110 and
                    // LimitFillAll 220.
                    DataM_Partidas.FillAll = 1;
                    DataM_Partidas.LimitFillAll = start + limit;
                    DataM_Partidas.StartFillAll = start;
                }
            }
            else
            {
                // A search loads from 0 with a cap of 110 and records the text in hf_globalsearch;
                // hf_start and hf_limit keep their earlier values.
                DataM_Partidas.FillAll = 0;
                DataM_Partidas.LimitFillAll = 110;
                DataM_Partidas.StartFillAll = 0;
                hf_globalsearch.Value = search;
            }

            IList<DataObject> partidas = Manager.GetDataMassLoading_Partidas(DataM_Partidas);



            // Copies and casts each returned partida; an empty result leaves data empty.
            if (partidas.Count != 0)
            {
                foreach (SupplyTrack.Objects.DataMassLoading_Partidas c in partidas)
                {
                    data.Add(c);
                }
            }

            if (!String.IsNullOrEmpty(search))
            {
                //Crear una lista copia de data.
                List<DataMassLoading_Partidas> temp = new List<DataMassLoading_Partidas>(data);
                // data is cleared; temp holds the fetched rows for filtering.
                data.Clear();

                string[] numbers = search.Split(',');
                List<int> numList = new List<int>();

                {
                    // Trimmed search text. The filter below checks twenty-nine partida fields
                    // (pedimento, fraction, quantities, countries, values, identifiers,
                    // complements and tax fields) as upper-cased substrings, skipping null fields.
                    string s = search.Trim();
                    //Buscar en la lista temp el contenido dado en el TextBox de Search Description
                    data = temp.Where(c => (c.NumeroPedimento != null && c.NumeroPedimento.ToUpper().Contains(s.ToUpper()))
                        || (c.Patente != null && c.Patente.ToUpper().Contains(s.ToUpper()))
                        || (c.AduanaSeccion != null && c.AduanaSeccion.ToUpper().Contains(s.ToUpper()))
                        || (c.NumeroPartida != null && c.NumeroPartida.ToUpper().Contains(s.ToUpper()))
                        || (c.Fraccion != null && c.Fraccion.ToUpper().Contains(s.ToUpper()))
                        || (c.Descripcion != null && c.Descripcion.ToUpper().Contains(s.ToUpper()))
                        || (c.Subdivision != null && c.Subdivision.ToUpper().Contains(s.ToUpper()))
                        || (c.Vinculacion != null && c.Vinculacion.ToUpper().Contains(s.ToUpper()))
                        || (c.MetodoValoracion != null && c.MetodoValoracion.ToUpper().Contains(s.ToUpper()))
                        || (c.UMC != null && c.UMC.ToUpper().Contains(s.ToUpper()))
                        || (c.CantidadUMC != null && c.CantidadUMC.ToUpper().Contains(s.ToUpper()))
                        || (c.CantidadUMT != null && c.CantidadUMT.ToUpper().Contains(s.ToUpper()))
                        || (c.PaisVC != null && c.PaisVC.ToUpper().Contains(s.ToUpper()))
                        || (c.PaisOD != null && c.PaisOD.ToUpper().Contains(s.ToUpper()))
                        || (c.ValorUSDExpo_ValorAduanaImpo != null && c.ValorUSDExpo_ValorAduanaImpo.ToUpper().Contains(s.ToUpper()))
                        || (c.ValorComercial != null && c.ValorComercial.ToUpper().Contains(s.ToUpper()))
                        || (c.PrecioUnitario != null && c.PrecioUnitario.ToUpper().Contains(s.ToUpper()))
                        || (c.ValorAgregado != null && c.ValorAgregado.ToUpper().Contains(s.ToUpper()))
                        || (c.Observaciones != null && c.Observaciones.ToUpper().Contains(s.ToUpper()))
                        || (c.FormaPagoSugerida != null && c.FormaPagoSugerida.ToUpper().Contains(s.ToUpper()))
                        || (c.Identificador != null && c.Identificador.ToUpper().Contains(s.ToUpper()))
                        || (c.Complemento1 != null && c.Complemento1.ToUpper().Contains(s.ToUpper()))
                        || (c.Complemento2 != null && c.Complemento2.ToUpper().Contains(s.ToUpper()))
                        || (c.Complemento3 != null && c.Complemento3.ToUpper().Contains(s.ToUpper()))
                        || (c.Contribucion != null && c.Contribucion.ToUpper().Contains(s.ToUpper()))
                        || (c.FormaPago != null && c.FormaPago.ToUpper().Contains(s.ToUpper()))
                        || (c.Importe != null && c.Importe.ToUpper().Contains(s.ToUpper()))
                        || (c.TipoTasa != null && c.TipoTasa.ToUpper().Contains(s.ToUpper()))
                        || (c.Tasa != null && c.Tasa.ToUpper().Contains(s.ToUpper()))).ToList();


                    // Re-fetches the matched partidas by id when the trimmed text is not empty.
                    if (!String.IsNullOrEmpty(s))
                    {
                        foreach (DataMassLoading_Partidas n in data)
                        {
                            numList.Add((int)n.Internalid);
                        }
                        // Mode 3 with the matched ids.
                        DataM_Partidas.FillAll = 3; // Llenar por medio de coma
                        DataM_Partidas.AddInternalIds(numList.ToArray());
                        IList<DataObject> temp2 = Manager.GetDataMassLoading_Partidas(DataM_Partidas);
                        // data now holds only the id query's results.
                        data.Clear();
                        foreach (SupplyTrack.Objects.DataMassLoading_Partidas c in temp2)
                        {
                            data.Add(c);
                        }
                    }

                    // aux is declared here, outside both branches, but it is filled only on the
                    // exact-110 branch.
                    List<DataMassLoading_Partidas> aux = new List<DataMassLoading_Partidas>();



                    // Any count except exactly 110 takes this branch.
                    if ((data.Count != 110) && (!String.IsNullOrEmpty(search)))
                    {
                        // Rows from the criteria-less overload become the new temp list.
                        IList<DataObject> result2 = Manager.GetDataMassLoading_Partidas();

                        temp = new List<DataMassLoading_Partidas>();

                        foreach (SupplyTrack.Objects.DataMassLoading_Partidas c in result2)
                        {
                            temp.Add(c);
                        }

                        // Limit set to the match count, with the ids and mode 3 kept.
                        DataM_Partidas.LimitFillAll = data.Count;

                        IList<DataObject> resultado4 = Manager.GetDataMassLoading_Partidas(DataM_Partidas);

                        List<DataMassLoading_Partidas> xresutl = new List<DataMassLoading_Partidas>();

                        foreach (DataMassLoading_Partidas t in temp)
                        {


                            foreach (DataMassLoading_Partidas dat in data)
                            {

                                if (dat.Internalid != t.Internalid)
                                {
                                    xresutl.Add(t);
                                    break;
                                }
                            }

                        }
                        // Duplicates removed by default equality.
                        xresutl = xresutl.Distinct().ToList();

                        IList<DataMassLoading_Partidas> resultado3 = xresutl;
                        // For example 130 matches give lim -20 and the extra-row list is shortened
                        // by 20 items from its end.
                        int lim = 110 - data.Count;
                        if (lim < 0)
                        {
                            int total = lim * -1;
                            resultado3 = resultado3.Take(resultado3.Count() - total).ToList();
                            lim = resultado3.Count();
                        }
                        // Appends the extra rows after the matches and binds.
                        foreach (DataMassLoading_Partidas x in resultado3)
                        {
                            data.Add(x);

                        }
                        gridPA.DataSource = data;
                        gridPA.DataBind();
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(search))
                        {
                            // Copies the 110 matches into aux and binds it.
                            foreach (DataMassLoading_Partidas da in data)
                            {
                                aux.Add(da);
                            }
                            gridPA.DataSource = aux;
                            gridPA.DataBind();


                            lblcount_PA.Visible = true;
                            int count = aux.Count;
                            // lblMatchesPA with "#" replaced by the count.
                            lblcount_PA.Text = ResourceManager.GetString("lblMatchesPA").Replace("#", count.ToString()); ;
                            lblrecord.Visible = true;
                        }
                        else
                        {
                            gridPA.DataSource = data;
                            gridPA.DataBind();
                        }
                    }
                }
            }
            else
            {
                // No search: binds the fetched partidas directly.
                gridPA.DataSource = data;
                gridPA.DataBind();
            }
        }

        #endregion

        #region Tab TPD Methods

        /// <summary>
        /// Fills gridTPD with transfer-proof detail staging rows, in the same flow as TM_LoadPH,
        /// with a trimmed search and no change to hf_fillall.
        /// </summary>
        protected void TM_LoadTPD(int start, int limit, string search, string order)
        {
            // Resets this tab's count label and the shared lblrecord label.
            lblrecord.Visible = false;
            lblcount_TPD.Text = "0";
            lblcount_TPD.Visible = false;


            // Empties gridTPD.
            gridTPD.DataSource = null;
            gridTPD.DataBind();

            List<SupplyTrack.Objects.DataMassLoading_TransferProofDetail> data = new List<SupplyTrack.Objects.DataMassLoading_TransferProofDetail>();

            SupplyTrack.Objects.DataMassLoading_TransferProofDetail DataM_TransferProofDetail = new SupplyTrack.Objects.DataMassLoading_TransferProofDetail();

            if (String.IsNullOrEmpty(search))
            {
                // Window mode only when hf_fillall is "1"; otherwise, with no search, the criteria
                // object keeps its initial values.
                if (hf_fillall.Value == "1")
                {
                    DataM_TransferProofDetail.FillAll = 1;
                    DataM_TransferProofDetail.LimitFillAll = start + limit;
                    DataM_TransferProofDetail.StartFillAll = start;
                }
            }
            else
            {
                // A search loads from 0 with a cap of 110.
                DataM_TransferProofDetail.FillAll = 0;
                DataM_TransferProofDetail.LimitFillAll = 110;
                DataM_TransferProofDetail.StartFillAll = 0;
            }

            IList<DataObject> details = Manager.GetDataMassLoading_TransferProofDetail(DataM_TransferProofDetail);



            // Each returned DataObject is cast to the detail type; an element of another type
            // would throw.
            if (details.Count != 0)
            {
                foreach (SupplyTrack.Objects.DataMassLoading_TransferProofDetail c in details)
                {
                    data.Add(c);
                }
            }

            if (!String.IsNullOrEmpty(search))
            {
                //Crear una lista copia de data.
                List<DataMassLoading_TransferProofDetail> temp = new List<DataMassLoading_TransferProofDetail>(data);
                // temp keeps the fetched rows; data is rebuilt by the filter.
                data.Clear();

                string[] numbers = search.Split(',');
                List<int> numList = new List<int>();

                {
                    // Trimmed search text. The filter below compares folio, item, destination,
                    // model, quantity, document, patente, pedimento, aduana and pedimento date as
                    // upper-cased substrings.
                    string s = search.Trim();
                    //Buscar en la lista temp el contenido dado en el TextBox de Search Description
                    data = temp.Where(c => (c.Folio != null && c.Folio.ToUpper().Contains(s.ToUpper()))
                        || (c.Item != null && c.Item.ToUpper().Contains(s.ToUpper()))
                        || (c.Destination != null && c.Destination.ToUpper().Contains(s.ToUpper()))
                        || (c.ModelNumber != null && c.ModelNumber.ToUpper().Contains(s.ToUpper()))
                        || (c.Quantity != null && c.Quantity.ToUpper().Contains(s.ToUpper()))
                        || (c.Document != null && c.Document.ToUpper().Contains(s.ToUpper()))
                        || (c.Patente != null && c.Patente.ToUpper().Contains(s.ToUpper()))
                        || (c.Pedimento != null && c.Pedimento.ToUpper().Contains(s.ToUpper()))
                        || (c.AduanaSeccion != null && c.AduanaSeccion.ToUpper().Contains(s.ToUpper()))
                        || (c.FechaPedimento != null && c.FechaPedimento.ToUpper().Contains(s.ToUpper()))).ToList();


                    // Re-fetches the matched details by id unless the trimmed text is empty.
                    if (!String.IsNullOrEmpty(s))
                    {
                        foreach (DataMassLoading_TransferProofDetail n in data)
                        {
                            numList.Add((int)n.Internalid);
                        }
                        // Mode 3 with the matched ids.
                        DataM_TransferProofDetail.FillAll = 3; // Llenar por medio de coma
                        DataM_TransferProofDetail.AddInternalIds(numList.ToArray());
                        IList<DataObject> temp2 = Manager.GetDataMassLoading_TransferProofDetail(DataM_TransferProofDetail);
                        // data keeps only the id query's results.
                        data.Clear();
                        foreach (SupplyTrack.Objects.DataMassLoading_TransferProofDetail c in temp2)
                        {
                            data.Add(c);
                        }
                    }

                    // A count other than exactly 110 takes this branch.
                    if ((data.Count != 110) && (!String.IsNullOrEmpty(search)))
                    {

                        // Rows from the criteria-less overload become the new temp list.
                        IList<DataObject> result2 = Manager.GetDataMassLoading_TransferProofDetail();

                        temp = new List<DataMassLoading_TransferProofDetail>();

                        foreach (SupplyTrack.Objects.DataMassLoading_TransferProofDetail c in result2)
                        {
                            temp.Add(c);
                        }

                        // Limit set to the match count; the mode and ids stay.
                        DataM_TransferProofDetail.LimitFillAll = data.Count;

                        IList<DataObject> resultado4 = Manager.GetDataMassLoading_TransferProofDetail(DataM_TransferProofDetail);

                        List<DataMassLoading_TransferProofDetail> xresutl = new List<DataMassLoading_TransferProofDetail>();

                        foreach (DataMassLoading_TransferProofDetail t in temp)
                        {


                            foreach (DataMassLoading_TransferProofDetail dat in data)
                            {

                                if (dat.Internalid != t.Internalid)
                                {
                                    xresutl.Add(t);
                                    break;
                                }
                            }

                        }
                        // Distinct by the element type's default equality.
                        xresutl = xresutl.Distinct().ToList();

                        IList<DataMassLoading_TransferProofDetail> resultado3 = xresutl;
                        // For example 118 matches give lim -8, so 8 items are cut from the end of
                        // the extra rows.
                        int lim = 110 - data.Count;
                        if (lim < 0)
                        {
                            int total = lim * -1;
                            resultado3 = resultado3.Take(resultado3.Count() - total).ToList();
                            lim = resultado3.Count();
                        }
                        // Extra rows go after the matches, then the list is bound.
                        foreach (DataMassLoading_TransferProofDetail x in resultado3)
                        {
                            data.Add(x);

                        }
                        gridTPD.DataSource = data;
                        gridTPD.DataBind();
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(search))
                        {
                            // Exactly 110 matches: bind a copy and show the count.
                            List<DataMassLoading_TransferProofDetail> aux = new List<DataMassLoading_TransferProofDetail>();
                            foreach (DataMassLoading_TransferProofDetail da in data)
                            {
                                aux.Add(da);
                            }
                            gridTPD.DataSource = aux;
                            gridTPD.DataBind();

                            lblcount_TPD.Visible = true;
                            int count = aux.Count;
                            // lblMatchesTPD with "#" replaced by the count.
                            lblcount_TPD.Text = ResourceManager.GetString("lblMatchesTPD").Replace("#", count.ToString());
                            lblrecord.Visible = true;

                        }
                        else
                        {
                            gridTPD.DataSource = data;
                            gridTPD.DataBind();
                        }
                    }
                }
            }
            else
            {
                // No search: binds the fetched details directly.
                gridTPD.DataSource = data;
                gridTPD.DataBind();
            }
        }
        #endregion

        #region Tab EN Methods

        /// <summary>
        /// Fills gridEN with entity staging rows (companies with address, tax and contact data), in
        /// the same flow as TM_LoadPH, with a trimmed search.
        /// </summary>
        protected void TM_LoadEN(int start, int limit, string search, string order)
        {
            // Resets this tab's count label and the shared lblrecord label.
            lblrecord.Visible = false;
            lblcount_EN.Text = "0";
            lblcount_EN.Visible = false;

            // Empties gridEN.
            gridEN.DataSource = null;
            gridEN.DataBind();

            List<DataMassLoading_Entities> data = new List<DataMassLoading_Entities>();

            SupplyTrack.Objects.DataMassLoading_Entities DataM_Entities = new SupplyTrack.Objects.DataMassLoading_Entities();

            if (String.IsNullOrEmpty(search))
            {
                // Window mode when hf_fillall is "1"; otherwise, with no search, no criteria
                // property is set.
                if (hf_fillall.Value == "1")
                {
                    DataM_Entities.FillAll = 1;
                    DataM_Entities.LimitFillAll = start + limit;
                    DataM_Entities.StartFillAll = start;
                }
            }
            else
            {
                // A search loads from 0 with a cap of 110.
                DataM_Entities.FillAll = 0;
                DataM_Entities.LimitFillAll = 110;
                DataM_Entities.StartFillAll = 0;
            }

            IList<DataObject> entities = Manager.GetDataMassLoading_Entities(DataM_Entities);

            // Copies and casts each returned entity.
            if (entities.Count != 0)
            {
                foreach (SupplyTrack.Objects.DataMassLoading_Entities c in entities)
                {
                    data.Add(c);
                }
            }

            if (!String.IsNullOrEmpty(search))
            {
                //Crear una lista copia de data.
                List<DataMassLoading_Entities> temp = new List<DataMassLoading_Entities>(data);
                // data is cleared; temp holds the fetched entities.
                data.Clear();

                string[] numbers = search.Split(',');
                List<int> numList = new List<int>();

                {
                    // Trimmed search text. The filter below checks thirty-five entity fields, from
                    // names, address parts and RFC/CURP to flags, status and log message, as
                    // upper-cased substrings, so searching "ACTIVE" also matches a log message
                    // that contains that word.
                    string s = search.Trim();

                    //Buscar en la lista temp el contenido dado en el TextBox de Search Description
                    data = temp.Where(c => (c.Tipo != null && c.Tipo.ToUpper().Contains(s.ToUpper()))
                        || (c.NumeroEntidad != null && c.NumeroEntidad.ToUpper().Contains(s.ToUpper()))
                        || (c.NumeroCorporativo != null && c.NumeroCorporativo.ToUpper().Contains(s.ToUpper()))
                        || (c.RazonSocial != null && c.RazonSocial.ToUpper().Contains(s.ToUpper()))
                        || (c.Dir1 != null && c.Dir1.ToUpper().Contains(s.ToUpper()))
                        || (c.ExtNumber != null && c.ExtNumber.ToUpper().Contains(s.ToUpper()))
                        || (c.IntNumber != null && c.IntNumber.ToUpper().Contains(s.ToUpper()))
                        || (c.Neighborhood != null && c.Neighborhood.ToUpper().Contains(s.ToUpper()))
                        || (c.Pais != null && c.Pais.ToUpper().Contains(s.ToUpper()))
                        || (c.Estado != null && c.Estado.ToUpper().Contains(s.ToUpper()))
                        || (c.Ciudad != null && c.Ciudad.ToUpper().Contains(s.ToUpper()))
                        || (c.CP != null && c.CP.ToUpper().Contains(s.ToUpper()))
                        || (c.Telefono1 != null && c.Telefono1.ToUpper().Contains(s.ToUpper()))
                        || (c.Telefono2 != null && c.Telefono2.ToUpper().Contains(s.ToUpper()))
                        || (c.Fax != null && c.Fax.ToUpper().Contains(s.ToUpper()))
                        || (c.RFC != null && c.RFC.ToUpper().Contains(s.ToUpper()))
                        || (c.Contacto != null && c.Contacto.ToUpper().Contains(s.ToUpper()))
                        || (c.PgWeb1 != null && c.PgWeb1.ToUpper().Contains(s.ToUpper()))
                        || (c.PgWeb2 != null && c.PgWeb2.ToUpper().Contains(s.ToUpper()))
                        || (c.Activo != null && c.Activo.ToUpper().Contains(s.ToUpper()))
                        || (c.Siglas != null && c.Siglas.ToUpper().Contains(s.ToUpper()))
                        || (c.URLLogo != null && c.URLLogo.ToUpper().Contains(s.ToUpper()))
                        || (c.Giro != null && c.Giro.ToUpper().Contains(s.ToUpper()))
                        || (c.Curp != null && c.Curp.ToUpper().Contains(s.ToUpper()))
                        || (c.Productor != null && c.Productor.ToUpper().Contains(s.ToUpper()))
                        || (c.NombreCorto != null && c.NombreCorto.ToUpper().Contains(s.ToUpper()))
                        || (c.RepresentanteLegal != null && c.RepresentanteLegal.ToUpper().Contains(s.ToUpper()))
                        || (c.RFCRepresentanteLegal != null && c.RFCRepresentanteLegal.ToUpper().Contains(s.ToUpper()))
                        || (c.DefaultInvoiceType != null && c.DefaultInvoiceType.ToUpper().Contains(s.ToUpper()))
                        || (c.NEEC != null && c.NEEC.ToUpper().Contains(s.ToUpper()))
                        || (c.CAAT != null && c.CAAT.ToUpper().Contains(s.ToUpper()))
                        || (c.IsDummy != null && c.IsDummy.ToUpper().Contains(s.ToUpper()))
                        || (c.NumeroGafeteUnico != null && c.NumeroGafeteUnico.ToUpper().Contains(s.ToUpper()))
                        || (c.Status != null && c.Status.ToUpper().Contains(s.ToUpper()))
                        || (c.LogMessage != null && c.LogMessage.ToUpper().Contains(s.ToUpper()))).ToList();

                    // aux is created before the id query but filled only on the exact-110 branch.
                    List<DataMassLoading_Entities> aux = new List<DataMassLoading_Entities>();
                    // Re-fetches the matched entities by id when the trimmed text is not empty.
                    if (!String.IsNullOrEmpty(s))
                    {
                        foreach (DataMassLoading_Entities n in data)
                        {
                            numList.Add((int)n.Internalid);
                        }
                        // Mode 3 with the matched ids.
                        DataM_Entities.FillAll = 3; // Llenar por medio de coma
                        DataM_Entities.AddInternalIds(numList.ToArray());
                        IList<DataObject> temp2 = Manager.GetDataMassLoading_Entities(DataM_Entities);
                        // data keeps only the id query's results.
                        data.Clear();
                        foreach (SupplyTrack.Objects.DataMassLoading_Entities c in temp2)
                        {
                            data.Add(c);
                        }
                    }

                    // Any count other than 110 takes this branch.
                    if ((data.Count != 110) && (!String.IsNullOrEmpty(search)))
                    {

                        // Rows from the criteria-less overload become the new temp list.
                        IList<DataObject> result2 = Manager.GetDataMassLoading_Entities();

                        temp = new List<DataMassLoading_Entities>();

                        foreach (SupplyTrack.Objects.DataMassLoading_Entities c in result2)
                        {
                            temp.Add(c);
                        }

                        // Limit set to the match count; the mode and ids stay.
                        DataM_Entities.LimitFillAll = data.Count;

                        IList<DataObject> resultado4 = Manager.GetDataMassLoading_Entities(DataM_Entities);

                        List<DataMassLoading_Entities> xresutl = new List<DataMassLoading_Entities>();

                        foreach (DataMassLoading_Entities t in temp)
                        {


                            foreach (DataMassLoading_Entities dat in data)
                            {

                                if (dat.Internalid != t.Internalid)
                                {
                                    xresutl.Add(t);
                                    break;
                                }
                            }

                        }
                        // Removes duplicates by default equality.
                        xresutl = xresutl.Distinct().ToList();

                        IList<DataMassLoading_Entities> resultado3 = xresutl;
                        // For example 125 matches give lim -15 and 15 items are cut from the end
                        // of the extra rows.
                        int lim = 110 - data.Count;
                        if (lim < 0)
                        {
                            int total = lim * -1;
                            resultado3 = resultado3.Take(resultado3.Count() - total).ToList();
                            lim = resultado3.Count();
                        }
                        // Extra rows are appended after the matches before binding.
                        foreach (DataMassLoading_Entities x in resultado3)
                        {
                            data.Add(x);

                        }
                        gridEN.DataSource = data;
                        gridEN.DataBind();
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(search))
                        {
                            // Exactly 110 matches: the rows are copied into aux and bound.
                            foreach (DataMassLoading_Entities da in data)
                            {
                                aux.Add(da);
                            }
                            gridEN.DataSource = aux;
                            gridEN.DataBind();

                            lblcount_EN.Visible = true;
                            int count = aux.Count;
                            // lblMatchesEN with "#" replaced by the count.
                            lblcount_EN.Text = ResourceManager.GetString("lblMatchesEN").Replace("#", count.ToString());
                            lblrecord.Visible = true;
                        }
                        else
                        {
                            gridEN.DataSource = data;
                            gridEN.DataBind();
                        }
                    }
                }
            }
            else
            {
                // No search: binds the fetched entities directly.
                gridEN.DataSource = data;
                gridEN.DataBind();
            }
        }

        #endregion

        #region Tab LO Methods

        /// <summary>
        /// Fills gridLO with location staging rows, in the same flow as TM_LoadPH, with a trimmed
        /// search.
        /// </summary>
        protected void TM_LoadLO(int start, int limit, string search, string order)
        {
            // Resets this tab's count label and the shared lblrecord label.
            lblrecord.Visible = false;
            lblcount_LO.Text = "0";
            lblcount_LO.Visible = false;

            // Empties gridLO.
            gridLO.DataSource = null;
            gridLO.DataBind();

            List<DataMassLoading_Locations> data = new List<DataMassLoading_Locations>();

            SupplyTrack.Objects.DataMassLoading_Locations DataM_Locations = new SupplyTrack.Objects.DataMassLoading_Locations();

            if (String.IsNullOrEmpty(search))
            {
                // Window mode when hf_fillall is "1"; for example start 0 and limit 50 give 0 and
                // 50.
                if (hf_fillall.Value == "1")
                {
                    DataM_Locations.FillAll = 1;
                    DataM_Locations.LimitFillAll = start + limit;
                    DataM_Locations.StartFillAll = start;
                }
            }
            else
            {
                // A search loads from 0 with a cap of 110.
                DataM_Locations.FillAll = 0;
                DataM_Locations.LimitFillAll = 110;
                DataM_Locations.StartFillAll = 0;
            }

            IList<DataObject> locations = Manager.GetDataMassLoading_Locations(DataM_Locations);

            // Copies and casts each returned location.
            if (locations.Count != 0)
            {
                foreach (SupplyTrack.Objects.DataMassLoading_Locations c in locations)
                {
                    data.Add(c);
                }
            }

            if (!String.IsNullOrEmpty(search))
            {
                //Crear una lista copia de data.
                List<DataMassLoading_Locations> temp = new List<DataMassLoading_Locations>(data);
                // temp keeps the fetched rows; data is rebuilt by the filter.
                data.Clear();

                string[] numbers = search.Split(',');
                List<int> numList = new List<int>();

                {
                    // Trimmed search text. The filter below compares twenty-five location fields,
                    // the address parts and the yes/no style flags (customs, YMS, WMS, bank,
                    // inspection and so on) included, as upper-cased substrings.
                    string s = search.Trim();

                    //Buscar en la lista temp el contenido dado en el TextBox de Search Description
                    data = temp.Where(c => (c.TipoUbicacion != null && c.TipoUbicacion.ToUpper().Contains(s.ToUpper()))
                        || (c.Entidad != null && c.Entidad.ToUpper().Contains(s.ToUpper()))
                        || (c.NumeroUbicacion != null && c.NumeroUbicacion.ToUpper().Contains(s.ToUpper()))
                        || (c.Descripcion != null && c.Descripcion.ToUpper().Contains(s.ToUpper()))
                        || (c.Domicilio != null && c.Domicilio.ToUpper().Contains(s.ToUpper()))
                        || (c.ExtNumber != null && c.ExtNumber.ToUpper().Contains(s.ToUpper()))
                        || (c.IntNumber != null && c.IntNumber.ToUpper().Contains(s.ToUpper()))
                        || (c.Neighborhood != null && c.Neighborhood.ToUpper().Contains(s.ToUpper()))
                        || (c.Pais != null && c.Pais.ToUpper().Contains(s.ToUpper()))
                        || (c.Estado != null && c.Estado.ToUpper().Contains(s.ToUpper()))
                        || (c.Ciudad != null && c.Ciudad.ToUpper().Contains(s.ToUpper()))
                        || (c.CP != null && c.CP.ToUpper().Contains(s.ToUpper()))
                        || (c.Activo != null && c.Activo.ToUpper().Contains(s.ToUpper()))
                        || (c.Nacional != null && c.Nacional.ToUpper().Contains(s.ToUpper()))
                        || (c.Aduana != null && c.Aduana.ToUpper().Contains(s.ToUpper()))
                        || (c.YMS != null && c.YMS.ToUpper().Contains(s.ToUpper()))
                        || (c.WMS != null && c.WMS.ToUpper().Contains(s.ToUpper()))
                        || (c.TimeLimit != null && c.TimeLimit.ToUpper().Contains(s.ToUpper()))
                        || (c.Bank != null && c.Bank.ToUpper().Contains(s.ToUpper()))
                        || (c.CanReceive != null && c.CanReceive.ToUpper().Contains(s.ToUpper()))
                        || (c.Inspection != null && c.Inspection.ToUpper().Contains(s.ToUpper()))
                        || (c.AutoReleaseFinalConfirmation != null && c.AutoReleaseFinalConfirmation.ToUpper().Contains(s.ToUpper()))
                        || (c.IsRecintoFiscal != null && c.IsRecintoFiscal.ToUpper().Contains(s.ToUpper()))
                        || (c.Status != null && c.Status.ToUpper().Contains(s.ToUpper()))
                        || (c.LogMessage != null && c.LogMessage.ToUpper().Contains(s.ToUpper()))).ToList();

                    // aux is declared here but filled only on the exact-110 branch.
                    List<DataMassLoading_Locations> aux = new List<DataMassLoading_Locations>();
                    // Re-fetches the matched locations by id when the trimmed text is not empty.
                    if (!String.IsNullOrEmpty(s))
                    {
                        foreach (DataMassLoading_Locations n in data)
                        {
                            numList.Add((int)n.Internalid);
                        }
                        // Mode 3 with the matched ids.
                        DataM_Locations.FillAll = 3; // Llenar por medio de coma
                        DataM_Locations.AddInternalIds(numList.ToArray());
                        IList<DataObject> temp2 = Manager.GetDataMassLoading_Locations(DataM_Locations);
                        // data keeps only the id query's results.
                        data.Clear();
                        foreach (SupplyTrack.Objects.DataMassLoading_Locations c in temp2)
                        {
                            data.Add(c);
                        }
                    }
                    // A count other than exactly 110 takes this branch.
                    if ((data.Count != 110) && (!String.IsNullOrEmpty(search)))
                    {

                        // Rows from the criteria-less overload become the new temp list.
                        IList<DataObject> result2 = Manager.GetDataMassLoading_Locations();

                        temp = new List<DataMassLoading_Locations>();

                        foreach (SupplyTrack.Objects.DataMassLoading_Locations c in result2)
                        {
                            temp.Add(c);
                        }

                        // Limit set to the match count; the mode and ids stay.
                        DataM_Locations.LimitFillAll = data.Count;

                        IList<DataObject> resultado4 = Manager.GetDataMassLoading_Locations(DataM_Locations);

                        List<DataMassLoading_Locations> xresutl = new List<DataMassLoading_Locations>();

                        foreach (DataMassLoading_Locations t in temp)
                        {


                            foreach (DataMassLoading_Locations dat in data)
                            {

                                if (dat.Internalid != t.Internalid)
                                {
                                    xresutl.Add(t);
                                    break;
                                }
                            }

                        }
                        // Distinct by default equality.
                        xresutl = xresutl.Distinct().ToList();

                        IList<DataMassLoading_Locations> resultado3 = xresutl;
                        // For example 113 matches give lim -3 and 3 items are cut from the end of
                        // the extra rows.
                        int lim = 110 - data.Count;
                        if (lim < 0)
                        {
                            int total = lim * -1;
                            resultado3 = resultado3.Take(resultado3.Count() - total).ToList();
                            lim = resultado3.Count();
                        }
                        // Extra rows follow the matches, then the list is bound.
                        foreach (DataMassLoading_Locations x in resultado3)
                        {
                            data.Add(x);

                        }
                        gridLO.DataSource = data;
                        gridLO.DataBind();
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(search))
                        {
                            // Exactly 110 matches: bind a copy and show the count.
                            foreach (DataMassLoading_Locations da in data)
                            {
                                aux.Add(da);
                            }
                            gridLO.DataSource = aux;
                            gridLO.DataBind();
                            lblcount_LO.Visible = true;
                            int count = aux.Count;
                            // lblMatchesLO with "#" replaced by the count.
                            lblcount_LO.Text = ResourceManager.GetString("lblMatchesLO").Replace("#", count.ToString());
                            lblrecord.Visible = true;
                        }
                        else
                        {
                            gridLO.DataSource = data;
                            gridLO.DataBind();
                        }
                    }
                }
            }
            else
            {
                // No search: binds the fetched locations directly.
                gridLO.DataSource = data;
                gridLO.DataBind();
            }

        }
        #endregion

        #region Tab TPST Methods

        /// <summary>
        /// Fills gridTPST with transfer-proof settling staging rows, in the same flow as TM_LoadPH,
        /// with a trimmed search.
        /// </summary>
        protected void TM_LoadTPST(int start, int limit, string search, string order)
        {
            // Resets this tab's count label and the shared lblrecord label.
            lblrecord.Visible = false;
            lblcount_TPST.Text = "0";
            lblcount_TPST.Visible = false;

            // Empties gridTPST.
            gridTPST.DataSource = null;
            gridTPST.DataBind();

            List<DataMassLoading_TransferProofSettling> data = new List<DataMassLoading_TransferProofSettling>();

            SupplyTrack.Objects.DataMassLoading_TransferProofSettling DataM_TransferProofSettling = new SupplyTrack.Objects.DataMassLoading_TransferProofSettling();

            if (String.IsNullOrEmpty(search))
            {
                // Window mode when hf_fillall is "1"; with any other value and no search, the
                // criteria object keeps its initial values.
                if (hf_fillall.Value == "1")
                {
                    DataM_TransferProofSettling.FillAll = 1;
                    DataM_TransferProofSettling.LimitFillAll = start + limit;
                    DataM_TransferProofSettling.StartFillAll = start;
                }
            }
            else
            {
                // A search loads from 0 with a cap of 110.
                DataM_TransferProofSettling.FillAll = 0;
                DataM_TransferProofSettling.LimitFillAll = 110;
                DataM_TransferProofSettling.StartFillAll = 0;
            }

            IList<DataObject> proofs_settling = Manager.GetDataMassLoading_TransferProofSettling(DataM_TransferProofSettling);

            // Copies and casts each returned settling row.
            if (proofs_settling.Count != 0)
            {
                foreach (SupplyTrack.Objects.DataMassLoading_TransferProofSettling c in proofs_settling)
                {
                    data.Add(c);
                }
            }

            if (!String.IsNullOrEmpty(search))
            {
                //Crear una lista copia de data.
                List<DataMassLoading_TransferProofSettling> temp = new List<DataMassLoading_TransferProofSettling>(data);
                // temp keeps the fetched rows; data is cleared for the filter result.
                data.Clear();

                string[] numbers = search.Split(',');
                List<int> numList = new List<int>();
                {
                    // Trimmed search text. The filter below matches folio, item, quantity, invoice
                    // number and item, order and reference numbers and the automatic flag as
                    // upper-cased substrings.
                    string s = search.Trim();

                    //Buscar en la lista temp el contenido dado en el TextBox de Search Description
                    data = temp.Where(c => (c.Folio != null && c.Folio.ToUpper().Contains(s.ToUpper()))
                        || (c.Item != null && c.Item.ToUpper().Contains(s.ToUpper()))
                        || (c.Quantity != null && c.Quantity.ToUpper().Contains(s.ToUpper()))
                        || (c.InvoiceNumber != null && c.InvoiceNumber.ToUpper().Contains(s.ToUpper()))
                        || (c.Quantity != null && c.Quantity.ToUpper().Contains(s.ToUpper()))
                        || (c.InvoiceItem != null && c.InvoiceItem.ToUpper().Contains(s.ToUpper()))
                        || (c.OrderNumber != null && c.OrderNumber.ToUpper().Contains(s.ToUpper()))
                        || (c.ReferenceNumber != null && c.ReferenceNumber.ToUpper().Contains(s.ToUpper()))
                        || (c.Automatic != null && c.Automatic.ToUpper().Contains(s.ToUpper()))).ToList();


                    // Re-fetches the matched rows by id when the trimmed text is not empty.
                    if (!String.IsNullOrEmpty(s))
                    {
                        foreach (DataMassLoading_TransferProofSettling n in data)
                        {
                            numList.Add((int)n.Internalid);
                        }
                        // Mode 3 with the matched ids.
                        DataM_TransferProofSettling.FillAll = 3; // Llenar por medio de coma
                        DataM_TransferProofSettling.AddInternalIds(numList.ToArray());
                        IList<DataObject> temp2 = Manager.GetDataMassLoading_TransferProofSettling(DataM_TransferProofSettling);
                        // data keeps only the id query's results.
                        data.Clear();
                        foreach (SupplyTrack.Objects.DataMassLoading_TransferProofSettling c in temp2)
                        {
                            data.Add(c);
                        }
                    }
                    // A count other than exactly 110 takes this branch.
                    if ((data.Count != 110) && (!String.IsNullOrEmpty(search)))
                    {

                        // Rows from the criteria-less overload become the new temp list.
                        IList<DataObject> result2 = Manager.GetDataMassLoading_TransferProofSettling();

                        temp = new List<DataMassLoading_TransferProofSettling>();

                        foreach (SupplyTrack.Objects.DataMassLoading_TransferProofSettling c in result2)
                        {
                            temp.Add(c);
                        }

                        // Limit set to the match count; the mode and ids stay.
                        DataM_TransferProofSettling.LimitFillAll = data.Count;

                        IList<DataObject> resultado4 = Manager.GetDataMassLoading_TransferProofSettling(DataM_TransferProofSettling);

                        List<DataMassLoading_TransferProofSettling> xresutl = new List<DataMassLoading_TransferProofSettling>();

                        foreach (DataMassLoading_TransferProofSettling t in temp)
                        {


                            foreach (DataMassLoading_TransferProofSettling dat in data)
                            {

                                if (dat.Internalid != t.Internalid)
                                {
                                    xresutl.Add(t);
                                    break;
                                }
                            }

                        }
                        // Distinct by default equality.
                        xresutl = xresutl.Distinct().ToList();

                        IList<DataMassLoading_TransferProofSettling> resultado3 = xresutl;
                        // For example 140 matches give lim -30 and 30 items are cut from the end
                        // of the extra rows.
                        int lim = 110 - data.Count;
                        if (lim < 0)
                        {
                            int total = lim * -1;
                            resultado3 = resultado3.Take(resultado3.Count() - total).ToList();
                            lim = resultado3.Count();
                        }
                        // Extra rows are appended after the matches and the list is bound.
                        foreach (DataMassLoading_TransferProofSettling x in resultado3)
                        {
                            data.Add(x);

                        }
                        gridTPST.DataSource = data;
                        gridTPST.DataBind();
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(search))
                        {
                            // Exactly 110 matches: copy, bind, then show the count.
                            List<DataMassLoading_TransferProofSettling> aux = new List<DataMassLoading_TransferProofSettling>();
                            foreach (DataMassLoading_TransferProofSettling da in data)
                            {

                                aux.Add(da);
                            }
                            gridTPST.DataSource = aux;
                            gridTPST.DataBind();
                            lblcount_TPST.Visible = true;
                            int count = aux.Count;
                            // lblMatchesTPST with "#" replaced by the count.
                            lblcount_TPST.Text = ResourceManager.GetString("lblMatchesTPST").Replace("#", count.ToString());
                            lblrecord.Visible = true;
                        }
                        else
                        {
                            gridTPST.DataSource = data;
                            gridTPST.DataBind();
                        }
                    }
                }
            }
            else
            {
                // No search: binds the fetched rows directly.
                gridTPST.DataSource = data;
                gridTPST.DataBind();
            }
        }
        #endregion

        #region Tab CXP Methods

        /// <summary>
        /// Fills gridCXP with per-item comment staging rows, in the same flow as TM_LoadUOM, with a
        /// trimmed search. A search also stores its text in hf_cxp_globalm.
        /// </summary>
        protected void TM_LoadCXP(int start, int limit, string search, string order)
        {
            // Resets this tab's count label and the shared lblrecord label.
            lblrecord.Visible = false;
            lblcount_CXP.Text = "0";
            lblcount_CXP.Visible = false;


            // Empties gridCXP.
            gridCXP.DataSource = null;
            gridCXP.DataBind();

            List<SupplyTrack.Objects.DataMassLoading_ComentariosXPartida> data = new List<SupplyTrack.Objects.DataMassLoading_ComentariosXPartida>();

            SupplyTrack.Objects.DataMassLoading_ComentariosXPartida DataM_ComentariosXPartida = new SupplyTrack.Objects.DataMassLoading_ComentariosXPartida();

            if (String.IsNullOrEmpty(search))
            {
                if (hf_fillall.Value == "1")
                {
                    // Window mode when hf_fillall is "1"; for example start 330 and limit 110 give
                    // StartFillAll 330 and LimitFillAll 440.
                    DataM_ComentariosXPartida.FillAll = 1;
                    DataM_ComentariosXPartida.LimitFillAll = start + limit;
                    DataM_ComentariosXPartida.StartFillAll = start;
                }
                else
                {
                    // Otherwise, with no search, the query loads from 0 with a cap of 110.
                    DataM_ComentariosXPartida.FillAll = 0;
                    DataM_ComentariosXPartida.LimitFillAll = 110;
                    DataM_ComentariosXPartida.StartFillAll = 0;
                }
            }
            else
            {
                // A search also loads from 0 with a cap of 110, and its text is kept in
                // hf_cxp_globalm, a hidden field whose value comes back with the next postback.
                DataM_ComentariosXPartida.FillAll = 0;
                DataM_ComentariosXPartida.LimitFillAll = 110;
                DataM_ComentariosXPartida.StartFillAll = 0;
                hf_cxp_globalm.Value = search;
            }

            IList<DataObject> comments = Manager.GetDataMassLoading_ComentariosXPartida(DataM_ComentariosXPartida);

            string searchCXP = hf_cxp_globalm.Value;

            // Copies and casts each returned comment row; an empty result leaves data empty.
            if (comments.Count != 0)
            {
                foreach (SupplyTrack.Objects.DataMassLoading_ComentariosXPartida c in comments)
                {
                    data.Add(c);
                }
            }

            if (!String.IsNullOrEmpty(search))
            {
                //Crear una lista copia de data.
                List<DataMassLoading_ComentariosXPartida> temp = new List<DataMassLoading_ComentariosXPartida>(data);
                // temp keeps the fetched rows; data is rebuilt by the filter.
                data.Clear();

                string[] numbers = search.Split(',');
                List<int> numList = new List<int>();
                {
                    // Trimmed search text. The filter below matches pedimento number, patente,
                    // aduana, item and comment text as upper-cased substrings.
                    string s = search.Trim();

                    //Buscar en la lista temp el contenido dado en el TextBox de Search Description
                    data = temp.Where(c => (c.NumeroPedimento != null && c.NumeroPedimento.ToUpper().Contains(s.ToUpper()))
                        || (c.Patente != null && c.Patente.ToUpper().Contains(s.ToUpper()))
                        || (c.Aduana != null && c.Aduana.ToUpper().Contains(s.ToUpper()))
                        || (c.Item != null && c.Item.ToUpper().Contains(s.ToUpper()))
                        || (c.Comentario != null && c.Comentario.ToUpper().Contains(s.ToUpper()))).ToList();


                    // Re-fetches the matched comments by id when the trimmed text is not empty.
                    if (!String.IsNullOrEmpty(s))
                    {
                        foreach (DataMassLoading_ComentariosXPartida n in data)
                        {
                            numList.Add((int)n.Internalid);
                        }
                        // Mode 3 with the matched ids.
                        DataM_ComentariosXPartida.FillAll = 3; // Llenar por medio de coma
                        DataM_ComentariosXPartida.AddInternalIds(numList.ToArray());
                        IList<DataObject> temp2 = Manager.GetDataMassLoading_ComentariosXPartida(DataM_ComentariosXPartida);
                        // data keeps only the id query's results.
                        data.Clear();
                        foreach (SupplyTrack.Objects.DataMassLoading_ComentariosXPartida c in temp2)
                        {
                            data.Add(c);
                        }
                    }
                    // A count other than exactly 110 takes this branch.
                    if ((data.Count != 110) && (!String.IsNullOrEmpty(search)))
                    {

                        // Rows from the criteria-less overload become the new temp list.
                        IList<DataObject> result2 = Manager.GetDataMassLoading_ComentariosXPartida();

                        temp = new List<DataMassLoading_ComentariosXPartida>();

                        foreach (SupplyTrack.Objects.DataMassLoading_ComentariosXPartida c in result2)
                        {
                            temp.Add(c);
                        }

                        // Limit set to the match count; the mode and ids stay.
                        DataM_ComentariosXPartida.LimitFillAll = data.Count;

                        IList<DataObject> resultado4 = Manager.GetDataMassLoading_ComentariosXPartida(DataM_ComentariosXPartida);

                        List<DataMassLoading_ComentariosXPartida> xresutl = new List<DataMassLoading_ComentariosXPartida>();

                        foreach (DataMassLoading_ComentariosXPartida t in temp)
                        {


                            foreach (DataMassLoading_ComentariosXPartida dat in data)
                            {

                                if (dat.Internalid != t.Internalid)
                                {
                                    xresutl.Add(t);
                                    break;
                                }
                            }

                        }
                        // Distinct by default equality.
                        xresutl = xresutl.Distinct().ToList();

                        IList<DataMassLoading_ComentariosXPartida> resultado3 = xresutl;
                        // For example 116 matches give lim -6 and 6 items are cut from the end of
                        // the extra rows.
                        int lim = 110 - data.Count;
                        if (lim < 0)
                        {
                            int total = lim * -1;
                            resultado3 = resultado3.Take(resultado3.Count() - total).ToList();
                            lim = resultado3.Count();
                        }
                        // Extra rows follow the matches before binding.
                        foreach (DataMassLoading_ComentariosXPartida x in resultado3)
                        {
                            data.Add(x);

                        }
                        gridCXP.DataSource = data;
                        gridCXP.DataBind();
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(search))
                        {
                            // Exactly 110 matches: copy, bind, then show the count.
                            List<DataMassLoading_ComentariosXPartida> aux = new List<DataMassLoading_ComentariosXPartida>();
                            foreach (DataMassLoading_ComentariosXPartida da in data)
                            {
                                aux.Add(da);
                            }
                            gridCXP.DataSource = aux;
                            gridCXP.DataBind();
                            lblcount_CXP.Visible = true;
                            int count = aux.Count;
                            // lblMatchesCXP with "#" replaced by the count.
                            lblcount_CXP.Text = ResourceManager.GetString("lblMatchesCXP").Replace("#", count.ToString()); ;
                            lblrecord.Visible = true;
                        }
                        else
                        {
                            gridCXP.DataSource = data;
                            gridCXP.DataBind();
                        }
                    }
                }
            }
            else
            {
                // No search: binds the fetched comments directly.
                gridCXP.DataSource = data;
                gridCXP.DataBind();
            }
        }

        #endregion

        #region Tab ISF Methods

        /// <summary>
        /// Fills gridISF with staging rows of customs-broker account data (advances, fees, freight,
        /// totals), in the same flow as TM_LoadCXP. A search stores its text in hf_isf_globalm.
        /// </summary>
        protected void TM_LoadISF(int start, int limit, string search, string order)
        {
            // Resets this tab's count label and the shared lblrecord label.
            lblrecord.Visible = false;
            lblcount_ISF.Text = "0";
            lblcount_ISF.Visible = false;


            // Empties gridISF.
            gridISF.DataSource = null;
            gridISF.DataBind();

            List<SupplyTrack.Objects.DataMassLoading_InfoLayoutSAAIM3FTP> data = new List<SupplyTrack.Objects.DataMassLoading_InfoLayoutSAAIM3FTP>();

            SupplyTrack.Objects.DataMassLoading_InfoLayoutSAAIM3FTP DataM_InfoLayoutSAAIM3FTP = new SupplyTrack.Objects.DataMassLoading_InfoLayoutSAAIM3FTP();

            if (String.IsNullOrEmpty(search))
            {
                // Window mode when hf_fillall is "1".
                if (hf_fillall.Value == "1")
                {
                    DataM_InfoLayoutSAAIM3FTP.FillAll = 1;
                    DataM_InfoLayoutSAAIM3FTP.LimitFillAll = start + limit;
                    DataM_InfoLayoutSAAIM3FTP.StartFillAll = start;
                }
                else
                {
                    // Otherwise, with no search, loads from 0 with a cap of 110.
                    DataM_InfoLayoutSAAIM3FTP.FillAll = 0;
                    DataM_InfoLayoutSAAIM3FTP.LimitFillAll = 110;
                    DataM_InfoLayoutSAAIM3FTP.StartFillAll = 0;
                }
            }
            else
            {
                // A search loads from 0 with a cap of 110 and keeps its text in hf_isf_globalm
                // across postbacks.
                DataM_InfoLayoutSAAIM3FTP.FillAll = 0;
                DataM_InfoLayoutSAAIM3FTP.LimitFillAll = 110;
                DataM_InfoLayoutSAAIM3FTP.StartFillAll = 0;
                hf_isf_globalm.Value = search;
            }

            IList<DataObject> results_saaim3 = Manager.GetDataMassLoading_InfoLayoutSAAIM3FTP(DataM_InfoLayoutSAAIM3FTP);

            string searchISF = hf_isf_globalm.Value;

            // Copies and casts each returned row.
            if (results_saaim3.Count != 0)
            {
                foreach (SupplyTrack.Objects.DataMassLoading_InfoLayoutSAAIM3FTP c in results_saaim3)
                {
                    data.Add(c);
                }
            }

            if (!String.IsNullOrEmpty(search))
            {
                //Crear una lista copia de data.
                List<DataMassLoading_InfoLayoutSAAIM3FTP> temp = new List<DataMassLoading_InfoLayoutSAAIM3FTP>(data);
                // temp keeps the fetched rows; data is rebuilt by the filter.
                data.Clear();

                string[] numbers = search.Split(',');
                List<int> numList = new List<int>();

                {
                    // Trimmed search text. The filter below checks fifteen fields, the amount
                    // fields included, as upper-cased strings, so "100" matches a Total of
                    // "1100.50" too.
                    string s = search.Trim();
                    //Buscar en la lista temp el contenido dado en el TextBox de Search Description
                    data = temp.Where(c => (c.Pedimento != null && c.Pedimento.ToUpper().Contains(s.ToUpper()))
                        || (c.Patente != null && c.Patente.ToUpper().Contains(s.ToUpper()))
                        || (c.Aduana != null && c.Aduana.ToUpper().Contains(s.ToUpper()))
                        || (c.AnticipoMN != null && c.AnticipoMN.ToUpper().Contains(s.ToUpper()))
                        || (c.AnticipoUSD != null && c.AnticipoUSD.ToUpper().Contains(s.ToUpper()))
                        || (c.HonorariosAgenteAduanal != null && c.HonorariosAgenteAduanal.ToUpper().Contains(s.ToUpper()))
                        || (c.FacturaFletesNac != null && c.FacturaFletesNac.ToUpper().Contains(s.ToUpper()))
                        || (c.MontoFletesNac != null && c.MontoFletesNac.ToUpper().Contains(s.ToUpper()))
                        || (c.GastosComprobados != null && c.GastosComprobados.ToUpper().Contains(s.ToUpper()))
                        || (c.IVAHonorarios != null && c.IVAHonorarios.ToUpper().Contains(s.ToUpper()))
                        || (c.ErogacionesExtranjero != null && c.ErogacionesExtranjero.ToUpper().Contains(s.ToUpper()))
                        || (c.Acarreos != null && c.Acarreos.ToUpper().Contains(s.ToUpper()))
                        || (c.Total != null && c.Total.ToUpper().Contains(s.ToUpper()))
                        || (c.CuentaGastos != null && c.CuentaGastos.ToUpper().Contains(s.ToUpper()))
                        || (c.ProveedorCentralizado != null && c.ProveedorCentralizado.ToUpper().Contains(s.ToUpper()))).ToList();

                    // Re-fetches the matched rows by id when the trimmed text is not empty.
                    if (!String.IsNullOrEmpty(s))
                    {
                        foreach (DataMassLoading_InfoLayoutSAAIM3FTP n in data)
                        {
                            numList.Add((int)n.Internalid);
                        }
                        // Mode 3 with the matched ids.
                        DataM_InfoLayoutSAAIM3FTP.FillAll = 3; // Llenar por medio de coma
                        DataM_InfoLayoutSAAIM3FTP.AddInternalIds(numList.ToArray());
                        IList<DataObject> temp2 = Manager.GetDataMassLoading_InfoLayoutSAAIM3FTP(DataM_InfoLayoutSAAIM3FTP);
                        // data keeps only the id query's results.
                        data.Clear();
                        foreach (SupplyTrack.Objects.DataMassLoading_InfoLayoutSAAIM3FTP c in temp2)
                        {
                            data.Add(c);
                        }
                    }

                    // A count other than exactly 110 takes this branch.
                    if ((data.Count != 110) && (!String.IsNullOrEmpty(search)))
                    {
                        // Rows from the criteria-less overload become the new temp list.
                        IList<DataObject> result2 = Manager.GetDataMassLoading_InfoLayoutSAAIM3FTP();

                        temp = new List<DataMassLoading_InfoLayoutSAAIM3FTP>();

                        foreach (SupplyTrack.Objects.DataMassLoading_InfoLayoutSAAIM3FTP c in result2)
                        {
                            temp.Add(c);
                        }

                        // Limit set to the match count; the mode and ids stay.
                        DataM_InfoLayoutSAAIM3FTP.LimitFillAll = data.Count;

                        IList<DataObject> resultado4 = Manager.GetDataMassLoading_InfoLayoutSAAIM3FTP(DataM_InfoLayoutSAAIM3FTP);

                        List<DataMassLoading_InfoLayoutSAAIM3FTP> xresutl = new List<DataMassLoading_InfoLayoutSAAIM3FTP>();

                        foreach (DataMassLoading_InfoLayoutSAAIM3FTP t in temp)
                        {

                            foreach (DataMassLoading_InfoLayoutSAAIM3FTP dat in data)
                            {

                                if (dat.Internalid != t.Internalid)
                                {
                                    xresutl.Add(t);
                                    break;
                                }
                            }

                        }
                        // Distinct by default equality.
                        xresutl = xresutl.Distinct().ToList();

                        IList<DataMassLoading_InfoLayoutSAAIM3FTP> resultado3 = xresutl;
                        // For example 150 matches give lim -40 and 40 items are cut from the end
                        // of the extra rows.
                        int lim = 110 - data.Count;
                        if (lim < 0)
                        {
                            int total = lim * -1;
                            resultado3 = resultado3.Take(resultado3.Count() - total).ToList();
                            lim = resultado3.Count();
                        }
                        // Extra rows are appended after the matches and bound.
                        foreach (DataMassLoading_InfoLayoutSAAIM3FTP x in resultado3)
                        {
                            data.Add(x);

                        }
                        gridISF.DataSource = data;
                        gridISF.DataBind();
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(search))
                        {
                            // Exactly 110 matches: copy, bind, then show the count.
                            List<DataMassLoading_InfoLayoutSAAIM3FTP> aux = new List<DataMassLoading_InfoLayoutSAAIM3FTP>();
                            foreach (DataMassLoading_InfoLayoutSAAIM3FTP da in data)
                            {
                                aux.Add(da);
                            }
                            gridISF.DataSource = aux;
                            gridISF.DataBind();
                            lblcount_ISF.Visible = true;
                            int count = aux.Count;
         
                            // lblMatchesISF with "#" replaced by the count.
                            lblcount_ISF.Text = ResourceManager.GetString("lblMatchesISF").Replace("#", count.ToString());
                            lblrecord.Visible = true;
                        }
                        else
                        {
                            gridISF.DataSource = data;
                            gridISF.DataBind();
                        }
                    }
                }
            }
            else
            {
                // No search: binds the fetched rows directly.
                gridISF.DataSource = data;
                gridISF.DataBind();
            }
        }

        #endregion

        #region Tab IS Methods

        /// <summary>
        /// Fills gridIS with invoice staging rows tied to import/export forms, in the same flow as
        /// TM_LoadCXP. A search stores its text in hf_is_globalm, and some searched fields are
        /// non-string values converted to text.
        /// </summary>
        protected void TM_LoadIS(int start, int limit, string search, string order)
        {
            // Resets this tab's count label and the shared lblrecord label.
            lblrecord.Visible = false;
            lblcount_IS.Text = "0";
            lblcount_IS.Visible = false;


            // Empties gridIS.
            gridIS.DataSource = null;
            gridIS.DataBind();


            List<SupplyTrack.Objects.DataMassLoading_InvoiceXImportExportForm> data = new List<SupplyTrack.Objects.DataMassLoading_InvoiceXImportExportForm>();

            SupplyTrack.Objects.DataMassLoading_InvoiceXImportExportForm DataM_InvoiceXImportExportForm = new SupplyTrack.Objects.DataMassLoading_InvoiceXImportExportForm();

            if (String.IsNullOrEmpty(search))
            {
                // Window mode when hf_fillall is "1".
                if (hf_fillall.Value == "1")
                {
                    DataM_InvoiceXImportExportForm.FillAll = 1;
                    DataM_InvoiceXImportExportForm.LimitFillAll = start + limit;
                    DataM_InvoiceXImportExportForm.StartFillAll = start;
                }
                else
                {
                    // Otherwise, with no search, loads from 0 with a cap of 110.
                    DataM_InvoiceXImportExportForm.FillAll = 0;
                    DataM_InvoiceXImportExportForm.LimitFillAll = 110;
                    DataM_InvoiceXImportExportForm.StartFillAll = 0;
                }
            }
            else
            {
                // A search loads from 0 with a cap of 110 and keeps its text in hf_is_globalm.
                DataM_InvoiceXImportExportForm.FillAll = 0;
                DataM_InvoiceXImportExportForm.LimitFillAll = 110;
                DataM_InvoiceXImportExportForm.StartFillAll = 0;
                hf_is_globalm.Value = search;
            }

            IList<DataObject> is_results = Manager.GetDataMassLoading_InvoiceXImportExportForm(DataM_InvoiceXImportExportForm);

            string searchIS = hf_is_globalm.Value;

            // Copies and casts each returned invoice row.
            if (is_results.Count != 0)
            {
                foreach (SupplyTrack.Objects.DataMassLoading_InvoiceXImportExportForm c in is_results)
                {
                    data.Add(c);
                }
            }

            if (!String.IsNullOrEmpty(search))
            {
                //Crear una lista copia de data.
                List<DataMassLoading_InvoiceXImportExportForm> temp = new List<DataMassLoading_InvoiceXImportExportForm>(data);
                // temp keeps the fetched rows; data is rebuilt by the filter.
                data.Clear();

                string[] numbers = search.Split(',');
                List<int> numList = new List<int>();

                {
                    // Trimmed search text. In the filter below, OperationType, InvoiceDate and
                    // TotalInvoice are converted to strings without a null check; the date goes
                    // through ToShortDateString, which follows the current culture, so a date
                    // search must be typed in that culture's short format, for example
                    // month/day/year under en-US.
                    string s = search.Trim();
                    //Buscar en la lista temp el contenido dado en el TextBox de Search Description
                    data = temp.Where(c => (c.ImportExportForm != null && c.ImportExportForm.ToUpper().Contains(s.ToUpper()))
                        || (c.Patent != null && c.Patent.ToUpper().Contains(s.ToUpper()))
                        || (c.Customs != null && c.Customs.ToUpper().Contains(s.ToUpper()))
                        || c.OperationType.ToString().ToUpper().Contains(s.ToUpper())
                        || (c.InvoiceNumber != null && c.InvoiceNumber.ToUpper().Contains(s.ToUpper()))
                        || c.InvoiceDate.ToShortDateString().ToUpper().Contains(s.ToUpper())
                        || c.TotalInvoice.ToString().ToUpper().Contains(s.ToUpper())
                        || (c.Currency != null && c.Currency.ToUpper().Contains(s.ToUpper()))
                        || (c.RazonSocialClientSupplier != null && c.RazonSocialClientSupplier.ToUpper().Contains(s.ToUpper()))
                        || (c.TaxIdClientSupplier != null && c.TaxIdClientSupplier.ToUpper().Contains(s.ToUpper()))
                        || (c.StreetClientSupplier != null && c.StreetClientSupplier.ToUpper().Contains(s.ToUpper()))
                        || (c.ExtNumberClientSupplier != null && c.ExtNumberClientSupplier.ToUpper().Contains(s.ToUpper()))
                        || (c.IntNumberClientSupplier != null && c.IntNumberClientSupplier.ToUpper().Contains(s.ToUpper()))
                        || (c.PCClientSupplier != null && c.PCClientSupplier.ToUpper().Contains(s.ToUpper()))
                        || (c.NeighborhoodClientSupplier != null && c.NeighborhoodClientSupplier.ToUpper().Contains(s.ToUpper()))
                        || (c.CityClientSupplier != null && c.CityClientSupplier.ToUpper().Contains(s.ToUpper()))
                        || (c.StateClientSupplier != null && c.StateClientSupplier.ToUpper().Contains(s.ToUpper()))
                        || (c.CountryClientSupplier != null && c.CountryClientSupplier.ToUpper().Contains(s.ToUpper()))
                        || (c.TelephoneClientSupplier != null && c.TelephoneClientSupplier.ToUpper().Contains(s.ToUpper()))
                        || (c.EmailClientSupplier != null && c.EmailClientSupplier.ToUpper().Contains(s.ToUpper()))).ToList();


                    // Re-fetches the matched invoices by id when the trimmed text is not empty.
                    if (!String.IsNullOrEmpty(s))
                    {
                        foreach (DataMassLoading_InvoiceXImportExportForm n in data)
                        {
                            numList.Add((int)n.Internalid);
                        }
                        // Mode 3 with the matched ids.
                        DataM_InvoiceXImportExportForm.FillAll = 3; // Llenar por medio de coma
                        DataM_InvoiceXImportExportForm.AddInternalIds(numList.ToArray());
                        IList<DataObject> temp2 = Manager.GetDataMassLoading_InvoiceXImportExportForm(DataM_InvoiceXImportExportForm);
                        // data keeps only the id query's results.
                        data.Clear();
                        foreach (SupplyTrack.Objects.DataMassLoading_InvoiceXImportExportForm c in temp2)
                        {
                            data.Add(c);
                        }
                    }
                    // A count other than exactly 110 takes this branch.
                    if ((data.Count != 110) && (!String.IsNullOrEmpty(search)))
                    {

                        // Rows from the criteria-less overload become the new temp list.
                        IList<DataObject> result2 = Manager.GetDataMassLoading_InvoiceXImportExportForm();

                        temp = new List<DataMassLoading_InvoiceXImportExportForm>();

                        foreach (SupplyTrack.Objects.DataMassLoading_InvoiceXImportExportForm c in result2)
                        {
                            temp.Add(c);
                        }

                        // Limit set to the match count; the mode and ids stay.
                        DataM_InvoiceXImportExportForm.LimitFillAll = data.Count;

                        IList<DataObject> resultado4 = Manager.GetDataMassLoading_InvoiceXImportExportForm(DataM_InvoiceXImportExportForm);

                        List<DataMassLoading_InvoiceXImportExportForm> xresutl = new List<DataMassLoading_InvoiceXImportExportForm>();

                        foreach (DataMassLoading_InvoiceXImportExportForm t in temp)
                        {


                            foreach (DataMassLoading_InvoiceXImportExportForm dat in data)
                            {

                                if (dat.Internalid != t.Internalid)
                                {
                                    xresutl.Add(t);
                                    break;
                                }
                            }

                        }
                        // Distinct by default equality.
                        xresutl = xresutl.Distinct().ToList();

                        IList<DataMassLoading_InvoiceXImportExportForm> resultado3 = xresutl;
                        // For example 114 matches give lim -4 and 4 items are cut from the end of
                        // the extra rows.
                        int lim = 110 - data.Count;
                        if (lim < 0)
                        {
                            int total = lim * -1;
                            resultado3 = resultado3.Take(resultado3.Count() - total).ToList();
                            lim = resultado3.Count();
                        }
                        // Extra rows follow the matches, then the list is bound.
                        foreach (DataMassLoading_InvoiceXImportExportForm x in resultado3)
                        {
                            data.Add(x);

                        }
                        gridIS.DataSource = data;
                        gridIS.DataBind();

                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(search))
                        {
                            // Exactly 110 matches: copy, bind, then show the count.
                            List<DataMassLoading_InvoiceXImportExportForm> aux = new List<DataMassLoading_InvoiceXImportExportForm>();
                            foreach (DataMassLoading_InvoiceXImportExportForm da in data)
                            {
                                aux.Add(da);
                            }
                            gridIS.DataSource = aux;
                            gridIS.DataBind();
                            lblcount_IS.Visible = true;
                            int count = aux.Count;
                            // lblMatchesIS with "#" replaced by the count.
                            lblcount_IS.Text = ResourceManager.GetString("lblMatchesIS").Replace("#", count.ToString()); 
                            lblrecord.Visible = true;
                        }
                        else
                        {
                            gridIS.DataSource = data;
                            gridIS.DataBind();
                            
                        }
                    }






                }
            }
            else
            {
                // No search: binds the fetched invoices directly.
                gridIS.DataSource = data;
                gridIS.DataBind();
            }

        }

        #endregion

        #region Tab FA Methods

        /// <summary>
        /// Fills gridF24 with invoice-per-pedimento staging rows, in the same flow as TM_LoadCXP.
        /// Its labels use the FA suffix and a search stores its text in hf_fa_globalm.
        /// </summary>
        protected void TM_LoadFA(int start, int limit, string search, string order)
        {
            // Resets the FA count label and the shared lblrecord label, then empties gridF24.
            lblrecord.Visible = false;
            lblcount_FA.Text = "0";
            lblcount_FA.Visible = false;
            gridF24.DataSource = null;
            gridF24.DataBind();

            List<SupplyTrack.Objects.DataMassLoading_FacturaPedimentoA24> data = new List<SupplyTrack.Objects.DataMassLoading_FacturaPedimentoA24>();

            SupplyTrack.Objects.DataMassLoading_FacturaPedimentoA24 DataM_FacturaPedimentoA24 = new SupplyTrack.Objects.DataMassLoading_FacturaPedimentoA24();

            if (String.IsNullOrEmpty(search))
            {
                // Window mode when hf_fillall is "1".
                if (hf_fillall.Value == "1")
                {
                    DataM_FacturaPedimentoA24.FillAll = 1;
                    DataM_FacturaPedimentoA24.LimitFillAll = start + limit;
                    DataM_FacturaPedimentoA24.StartFillAll = start;
                }
                else
                {
                    // Otherwise, with no search, loads from 0 with a cap of 110.
                    DataM_FacturaPedimentoA24.FillAll = 0;
                    DataM_FacturaPedimentoA24.LimitFillAll = 110;
                    DataM_FacturaPedimentoA24.StartFillAll = 0;
                }
            }
            else
            {
                // A search loads from 0 with a cap of 110 and keeps its text in hf_fa_globalm.
                DataM_FacturaPedimentoA24.FillAll = 0;
                DataM_FacturaPedimentoA24.LimitFillAll = 110;
                DataM_FacturaPedimentoA24.StartFillAll = 0;
                hf_fa_globalm.Value = search;
            }

            IList<DataObject> pedimentosA24 = Manager.GetDataMassLoading_FacturaPedimentoA24(DataM_FacturaPedimentoA24);

            string searchFA = hf_fa_globalm.Value;

            // Copies and casts each returned row.
            if (pedimentosA24.Count != 0)
            {
                foreach (SupplyTrack.Objects.DataMassLoading_FacturaPedimentoA24 c in pedimentosA24)
                {
                    data.Add(c);
                }
            }

            if (!String.IsNullOrEmpty(search))
            {
                //Crear una lista copia de data.
                List<DataMassLoading_FacturaPedimentoA24> temp = new List<DataMassLoading_FacturaPedimentoA24>(data);
                // temp keeps the fetched rows; data is rebuilt by the filter.
                data.Clear();

                string[] numbers = search.Split(',');
                List<int> numList = new List<int>();

                {
                    // Trimmed search text. The filter below mixes null-checked text fields with
                    // value fields such as TipoOperacion, ItemFactura, the quantities,
                    // PrecioUnitario and Tasa, converted by ToString with no null check; numbers
                    // are formatted by the current culture, so a decimal search depends on its
                    // separator, and FechaFactura is matched in the short date format.
                    string s = search.Trim();
                    //Buscar en la lista temp el contenido dado en el TextBox de Search Description
                    data = temp.Where(c => (c.NumeroPedimento != null && c.NumeroPedimento.ToUpper().Contains(s.ToUpper()))
                        || (c.Patente != null && c.Patente.ToUpper().Contains(s.ToUpper()))
                        || (c.Aduana != null && c.Aduana.ToUpper().Contains(s.ToUpper()))
                        || c.TipoOperacion.ToString().ToUpper().Contains(s.ToUpper())
                        || (c.ClavePedimento != null && c.ClavePedimento.ToUpper().Contains(s.ToUpper()))
                        || (c.NumeroFactura != null && c.NumeroFactura.ToString().ToUpper().Contains(s.ToUpper()))
                        || c.FechaFactura.ToShortDateString().ToUpper().Contains(s.ToUpper())
                        || (c.Moneda != null && c.Moneda.ToUpper().Contains(s.ToUpper()))
                        || (c.Incoterm != null && c.Incoterm.ToUpper().Contains(s.ToUpper()))
                        || (c.NumeroClienteProveedor != null && c.NumeroClienteProveedor.ToUpper().Contains(s.ToUpper()))
                        || (c.NumeroParte != null && c.NumeroParte.ToUpper().Contains(s.ToUpper()))
                        || (c.Descripcion != null && c.Descripcion.ToUpper().Contains(s.ToUpper()))
                        || c.ItemFactura.ToString().ToUpper().Contains(s.ToUpper())
                        || (c.Fraccion != null && c.Fraccion.ToUpper().Contains(s.ToUpper()))
                        || c.CantUMCPedimento.ToString().ToUpper().Contains(s.ToUpper())
                        || (c.UMC != null && c.UMC.ToUpper().Contains(s.ToUpper()))
                        || c.CantUMPFactura.ToString().ToUpper().Contains(s.ToUpper())
                        || (c.CantUMPFacturaActual != null && c.CantUMPFacturaActual.ToString().ToUpper().Contains(s.ToUpper()))
                        || (c.UMP != null && c.UMP.ToUpper().Contains(s.ToUpper()))
                        || c.PrecioUnitario.ToString().ToUpper().Contains(s.ToUpper())
                        || c.CantidadUMT.ToString().ToUpper().Contains(s.ToUpper())
                        || (c.UMT != null && c.UMT.ToUpper().Contains(s.ToUpper()))
                        || (c.Identificador != null && c.Identificador.ToUpper().Contains(s.ToUpper()))
                        || c.Tasa.ToString().ToUpper().Contains(s.ToUpper())
                        || (c.CodigoPaisOrigen != null && c.CodigoPaisOrigen.ToUpper().Contains(s.ToUpper()))).ToList();


                    // Re-fetches the matched rows by id when the trimmed text is not empty.
                    if (!String.IsNullOrEmpty(s))
                    {
                        foreach (DataMassLoading_FacturaPedimentoA24 n in data)
                        {
                            numList.Add((int)n.Internalid);
                        }
                        // Mode 3 with the matched ids.
                        DataM_FacturaPedimentoA24.FillAll = 3; // Llenar por medio de coma
                        DataM_FacturaPedimentoA24.AddInternalIds(numList.ToArray());
                        IList<DataObject> temp2 = Manager.GetDataMassLoading_FacturaPedimentoA24(DataM_FacturaPedimentoA24);
                        // data keeps only the id query's results.
                        data.Clear();
                        foreach (SupplyTrack.Objects.DataMassLoading_FacturaPedimentoA24 c in temp2)
                        {
                            data.Add(c);
                        }
                    }
                    // A count other than exactly 110 takes this branch.
                    if ((data.Count != 110) && (!String.IsNullOrEmpty(search)))
                    {

                        // Rows from the criteria-less overload become the new temp list.
                        IList<DataObject> result2 = Manager.GetDataMassLoading_FacturaPedimentoA24();

                        temp = new List<DataMassLoading_FacturaPedimentoA24>();

                        foreach (SupplyTrack.Objects.DataMassLoading_FacturaPedimentoA24 c in result2)
                        {
                            temp.Add(c);
                        }

                        // Limit set to the match count; the mode and ids stay.
                        DataM_FacturaPedimentoA24.LimitFillAll = data.Count;

                        IList<DataObject> resultado4 = Manager.GetDataMassLoading_FacturaPedimentoA24(DataM_FacturaPedimentoA24);

                        List<DataMassLoading_FacturaPedimentoA24> xresutl = new List<DataMassLoading_FacturaPedimentoA24>();

                        foreach (DataMassLoading_FacturaPedimentoA24 t in temp)
                        {


                            foreach (DataMassLoading_FacturaPedimentoA24 dat in data)
                            {

                                if (dat.Internalid != t.Internalid)
                                {
                                    xresutl.Add(t);
                                    break;
                                }
                            }

                        }
                        // Distinct by default equality.
                        xresutl = xresutl.Distinct().ToList();

                        IList<DataMassLoading_FacturaPedimentoA24> resultado3 = xresutl;
                        // For example 122 matches give lim -12 and 12 items are cut from the end
                        // of the extra rows.
                        int lim = 110 - data.Count;
                        if (lim < 0)
                        {
                            int total = lim * -1;
                            resultado3 = resultado3.Take(resultado3.Count() - total).ToList();
                            lim = resultado3.Count();
                        }
                        // Extra rows are appended after the matches and bound to gridF24.
                        foreach (DataMassLoading_FacturaPedimentoA24 x in resultado3)
                        {
                            data.Add(x);

                        }
                        gridF24.DataSource = data;
                        gridF24.DataBind();

                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(search))
                        {
                            // Exactly 110 matches: copy, bind, then show the count.
                            List<DataMassLoading_FacturaPedimentoA24> aux = new List<DataMassLoading_FacturaPedimentoA24>();
                            foreach (DataMassLoading_FacturaPedimentoA24 da in data)
                            {
                                aux.Add(da);
                            }
                            gridF24.DataSource = aux;
                            gridF24.DataBind();

                            lblcount_FA.Visible = true;
                            int count = aux.Count;
                            // lblMatchesFA with "#" replaced by the count.
                            lblcount_FA.Text = ResourceManager.GetString("lblMatchesFA").Replace("#", count.ToString()); ;
                            lblrecord.Visible = true;
                        }
                        else
                        {
                            gridF24.DataSource = data;
                            gridF24.DataBind();
                        }
                    }
                }
            }
            else
            {
                // No search: binds the fetched rows directly.
                gridF24.DataSource = data;
                gridF24.DataBind();
            }
        }

        #endregion

        #region Tab NP Methods

        /// <summary>
        /// Fills gridNP with pedimento-number staging rows, in the same flow as TM_LoadCXP, and a
        /// search stores its text in hf_np_globalm.
        /// </summary>
        protected void TM_LoadNP(int start, int limit, string search, string order)
        {
            // Resets this tab's count label and the shared lblrecord label.
            lblrecord.Visible = false;
            lblcount_NP.Text = "0";
            lblcount_NP.Visible = false;


            // Empties gridNP.
            gridNP.DataSource = null;
            gridNP.DataBind();

            List<SupplyTrack.Objects.DataMassLoading_NumeroPedimento> data = new List<SupplyTrack.Objects.DataMassLoading_NumeroPedimento>();

            SupplyTrack.Objects.DataMassLoading_NumeroPedimento DataM_NumeroPedimento = new SupplyTrack.Objects.DataMassLoading_NumeroPedimento();

            if (String.IsNullOrEmpty(search))
            {
                // Window mode when hf_fillall is "1".
                if (hf_fillall.Value == "1")
                {
                    DataM_NumeroPedimento.FillAll = 1;
                    DataM_NumeroPedimento.LimitFillAll = start + limit;
                    DataM_NumeroPedimento.StartFillAll = start;
                }
                else
                {
                    // Otherwise, with no search, loads from 0 with a cap of 110.
                    DataM_NumeroPedimento.FillAll = 0;
                    DataM_NumeroPedimento.LimitFillAll = 110;
                    DataM_NumeroPedimento.StartFillAll = 0;
                }
            }
            else
            {
                // A search loads from 0 with a cap of 110 and keeps its text in hf_np_globalm.
                DataM_NumeroPedimento.FillAll = 0;
                DataM_NumeroPedimento.LimitFillAll = 110;
                DataM_NumeroPedimento.StartFillAll = 0;
                hf_np_globalm.Value = search;
            }

            IList<DataObject> results_oneatime = Manager.GetDataMassLoading_NumeroPedimento(DataM_NumeroPedimento);

            string searchNP = hf_np_globalm.Value;

            // Copies and casts each returned row.
            if (results_oneatime.Count != 0)
            {
                foreach (SupplyTrack.Objects.DataMassLoading_NumeroPedimento c in results_oneatime)
                {
                    data.Add(c);
                }
            }

            if (!String.IsNullOrEmpty(search))
            {
                //Crear una lista copia de data.
                List<DataMassLoading_NumeroPedimento> temp = new List<DataMassLoading_NumeroPedimento>(data);
                // temp keeps the fetched rows; data is rebuilt by the filter.
                data.Clear();

                string[] numbers = search.Split(',');
                List<int> numList = new List<int>();

                {

                    // Trimmed search text. The filter below matches only pedimento number,
                    // patente, aduana and log message, so a search for a status word finds rows
                    // through their log message.
                    string s = search.Trim();
                    //Buscar en la lista temp el contenido dado en el TextBox de Search Description
                    data = temp.Where(c => (c.NumeroPedimento != null && c.NumeroPedimento.ToUpper().Contains(s.ToUpper()))
                        || (c.Patente != null && c.Patente.ToUpper().Contains(s.ToUpper()))
                        || (c.Aduana != null && c.Aduana.ToUpper().Contains(s.ToUpper()))
                        || (c.LogMessage != null && c.LogMessage.ToUpper().Contains(s.ToUpper()))).ToList();

                    // Re-fetches the matched rows by id when the trimmed text is not empty.
                    if (!String.IsNullOrEmpty(s))
                    {
                        foreach (DataMassLoading_NumeroPedimento n in data)
                        {
                            numList.Add((int)n.Internalid);
                        }
                        // Mode 3 with the matched ids.
                        DataM_NumeroPedimento.FillAll = 3; // Llenar por medio de coma
                        DataM_NumeroPedimento.AddInternalIds(numList.ToArray());
                        IList<DataObject> temp2 = Manager.GetDataMassLoading_NumeroPedimento(DataM_NumeroPedimento);
                        // data keeps only the id query's results.
                        data.Clear();
                        foreach (SupplyTrack.Objects.DataMassLoading_NumeroPedimento c in temp2)
                        {
                            data.Add(c);
                        }
                    }

                    // A count other than exactly 110 takes this branch.
                    if ((data.Count != 110) && (!String.IsNullOrEmpty(search)))
                    {
                        // Rows from the criteria-less overload become the new temp list.
                        IList<DataObject> result2 = Manager.GetDataMassLoading_NumeroPedimento();

                        temp = new List<DataMassLoading_NumeroPedimento>();

                        foreach (SupplyTrack.Objects.DataMassLoading_NumeroPedimento c in result2)
                        {
                            temp.Add(c);
                        }

                        // Limit set to the match count; the mode and ids stay.
                        DataM_NumeroPedimento.LimitFillAll = data.Count;

                        IList<DataObject> resultado4 = Manager.GetDataMassLoading_NumeroPedimento(DataM_NumeroPedimento);

                        List<DataMassLoading_NumeroPedimento> xresutl = new List<DataMassLoading_NumeroPedimento>();

                        foreach (DataMassLoading_NumeroPedimento t in temp)
                        {

                            foreach (DataMassLoading_NumeroPedimento dat in data)
                            {

                                if (dat.Internalid != t.Internalid)
                                {
                                    xresutl.Add(t);
                                    break;
                                }
                            }

                        }
                        // Distinct by default equality.
                        xresutl = xresutl.Distinct().ToList();

                        IList<DataMassLoading_NumeroPedimento> resultado3 = xresutl;
                        // For example 117 matches give lim -7 and 7 items are cut from the end of
                        // the extra rows.
                        int lim = 110 - data.Count;
                        if (lim < 0)
                        {
                            int total = lim * -1;
                            resultado3 = resultado3.Take(resultado3.Count() - total).ToList();
                            lim = resultado3.Count();
                        }
                        // Extra rows follow the matches, then the list is bound.
                        foreach (DataMassLoading_NumeroPedimento x in resultado3)
                        {
                            data.Add(x);

                        }
                        gridNP.DataSource = data;
                        gridNP.DataBind();
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(search))
                        {
                            // Exactly 110 matches: copy, bind, then show the count.
                            List<DataMassLoading_NumeroPedimento> aux = new List<DataMassLoading_NumeroPedimento>();
                            foreach (DataMassLoading_NumeroPedimento da in data)
                            {
                                aux.Add(da);
                            }
                            gridNP.DataSource = aux;
                            gridNP.DataBind();
                            lblcount_NP.Visible = true;
                            int count = aux.Count;
   
                            // lblMatchesNP with "#" replaced by the count.
                            lblcount_NP.Text = ResourceManager.GetString("lblMatchesNP").Replace("#", count.ToString());
                            lblrecord.Visible = true;
                        }
                        else
                        {
                            gridNP.DataSource = data;
                            gridNP.DataBind();
                        }
                    }
                }
            }
            else
            {
                // No search: binds the fetched rows directly.
                gridNP.DataSource = data;
                gridNP.DataBind();
            }
            
        }
        #endregion
    }
}
