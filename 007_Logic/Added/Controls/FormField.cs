// Written for the build: a field of FormFieldSet (first-commit): its name, value and extra parts, each a container of
// controls that FormFieldSet renders in its own cell.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SupplyTrack.Controls
{
    [ParseChildren(true), PersistChildren(false)]
    public class FormField : Control, INamingContainer
    {
        private readonly PlaceHolder name = new PlaceHolder();
        private readonly PlaceHolder value = new PlaceHolder();
        private readonly PlaceHolder extra = new PlaceHolder();

        public FormField()
        {
            Controls.Add(name);
            Controls.Add(value);
            Controls.Add(extra);
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public PlaceHolder Name { get { return name; } }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public PlaceHolder Value { get { return value; } }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public PlaceHolder Extra { get { return extra; } }

        public bool HasName { get { return name.Controls.Count > 0; } }
        public bool HasValue { get { return value.Controls.Count > 0; } }
        public bool HasExtra { get { return extra.Controls.Count > 0; } }

        /// <summary>FormFieldSet renders the parts itself, in its table.</summary>
        protected override void Render(HtmlTextWriter writer) { }
    }
}
