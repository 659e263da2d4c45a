using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace Dundas.Gauges.WebControl
{
    /// <summary>What a property editor works in: the property's context, the services and the list item being edited.</summary>
    internal class EditorContext : IServiceProvider
    {
        private readonly IServiceProvider provider;

        internal EditorContext(ITypeDescriptorContext context, IServiceProvider provider, int selectedIndex)
        {
            Context = context;
            this.provider = provider;
            SelectedIndex = selectedIndex;
        }

        internal ITypeDescriptorContext Context { get; private set; }

        /// <summary>Index of the edited item in the edited list.</summary>
        internal int SelectedIndex { get; private set; }

        public object GetService(Type serviceType)
        {
            return provider != null ? provider.GetService(serviceType) : null;
        }
    }

    /// <summary>
    /// Edits the pointers (or ranges) of a gauge in the property dialog: the item selected in the designer, or the first.
    /// </summary>
    public class PointerEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IList list = value as IList;
            if (list == null || list.Count == 0)
            {
                return value;
            }
            int index = 0;
            GaugeContainer container = context != null ? context.Instance as GaugeContainer : null;
            if (container != null && container.a() != null && list.Contains(container.a()))
            {
                index = list.IndexOf(container.a());
            }
            using (PropertyEditorDialog dialog = new PropertyEditorDialog(new EditorContext(context, provider, index)))
            {
                dialog.EditedValue = value;
                dialog.ShowEditorDialog(provider != null ? (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService)) : null);
            }
            return value;
        }
    }

    /// <summary>Edits the ranges of a gauge in the property dialog.</summary>
    public class RangeEditor : PointerEditor
    {
    }

    /// <summary>The designer's smart-tag panel of the gauge container.</summary>
    internal class GaugeActionList : DesignerActionList
    {
        internal GaugeActionList(GaugeDesigner designer) : base(designer.Component)
        {
        }

        private DesignerActionUIService UI()
        {
            return GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
        }

        /// <summary>Hides the panel while the design-time image is rebuilt.</summary>
        internal void b()
        {
            DesignerActionUIService ui = UI();
            if (ui != null && Component != null) ui.HideUI(Component);
        }

        /// <summary>Refreshes the panel after the image was rebuilt.</summary>
        internal void aki()
        {
            DesignerActionUIService ui = UI();
            if (ui != null && Component != null) ui.Refresh(Component);
        }
    }
}
