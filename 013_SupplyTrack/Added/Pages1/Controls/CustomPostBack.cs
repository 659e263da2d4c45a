// Written for the build: the control that raises a server event from client script (__doPostBack with the control's
// UniqueID and an argument) and hands the argument to its Event handlers (OnEvent="cpbAddItem_Event"); no first-commit
// file holds it.
using System.Web.UI;

namespace SupplyTrack.Controls
{
    public delegate void CustomPostBackEventHandler(object sender, string argument);

    public class CustomPostBack : Control, IPostBackEventHandler
    {
        public event CustomPostBackEventHandler Event;

        public void RaisePostBackEvent(string eventArgument)
        {
            if (Event != null)
                Event(this, eventArgument);
        }
    }
}
