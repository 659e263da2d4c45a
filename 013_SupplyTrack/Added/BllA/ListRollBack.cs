// Written for the build: one document DocumentoTransporteBLL created during a web-service load (its kind and id), kept
// in its ListRB list and deleted in reverse order when the load fails. No first-commit file holds it.
namespace SupplyTrack.BLL
{
    public class ListRollBack
    {
        public TypeDoc Type { get; set; }
        public int Id { get; set; }
    }
}
