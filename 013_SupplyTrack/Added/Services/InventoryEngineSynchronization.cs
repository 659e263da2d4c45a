// Written for the build: the member of the inventory engine's tunneling handler (Servicios/Inventorytest.asmx.cs) that
// its base TunnelingServer declares abstract and no file holds. The tunnel speaks only POST; any other method is refused.
namespace SupplyTrack.Servicios
{
    public partial class InventoryEngineSynchronization
    {
        protected override void ProcessOther(System.Web.HttpContext context)
        {
            context.Response.StatusCode = 405;
            context.Response.AddHeader("Allow", "POST");
            context.Response.ContentType = "text/plain";
            context.Response.Write("InventoryEngineSynchronization accepts only POST tunneling messages.");
        }
    }
}
