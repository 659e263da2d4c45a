/*
 * Renders a control's visible child fields as an HTML table of name, value and extra cells, laid
 * out as a grid with a configurable number of columns. Layout settings are kept in ViewState, and
 * each property falls back to a default when nothing of the right type is stored. Fields added
 * through FormFields are mirrored into the control's Controls collection, so they join the control
 * tree. Render filters the visible fields and places them in a matrix, either row-first or
 * column-first. It then writes a colgroup with percent widths and emits three physical cells per
 * grid cell, using colspan where a field lacks a value or an extra part.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Brimelor.Shared.Tools;

namespace SupplyTrack.Controls
{

    /// <summary>
    /// Represents a set of form fields.
    /// </summary>
    [ParseChildren(true, "FormFields")]
    public class FormFieldSet : Control, INamingContainer
    {
        // orientation of the fields
        public enum Flow
        {
            Vertical = 0,
            Horizontal = 1
        }


        /// <summary>
        /// Gets and sets the width of the table.
        /// </summary>
        public Unit Width
        {
            // Any stored object that is not a Unit, including nothing stored, yields a width of
            // 100%.
            get
            {
                object value = ViewState["Width"];
                if (value is Unit)
                {
                    return (Unit)value;
                }
                else
                {
                    return new Unit(100, UnitType.Percentage);
                }
            }
            set
            {
                ViewState["Width"] = value;
            }
        }

        /// <summary>
        /// Gets and sets the alignment of the table.
        /// </summary>
        public HorizontalAlign Align
        {
            // When unset, the table is centred, which GetTableStyle turns into auto left and right
            // margins.
            get
            {
                object value = ViewState["Align"];
                if (value is HorizontalAlign)
                {
                    return (HorizontalAlign)value;
                }
                else
                {
                    return HorizontalAlign.Center;
                }
            }
            set
            {
                ViewState["Align"] = value;
            }
        }

        /// <summary>
        /// Gets and sets the table margin.
        /// </summary>
        public Unit Margin
        {
            // Unit.Empty means no margin value; GetTableStyle then writes margins only if an
            // alignment asks for auto sides.
            get
            {
                object value = ViewState["Margin"];
                if (value is Unit)
                {
                    return (Unit)value;
                }
                else
                {
                    return Unit.Empty;
                }
            }
            set
            {
                ViewState["Margin"] = value;
            }
        }

        /// <summary>
        /// Gets and sets the fields orientation.
        /// </summary>
        public Flow FieldsFlow
        {
            // The default, Vertical, fills each column top to bottom before moving right.
            get
            {
                object value = ViewState["FieldsFlow"];
                if (value is Flow)
                {
                    return (Flow)value;
                }
                else
                {
                    return Flow.Vertical;
                }
            }
            set
            {
                ViewState["FieldsFlow"] = value;
            }
        }

        /// <summary>
        /// Gets and sets the number of columns.
        /// </summary>
        public int Columns
        {
            // A stored value below 1 is returned as 1. This keeps the row count and width
            // divisions in Render from dividing by zero.
            get
            {
                int value = Transform.ToInt32(ViewState["Columns"], 1);
                return (value > 0) ? value : 1;
            }
            set
            {
                ViewState["Columns"] = value;
            }
        }

        /// <summary>
        /// Gets and sets the size of the column for names.
        /// </summary>
        public int NameSize
        {
            // A stored value that is zero or negative becomes 1, not the 3 passed to
            // Transform.ToInt32. The same clamp applies to ValueSize and ExtraSize.
            get
            {
                int value = Transform.ToInt32(ViewState["NameSize"], 3);
                return (value > 0) ? value : 1;
            }
            set
            {
                ViewState["NameSize"] = value;
            }
        }

        /// <summary>
        /// Gets and sets the relative size of the column for values.
        /// </summary>
        public int ValueSize
        {
            // This is a relative weight, not a unit: only its ratio to NameSize and ExtraSize
            // matters in Render.
            get
            {
                int value = Transform.ToInt32(ViewState["ValueSize"], 5);
                return (value > 0) ? value : 1;
            }
            set
            {
                ViewState["ValueSize"] = value;
            }
        }

        /// <summary>
        /// Gets and sets the relative size of the column for extra stuff.
        /// </summary>
        public int ExtraSize
        {
            get
            {
                int value = Transform.ToInt32(ViewState["ExtraSize"], 2);
                return (value > 0) ? value : 1;
            }
            set
            {
                ViewState["ExtraSize"] = value;
            }
        }

        /// <summary>
        /// Renders the content of the control.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            // get the number of rows and columns
            IList<FormField> visibleFields = GetVisibleFields();
            // Columns is read once here, so the matrix, the colgroup and the row loops all use the
            // same count.
            int columns = Columns;
            int fieldsCount = visibleFields.Count;

            // calculate the relative size of columns
            float rsName = NameSize;
            // The sizes are read as floats so the percentage maths below is not cut off by integer
            // division before the final cast.
            float rsValue = ValueSize;
            float rsExtra = ExtraSize;

            // calculate the number of rows
            int rows;
            // Rows are rounded up so every field gets a cell. For example, 7 fields in 3 columns
            // gives ceil(2.33) = 3 rows with 2 spare cells. With no visible fields, rows is 0, and
            // only the colgroup and an empty tbody are written.
            rows = (int)Math.Ceiling((float)fieldsCount / (float)columns);
            // calculate the position of each field in the table
            float totalRelativeSize = rsName + rsValue + rsExtra;
            // Each weight becomes a percent of one grid column. With the defaults 3, 5 and 2
            // (total 10) and 2 columns, the widths are 15, 25 and 10. Truncation to int can leave
            // the total under 100: with 3 columns they are 10, 16 and 6, which sums to 96.
            int widthName = (int)((100 * rsName) / totalRelativeSize / columns);
            int widthValue = (int)((100 * rsValue) / totalRelativeSize / columns);
            int widthExtra = (int)((100 * rsExtra) / totalRelativeSize / columns);

            // distribute fields within a table (which is a matrix) 
            FormField[,] table = new FormField[rows, columns];
            // Row-major fill: field i lands at row i / columns and column i % columns. For
            // example, with 3 columns, fields 0 to 2 form the first row.
            if (FieldsFlow == Flow.Horizontal)
            {
                for (int r = 0, i = 0; r < rows; r++)
                {
                    for (int c = 0; c < columns; c++, i++)
                    {
                        if (i < fieldsCount)
                        {
                            table[r, c] = visibleFields[i];
                        }
                        else
                        {
                            table[r, c] = null;
                        }
                    }
                }
            }
            else
            {
                // Column-major fill: each column takes rows consecutive fields. For example, 4
                // fields in 3 columns gives 2 rows: column 0 holds fields 0 and 1, column 1 holds
                // 2 and 3, and column 2 stays entirely blank.
                for (int c = 0, i = 0; c < columns; c++)
                {
                    for (int r = 0; r < rows; r++, i++)
                    {
                        if (i < fieldsCount)
                        {
                            table[r, c] = visibleFields[i];
                        }
                        else
                        {
                            table[r, c] = null;
                        }
                    }
                }
            }

            // begin the table
            writer.WriteLine("<table id=\"" + ClientID + "\" style=\"" + GetTableStyle() + "\" border=\"0\">");

            // prepare the colgroup
            writer.WriteLine("<colgroup>");
            // Each grid column contributes three col elements, so the HTML table has 3 × columns
            // physical columns. Every cell group written below must add up to exactly three.
            for (int c = 0; c < columns; c++)
            {
                writer.WriteLine("<!-- name" + c + " -->");
                writer.WriteLine("<col style=\"width:" + widthName + "%;\" />");
                writer.WriteLine("<!-- value" + c + " -->");
                writer.WriteLine("<col style=\"width:" + widthValue + "%;\" />");
                writer.WriteLine("<!-- extra" + c + " -->");
                writer.WriteLine("<col style=\"width:" + widthExtra + "%;\" />");
            }
            writer.WriteLine("</colgroup>");

            // begin the table body
            writer.WriteLine("<tbody>");

            // generate the rows and columns
            for (int r = 0; r < rows; r++)
            {
                // new row
                writer.WriteLine("<tr>");

                // each column
                for (int c = 0; c < columns; c++)
                {
                    // A null entry is a spare cell from the fill loops and is padded with three
                    // blank cells further down.
                    FormField field = table[r, c];
                    if (field != null)
                    {
                        bool showName = field.HasName;
                        bool showValue = field.HasValue;
                        bool showExtra = field.HasExtra;

                        // new field
                        writer.WriteLine("<td");
                        // The name cell always exists, even when the field has no name, so each
                        // field still spans three physical columns. With no value and no extra it
                        // spans all three. With extra but no value it spans two, leaving extra its
                        // own cell. Otherwise it is a single cell.
                        if (!showValue && !showExtra)
                        {
                            writer.Write(" colspan=\"3\"");
                        }
                        else if (!showValue && showExtra)
                        {
                            writer.Write(" colspan=\"2\"");
                        }
                        writer.WriteLine(">");
                        // Only the content is skipped when there is no name; the td itself has
                        // already been opened above.
                        if (showName)
                        {
                            field.Name.RenderControl(writer);
                        }
                        writer.WriteLine("</td>");

                        // new value
                        if (showValue)
                        {
                            writer.WriteLine("<td");
                            // With a value but no extra, the value spans two cells, so name (1)
                            // plus value (2) fills the three columns.
                            if (!showExtra)
                            {
                                writer.Write(" colspan=\"2\"");
                            }
                            writer.WriteLine(">");
                            field.Value.RenderControl(writer);
                            writer.WriteLine("</td>");
                        }

                        // extra stuff
                        if (showExtra)
                        {
                            writer.WriteLine("<td>");
                            field.Extra.RenderControl(writer);
                            writer.WriteLine("</td>");
                        }
                    }
                    else
                    {
                        // Three blank cells keep spare positions the same width as real fields, so
                        // the rows stay aligned with the colgroup.
                        writer.WriteLine("<td>&nbsp;</td>");
                        writer.WriteLine("<td>&nbsp;</td>");
                        writer.WriteLine("<td>&nbsp;</td>");
                    }
                }

                // new row
                writer.WriteLine("</tr>");
            }

            // finish the table body
            writer.WriteLine("</tbody>");

            // finish the table
            writer.WriteLine("</table>");
        }


        /// <summary>
        /// Gets the style for the exteral table.
        /// </summary>
        public string GetTableStyle()
        {
            // Builds the inline style that sets the table's width and its placement through
            // margins. The table tag carries only this style, an id and a border.
            StringBuilder styleBuilder = new StringBuilder();

            // width
            styleBuilder.Append("width:");
            // Appending a Unit writes its string form; for example, the default width gives
            // "width:100%;".
            styleBuilder.Append(Width);
            styleBuilder.Append(";");

            // margin and alignment
            bool hasMargin = !Margin.IsEmpty;
            bool hasAlign = Align != HorizontalAlign.NotSet;
            // When both a margin and an alignment are set, the horizontal sides use auto according
            // to Align. For example, a 10px margin with Left gives "margin:10px auto 10px 10px;",
            // and with Right gives "margin:10px 10px 10px auto;".
            if (hasMargin && hasAlign)
            {
                switch (Align)
                {
                    case HorizontalAlign.Center:
                    case HorizontalAlign.Justify:
                        styleBuilder.Append("margin:");
                        styleBuilder.Append(Margin);
                        styleBuilder.Append(" auto;");
                        break;

                    case HorizontalAlign.Left:
                        styleBuilder.Append("margin:");
                        styleBuilder.Append(Margin);
                        styleBuilder.Append(" auto ");
                        styleBuilder.Append(Margin);
                        styleBuilder.Append(" ");
                        styleBuilder.Append(Margin);
                        styleBuilder.Append(";");
                        break;

                    case HorizontalAlign.Right:
                        styleBuilder.Append("margin:");
                        styleBuilder.Append(Margin);
                        styleBuilder.Append(" ");
                        styleBuilder.Append(Margin);
                        styleBuilder.Append(" ");
                        styleBuilder.Append(Margin);
                        styleBuilder.Append(" auto;");
                        break;
                }
            }
            else if (hasMargin && !hasAlign)
            {
                // With no alignment, the margin applies uniformly to all four sides.
                styleBuilder.Append("margin:");
                styleBuilder.Append(Margin);
                styleBuilder.Append(";");
            }
            else if (!hasMargin && hasAlign)
            {
                // Without a margin, only auto sides are written: Center and Justify set both
                // sides, while Left and Right each set the single side written in their case. If
                // neither a margin nor an alignment is set, the style holds the width alone.
                switch (Align)
                {
                    case HorizontalAlign.Center:
                    case HorizontalAlign.Justify:
                        styleBuilder.Append("margin-left:auto;");
                        styleBuilder.Append("margin-right:auto;");
                        break;

                    case HorizontalAlign.Left:
                        styleBuilder.Append("margin-left:auto;");
                        break;

                    case HorizontalAlign.Right:
                        styleBuilder.Append("margin-right:auto;");
                        break;
                }
            }

            return styleBuilder.ToString();
        }

        /// <summary>
        /// Gets all the visible fields as a list.
        /// </summary>
        public IList<FormField> GetVisibleFields()
        {
            // A new list is built on each call, and FormFields order is kept, which is the order
            // the matrix fills in.
            List<FormField> fields = new List<FormField>();
            foreach (FormField field in FormFields)
            {
                if (field.Visible)
                {
                    fields.Add(field);
                }
            }
            return fields;
        }

        // fields
        private FormFieldCollection _formFields = null;


        /// <summary>
        /// Gets the collection of form fields.
        /// </summary>
        public FormFieldCollection FormFields
        {
            get
            {
                // The collection is created lazily. With ParseChildren(true, "FormFields"), child
                // elements in the markup are parsed into this property, and so end up in Controls
                // through the collection hooks.
                if (_formFields == null)
                {
                    _formFields = new FormFieldCollection(this);
                }
                return _formFields;
            }
        }


        /// <summary>
        /// Represents a typed collection of form fields.
        /// </summary>
        public class FormFieldCollection : System.Collections.ObjectModel.Collection<FormField>
        {
            /// <summary>
            /// The owning control, whose Controls collection is kept in step with this list on
            /// every insert, remove, replace and clear.
            /// </summary>
            private readonly FormFieldSet parent;

            /// <summary>
            /// Initiales a new instance of this class.
            /// </summary>
            public FormFieldCollection(FormFieldSet parent)
            {
                this.parent = parent;
            }

            /// <summary>
            /// Overrides <see cref="System.Collections.ObjectModel.Collection{T}.InsertItem(Int32, T)"/>.
            /// </summary>
            protected override void InsertItem(int index, FormField field)
            {
                // The field is appended to Controls, while the list inserts it at the given index.
                // Render follows the list order, not the Controls order.
                parent.Controls.Add(field);
                base.InsertItem(index, field);
            }

            /// <summary>
            /// Overrides <see cref="System.Collections.ObjectModel.Collection{T}.ClearItems"/>.
            /// </summary>
            protected override void ClearItems()
            {
                // Each field is removed from Controls before the base list is emptied, so no
                // orphaned child controls remain.
                foreach (FormField field in this)
                {
                    parent.Controls.Remove(field);
                }
                base.ClearItems();
            }

            /// <summary>
            /// Overrides <see cref="System.Collections.ObjectModel.Collection{T}.RemoveItem(Int32)"/>.
            /// </summary>
            protected override void RemoveItem(int index)
            {
                // The outgoing field is looked up by index before base.RemoveItem drops it, so the
                // right control leaves Controls.
                parent.Controls.Remove(base[index]);
                base.RemoveItem(index);
            }

            /// <summary>
            /// Overrides <see cref="System.Collections.ObjectModel.Collection{T}.SetItem(Int32, T)"/>.
            /// </summary>
            protected override void SetItem(int index, FormField field)
            {
                // Replacing detaches the old field from Controls and attaches the new one, so a
                // slot never leaves two fields in the control tree.
                if (index >= 0 && index < Count)
                {
                    parent.Controls.Remove(base[index]);
                }
                parent.Controls.Add(field);
                base.SetItem(index, field);
            }
        }
    }
}
