// Written for the build: the kinds of LogAction (Id_action of the Action table) that callers name.
namespace SupplyTrack.BLL
{
    public partial class LogActionBLL
    {
        /// <summary>Id_action of a LogAction. Creating a pre-pedimento's items is logged as action 3 (Prepedimento.7).</summary>
        public enum LogActionType
        {
            CreateNewItems = 3,
        }
    }
}
