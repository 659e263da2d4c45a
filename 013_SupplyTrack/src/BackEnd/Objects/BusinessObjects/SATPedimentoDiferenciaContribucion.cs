/*
 * Plain data row linked to a parent through IdSATPedimento, holding two string codes and a
 * nullable Importe.
 */
namespace SupplyTrack.Objects {
    public class SATPedimentoDiferenciaContribucion {
        public int IdSATPedimento { get; set; }
        public int IdSATPedimentoDiferenciaContribucion { get; set; }
        public string ClaveGravamen { get; set; }
        public string ClaveFormaPago { get; set; }
        public decimal? Importe { get; set; }
    }
}
