// Written for the build: the message classes that the first-commit CASA, Traffic and validator classes name
// (a row of SAAIO_FACTUR, the pedimento and cargo type of a traffic shipment, the SAAI validator errors).
using System;
using System.Xml.Serialization;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    /// <summary>A row (renglon) of the invoices table SAAIO_FACTUR of the CASA system.</summary>
    [Serializable]
    public partial class SAAIO_FACTURRenglon
    {
        public string NUM_REFE;
        public string CONS_FACT;
        public string NUM_FACT;
        public string NUM_FACT2;
        public string FEC_FACT;
        public string ICO_FACT;
        public decimal MON_FACT;
        public string VAL_DLLS;
        public string VAL_EXTR;
        public string EQU_DLLS;
        public string TIP_MOFA;
        public string SUB_FACT;
        public string CVE_PROV;
        public string CVE_PROV2;
        public string NUM_PEDI;
        public string NUM_PEDIDO;
        public string NUM_REM;
        public string NUM_GUIA;
        public string NUM_CONT;
        public string NUM_IDU;
        public string MAR_NUME;
        public string CAN_BULT;
        public string CAN_FISC;
        public string CANT_NIU;
        public string PES_BRUT;
        public string PESO_GRANEL;
        public string CER_ORIG;
        public string EXIS_VINC;
        public string EXP_CONF;
        public string REL_FACT;
        public string FEC_SALI;
        public string FOL_COVE;
        public string OBS_COVE;
        public string OBS_COVE2;
        public string CVE_REFIS;
        public string DAT_VEHI;
    }
}

namespace SupplyTrack.Objects.WSV2.TrafficSystemWS
{
    [Serializable]
    public class PedimentoTrafficSystem
    {
        public string Patente;
        public string Aduana;
        public string NumeroPedimento;
        public string ClavePedimento;
    }

    [Serializable]
    public class CargoType
    {
        public string Code;
        public string Description;
    }
}

namespace SupplyTrack.Objects
{
    /// <summary>An error of the SAAI validator: its text and the error, pedimento, line and field it points at.</summary>
    [Serializable]
    public abstract class ErrorDeValidacion
    {
        [XmlAttribute] public string tipo;
        [XmlAttribute] public int NoErrCin;
        [XmlAttribute] public string NoDePedimento;
        [XmlAttribute] public int NoDeLinea;
        [XmlAttribute] public string NoDeCampo;
        [XmlText] public string Value;
    }

    /// <summary>An error in a field: Campo is the number of the field.</summary>
    [Serializable] public class ErrorDeCampo : ErrorDeValidacion { [XmlAttribute] public int Campo; }
    [Serializable] public class ErrorDeCatalogo : ErrorDeValidacion { }
    [Serializable] public class ErrorDeLinea : ErrorDeValidacion { }
    /// <summary>A legal error: NodeRegistro is the number of the record (registro) it points at.</summary>
    [Serializable] public class ErrorLegal : ErrorDeValidacion { [XmlAttribute] public int NodeRegistro; }
}
