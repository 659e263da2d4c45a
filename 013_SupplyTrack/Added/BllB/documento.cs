// Written for the build: the document of a VUCEM digitalization request (registroDigitalizarDocumentoServiceRequest,
// the "registroDigitalizarDocumento" operation of the VUCEM DigitalizarDocumento service) as SATDocumentoVUCEM fills it.
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class documento
    {
        /// <summary>The VUCEM type of the document (its catalog code).</summary>
        public int idTipoDocumento { get; set; }
        /// <summary>The file name without extension (spaces as %20).</summary>
        public string nombreDocumento { get; set; }
        /// <summary>The RFCs allowed to consult the document.</summary>
        public string rfcConsulta { get; set; }
        /// <summary>The PDF file in base 64.</summary>
        public string archivo { get; set; }
    }
}
