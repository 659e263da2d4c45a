// Written for the build: the rows that the web methods of Pag_Dashboard (src/Config/DevMexico/SupplyTrack/Formas/Pag_Dashboard.aspx.cs)
// build for the shipment dialogs (invoices, orders, cargo orders, locations, events, pedimentos, equipment) and serialize
// to the jqGrid JSON; no first-commit file holds them. The members are the ones the page fills and reads.
using System;

namespace SupplyTrack.WEB.Forms
{
    [Serializable]
    public class dlgInvoice
    {
        public int IdFactura { get; set; }
        public string NumeroFactura { get; set; }
        public string URL { get; set; }
        public string Fecha { get; set; }
        public string Proveedor { get; set; }
    }

    [Serializable]
    public class dlgOrder
    {
        public int IdOrden { get; set; }
        public string NumeroOrden { get; set; }
        public string URL { get; set; }
        public string Fecha { get; set; }
        public string Proveedor { get; set; }
    }

    [Serializable]
    public class dlgCargoOrder
    {
        public int IdCargoOrder { get; set; }
        public string Guia { get; set; }
        public string Orden { get; set; }
        public string TipoEquipo { get; set; }
        public string NoEquipo { get; set; }
        public string Estatus { get; set; }
        public string ETA { get; set; }
        public string FechaRecibo { get; set; }
        public string QuienRecibio { get; set; }
        public string DestDestinoFinal { get; set; }
        public string URL { get; set; }
    }

    [Serializable]
    public class dlgUbicacion
    {
        public int IdUbicacion { get; set; }
        public string URL { get; set; }
        public string Entidad { get; set; }
        public string Ubicacion { get; set; }
    }

    [Serializable]
    public class dlgEvento
    {
        public int IdEvento { get; set; }
        public string URL { get; set; }
        public string Evento { get; set; }
        public string Fecha { get; set; }
        /// <summary>The event's date, by which the page sorts the events.</summary>
        public DateTime FechaOrdenar { get; set; }
    }

    [Serializable]
    public class dlgPedimento
    {
        public int IdPedimento { get; set; }
        public string URL { get; set; }
        public string Pedimento { get; set; }
        public string Patente { get; set; }
        public string Aduana { get; set; }
        public string Clave { get; set; }
        public string Fecha { get; set; }
        public string TipoOperacion { get; set; }
    }

    [Serializable]
    public class dlgEquipo
    {
        public int IdEquipo { get; set; }
        public string URL { get; set; }
        public string Equipo { get; set; }
        public string Numero { get; set; }
    }
}
