// Written for the build: no first-commit file holds GenericResult; the Excel exports of Pag_DataMassLoading
// (src/Forms/Pag_DataMassLoading.2.aspx.cs) read Result and Mensaje of what Render.CreaRuta returns.
namespace SupplyTrack.Objects
{
    /// <summary>Outcome of an operation: whether it succeeded, and its message (the value made, or the error).</summary>
    public class GenericResult
    {
        public bool Result { get; set; }
        public string Mensaje { get; set; }
    }
}
