/*
 * Declares DocumentGeneric, a class with no members beyond a parameterless constructor.
 */
namespace SupplyTrack.Objects
{
    public class DocumentGeneric
    {
        public DocumentGeneric()
        {
        }
    }
}
