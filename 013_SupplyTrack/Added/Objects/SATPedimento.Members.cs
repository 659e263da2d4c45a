// Written for the build: the members of SATPedimento that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class SATPedimento
    {
        public string AduanaDespacho { get; set; }
        public string ClaveDocumento { get; set; }
        public string ClaveTipoOperacion { get; set; }
        public char DataSource { get; set; }
        public int? IdCompany { get; set; }             // null: a GLOSA pedimento no company has taken yet (SATPedimentoBLL compares it with null)
        public int IdGLOSAFilesLoaded { get; set; } = -1;
        public DateTime ModifiedDate { get; set; }
        public bool Newest { get; set; }
        public string NumeroPedimento { get; set; }
        public string NumeroPedimentoCompleto { get; set; }
        public string PatenteAduanal { get; set; }
        public string RfcContribuyente { get; set; }
    }
}
