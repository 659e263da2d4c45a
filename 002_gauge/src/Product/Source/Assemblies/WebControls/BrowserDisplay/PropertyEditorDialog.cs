/*
 * Shows a property grid for an edited value so it can be changed in a dialog, usually opened
 * through a Windows Forms editor service. Setting EditedValue fills the grid and the header label,
 * either with the value itself or, when the value is an IList, with the item at the editor
 * context's SelectedIndex. Each edit made in the grid marks the owning web control's designer
 * dirty and redraws its design-time HTML. Window bounds are kept in a static field on closing, so
 * every later dialog reopens where the last one was. A list value and any grid edit both read the
 * editor context, so those paths need the constructor that takes an EditorContext.
 */
namespace Dundas.Gauges.WebControl
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    internal class PropertyEditorDialog : Form
    {
        private IContainer components;
        private Label topLabel;
        private Panel buttonPanel;
        private PropertyGrid propertyGrid;
        private Button okButton;
        private Button cancelButton;
        /// <summary>
        /// Shared by all instances: empty until the first dialog closes, then the bounds of the
        /// most recently closed one.
        /// </summary>
        private static Rectangle lastBounds = Rectangle.Empty;
        private EditorContext editorContext;
        private object editedValue;

        internal PropertyEditorDialog()
        {
            this.InitializeComponent();
            // InitializeComponent sets CenterScreen, which would override the restored Bounds, so
            // the start position is switched to Manual first.
            if (!lastBounds.IsEmpty)
            {
                base.StartPosition = FormStartPosition.Manual;
                base.Bounds = lastBounds;
            }
        }

        internal PropertyEditorDialog(EditorContext editor) : this()
        {
            this.editorContext = editor;
        }

        private void InitializeComponent()
        {
            this.topLabel = new Label();
            this.buttonPanel = new Panel();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.propertyGrid = new PropertyGrid();
            this.buttonPanel.SuspendLayout();
            base.SuspendLayout();
            this.topLabel.Dock = DockStyle.Top;
            this.topLabel.Location = new Point(0, 0);
            this.topLabel.Name = "topLabel";
            this.topLabel.Size = new Size(270, 13);
            this.topLabel.TabIndex = 0;
            this.buttonPanel.BackColor = Color.Transparent;
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.Location = new Point(0, 0x17f);
            this.buttonPanel.Name = "panel1";
            this.buttonPanel.Size = new Size(270, 0x23);
            this.buttonPanel.TabIndex = 1;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(0x63, 6);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(0x4b, 0x17);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(0xb8, 6);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(0x4b, 0x17);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "Cancel";
            this.propertyGrid.Dock = DockStyle.Fill;
            this.propertyGrid.Location = new Point(0, 13);
            this.propertyGrid.Name = "propertyList";
            this.propertyGrid.Size = new Size(270, 370);
            this.propertyGrid.TabIndex = 2;
            this.propertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);
            base.AcceptButton = this.okButton;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.cancelButton;
            base.ClientSize = new Size(270, 0x1a2);
            base.Controls.Add(this.propertyGrid);
            base.Controls.Add(this.buttonPanel);
            base.Controls.Add(this.topLabel);
            base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            base.Name = "PropertyListEditorForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Element Properties";
            base.FormClosing += new FormClosingEventHandler(this.PropertyEditorDialog_FormClosing);
            this.buttonPanel.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void UpdateSelectedObject()
        {
            // Cleared first, so a null value leaves the grid empty, while the label keeps its
            // earlier text.
            this.propertyGrid.SelectedObject = null;
            if (this.editedValue != null)
            {
                object component = this.editedValue;
                if (this.editedValue is IList)
                {
                    IList list = (IList) this.editedValue;
                    // With a three-item list, SelectedIndex 2 shows list[2]; -1 or 3 throws.
                    if ((this.SelectedIndex != -1) && (list.Count > this.SelectedIndex))
                    {
                        component = list[this.SelectedIndex];
                        this.propertyGrid.SelectedObject = component;
                    }
                    else
                    {
                        throw new ArgumentException("A property \"index\" must exist in the PropertyDescriptorCollection and refer to an item in the PropertyEditorCollection list");
                    }
                }
                else
                {
                    this.propertyGrid.SelectedObject = component;
                }
                // The Name lookup ignores case; an item whose Name is "Main" gives a label such as
                // its type name followed by "Main" in quotes.
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(component).Find("Name", true);
                if (descriptor != null)
                {
                    this.topLabel.Text = string.Format("{0} \"{1}\"", component.GetType().Name, descriptor.GetValue(component).ToString());
                }
                else
                {
                    this.topLabel.Text = component.GetType().Name;
                }
            }
        }

        internal DialogResult ShowEditorDialog(IWindowsFormsEditorService editorService)
        {
            // Without a service no dialog is shown and Cancel is returned, so callers keep the old
            // value.
            if (editorService != null)
            {
                return editorService.ShowDialog(this);
            }
            return DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        internal object EditedValue
        {
            get
            {
                return this.editedValue;
            }
            set
            {
                this.editedValue = value;
                this.UpdateSelectedObject();
            }
        }

        internal int SelectedIndex
        {
            get
            {
                return this.editorContext.SelectedIndex;
            }
        }

        private void propertyGrid_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            IDesignerHost host = this.editorContext.GetService(typeof(IDesignerHost)) as IDesignerHost;
            // Only a component can have a designer; marking it dirty and refreshing its HTML makes
            // the design surface show the edit at once.
            if ((host != null) && (this.editorContext.Context.Instance is IComponent))
            {
                System.Web.UI.Design.ControlDesigner designer = host.GetDesigner((IComponent) this.editorContext.Context.Instance) as System.Web.UI.Design.ControlDesigner;
                if (designer != null)
                {
                    designer.IsDirty = true;
                    designer.UpdateDesignTimeHtml();
                }
            }
        }

        private void PropertyEditorDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            lastBounds = this.Bounds;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            // Only once a position has been saved does a parented dialog move to its parent's
            // location.
            if (!lastBounds.IsEmpty && (this.Parent != null))
            {
                this.Location = this.Parent.Location;
            }
        }
    }
}
