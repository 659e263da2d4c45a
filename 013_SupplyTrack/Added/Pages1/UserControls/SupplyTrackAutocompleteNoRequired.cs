// Written for the build: the autocomplete user control whose value may stay empty (SupplyTrackAutocompleteNoRequired.ascx);
// no first-commit file holds it. It is the SupplyTrackAutocompleteAdd control, not required unless a page sets IsRequired.
namespace SupplyTrack.WEB.UserControls
{
    public class SupplyTrackAutocompleteNoRequired : SupplyTrackAutocompleteAdd
    {
    }
}
