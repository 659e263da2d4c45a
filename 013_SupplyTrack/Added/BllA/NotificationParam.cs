// Written for the build: ExceptionDisputeBLL.SendNotification (src/BLL/SupplyTrack/ExceptionDispute/ExceptionDisputeBLL.cs)
// looks up the actors to notify of a dispute with the document id, the actor codes (",ACT1,ACT2,"), the module, the user,
// the company and the action, as the ConsultarDestinatarios* procedures of clsNotificaciones take them (@id, @actores,
// @login, @idCompany); the statement SelectNotificationActorDispute reads them from this object.
namespace SupplyTrack.Objects
{
    public partial class NotificationParam
    {
        public NotificationParam() { }

        public NotificationParam(int idDocument, string actors, string module, string login, int idCompany, string action)
        {
            IdDocument = idDocument;
            Actors = actors;
            Module = module;
            Login = login;
            IdCompany = idCompany;
            Action = action;
        }

        public int IdDocument { get; set; } = -1;
        public string Actors { get; set; }
        public string Login { get; set; }
    }
}
