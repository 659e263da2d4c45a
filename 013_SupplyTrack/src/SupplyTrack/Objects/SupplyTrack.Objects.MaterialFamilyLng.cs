namespace SupplyTrack.Objects {
    
    
    /// <summary>
    /// Generated Objects object.
    /// OBJECT ORIENTED REPRESENTATION FOR TABLE: material_family_lng.
    /// </summary>
    [global::System.Serializable()]
    public class MaterialFamilyLng : MaterialDescriptionLng {
    }
}
