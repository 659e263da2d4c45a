namespace SupplyTrack.Objects
{
    /// <summary>
    ///     Entidad de CatPPMConcept
    /// </summary>
    public class CatPPMConcept:Catalog
    {
        public CatPPMConcept():base()
        {
            
        }

    }
}
