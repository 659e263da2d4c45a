// Written for the build: the complements of an identifier in the mass-loading layout of identifiers per tariff item
// (as in DataMassLoading_NormasXFraccion), which IdentificadoresXFraccionProcessFile copies to IdentificadoresXFraccion.
namespace SupplyTrack.Objects
{
    public partial class DataMassLoading_IdentificadoresXFraccion
    {
        public string Complemento1 { get; set; }
        public string Complemento2 { get; set; }
        public string Complemento3 { get; set; }
    }
}
