/*
 * An empty class: no fields, only a parameterless constructor.
 */
namespace SupplyTrack.Objects
{
    public class DocumentImage
    {
        public DocumentImage()
        { }
    }
}
