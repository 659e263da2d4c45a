/*
 * Subclass of Generic that declares no members of its own.
 */
namespace SupplyTrack.Objects
{
    public class DischargesOnline : Generic
    {
    }
}
