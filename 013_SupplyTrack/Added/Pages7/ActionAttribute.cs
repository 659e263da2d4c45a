// Written for the build: the attribute ConsultaOrdenesCompra.aspx puts on its event handlers ([SupplyTrack.Attrs.Action("Search")])
// to name the user action a handler performs; no first-commit file (nor 007's SupplyTrack.Attrs) holds it.
using System;

namespace SupplyTrack.Attrs
{
    /// <summary>Names the user action (Search, Save, ...) that a page's event handler performs.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class ActionAttribute : Attribute
    {
        private readonly string name;

        public ActionAttribute(string name)
        {
            this.name = name;
        }

        /// <summary>The action's name.</summary>
        public string Name { get { return name; } }
    }
}
