// Written for the build: no first-commit file holds Dominios; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Dominios
    {
        // nested domain groups OrdenCompraBLL (src/SupplyTrackCSharp2010) names: incoterms 8 (//Incoterm), units of measure 15
        public enum Otros { IncoTerms = 8 }
        public const int Pais = 1; // countries (IdDominio = 1 //Pais)
        public enum SupplyTrackDomains { Um = 15 }
        public const int Tipo_de_Empaque = 27; // package types (ddlTipoEmpaque of PortEntryDetail)
        public const int TipoEntidadTransporte = 3; // transport types (IdDominio = 3 with the TransportType setting, DocumentoTransporteBLL; ddlTransportType of ReporteVolumetricoFilter)
        public const int Unidad_de_Medida = 15; // units of measure
        public const int WMSSTATUSREC = 68; // WMS reception statuses (chosen: no file gives the id)
    }
}
