/*
 * Declares plain data holders with public fields and no methods: a map record, a card header,
 * seven numbered icon and style pairs, several Tramo records and an event record. None of these
 * types refers to another or shares state, so they can be filled and read in any order. Most
 * string fields start as empty strings, and every bool flag starts false.
 */
using System;

namespace SupplyTrack.Servicios {
    /// <summary>
    /// Only TraficoMap carries Serializable, so serializers that require this attribute accept this
    /// class and none of the others here.
    /// </summary>
    [Serializable]
    public class TraficoMap {
        public int IdTrafico;
        public int IdDestino;
        public string Nombre;
        public string Latitude;
        public string Longitude;
        public string ciudad;
        public string estado;
        public string pais;
        /// <summary>
        /// The explicit zeros match the int default, so etapa, TipoTransporte and NumeroDFs all
        /// read 0 and both bools read false until assigned.
        /// </summary>
        public int etapa = 0;
        public int TipoTransporte = 0;
        public bool IsUrgent;
        public bool MultipleDF;
        public int NumeroDFs;
    }

    public class EncabezadoTarjeta {
        /// <summary>
        /// POTipo has no initializer and starts as the null character, while every string field
        /// below starts empty rather than null.
        /// </summary>
        public char POTipo;
        public string TrackingNumber = "";
        public string lblPOValue = "";
        public string lblEstatus = "";
        public string imgEstatus = "";
        public string lblETA = "";
        public string lblFacturas = "";
        public string BtnTraficoClick = "";
        public string BtnMsgClick = "";
        public string BtnUrgentClick = "";
        public string ImgBtnUrgentUrl = "";
        public string HdnIsUrgent = "";
        public string HdnSendNotification = "";
    }

    
    /// <summary>
    /// These fields have no initializers, so each Img and Style value is null until assigned,
    /// unlike the empty-string defaults elsewhere.
    /// </summary>
    public class IconosTarjeta {
        /// <summary>
        /// Fields come in pairs that share a suffix from 1 to 7, for example ImgEstatus3 with
        /// StyleEstatus3.
        /// </summary>
        public string ImgEstatus1;
        public string StyleEstatus1;
        public string ImgEstatus2;
        public string StyleEstatus2;
        public string ImgEstatus3;
        public string StyleEstatus3;
        public string ImgEstatus4;
        public string StyleEstatus4;
        public string ImgEstatus5;
        public string StyleEstatus5;
        public string ImgEstatus6;
        public string StyleEstatus6;
        public string ImgEstatus7;
        public string StyleEstatus7;
    }

    public class TramoPE {
        public string Entidad = "";
        public string ShipFrom = "";
        public string UbiGeo = "";
    }

    public class TramoPEPOS{
        public string Entidad = "";
        public string Guia = "";
        public string Embarque = "";
        public string Equipos = "";
        public bool DlgEquipos = false;
    }


    public class TramoPOS { 
        public string UbiGeo = "";
        public string FechaLlegadaPOS = "";
    }

    public class TramoPOSPDA {
        public string Entidad = "";
        public string UbiGeo = "";
        public string Arribo = "";
        public string ETA = "";
        public string Equipos = "";
        public bool DlgEquipos = false;
    }

    public class TramoPDA {
        public string Entidad = "";
        public string UbiGeo = "";
        public string UbiGeoPDA = "";
        public string DFI = "";
        public string Pedimento = "";
        public string PedimentoLink = "";
        public bool DlgPedimentos = false;
        public string Eventos = "";
        public string EventosFecha = "";
        public bool DlgEventos = false;
    }

    public class TramoPDADF {
        public string NumeroOrden = "";
        public string LinkOrden = "";
        public string GuiaOrden = "";
        public string ETA = "";
        public string ReceivedBy = "";
        public bool DlgEquipos = false;
        public string Equipos = "";
        public bool DlgOrdenesCarga = false;
    }

    public class TramoDF {
        public string Entidad = "";
        public string UbiGeo = "";
        public bool DlgOrdenesCarga = false;
    }

    public class EventoPDA {
        /// <summary>
        /// As a value type, FechaOrdenar is never null; unset, it holds DateTime.MinValue.
        /// </summary>
        public DateTime FechaOrdenar;
        public string Evento = "";
    }


}
