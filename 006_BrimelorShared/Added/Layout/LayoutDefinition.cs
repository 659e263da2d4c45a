/*
 * Loads an Excel layout definition from XML into plain objects and collects the results of using
 * it. LoadFromXmlFile parses a file and hands its root element to LoadFromXml. LoadFromXml walks
 * the Table elements, then their actions and Value elements, through the private helpers children,
 * attr, flag and action. The table and value classes share one name-matching rule, match_name,
 * through their IsMatchName methods. LayoutResult is a separate list of items that callers fill
 * while a layout runs.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Brimelor.Shared.Layout
{
	/// <summary>
	/// Read-only definition of an Excel layout: its tables (sheets), their values (columns) and the SQL actions that
	/// bring values from the database and apply them to it. Loaded from XML:
	/// <code>
	/// &lt;Layout Name="..."&gt;
	///   &lt;Table Name="..." DisplayName="..." ReadOnly="false"&gt;
	///     &lt;BringData&gt;&lt;CommandText&gt;SELECT ...&lt;/CommandText&gt;&lt;Parameter Name="..."/&gt;&lt;/BringData&gt;
	///     &lt;BeforeApply&gt;action&lt;/BeforeApply&gt; &lt;AfterApply&gt;action&lt;/AfterApply&gt;
	///     &lt;Value Name="..." DisplayName="..." Description="..." DataType="String|Integer|Boolean|Decimal|DateTime|Date|Array"
	///            Mandatory="" Hidden="" ReadOnly="" ArraySeparator="," ArrayDataType="..." DefaultValue="..."&gt;
	///       &lt;Bring&gt;action&lt;/Bring&gt; &lt;Apply&gt;action&lt;/Apply&gt;
	///     &lt;/Value&gt;
	///   &lt;/Table&gt;
	/// &lt;/Layout&gt;
	/// </code>
	/// An action holds a CommandText and Parameter elements (Name, and IsArrayItem / IsArrayIndex for array values).
	/// </summary>
	public class LayoutDefinition
	{
		/// <summary>
		/// Stays null when the root element has no Name attribute, because attr returns null rather
		/// than an empty string.
		/// </summary>
		public string Name;
		public readonly List<LayoutDefinitionTable> Tables = new List<LayoutDefinitionTable>();

		public static LayoutDefinition LoadFromXmlFile(string xmlDiskFile)
		{
			XmlDocument document = new XmlDocument();
			document.Load(xmlDiskFile);
			return LoadFromXml(document.DocumentElement);
		}

		public static LayoutDefinition LoadFromXml(XmlElement root)
		{
			LayoutDefinition definition = new LayoutDefinition();
			definition.Name = attr(root, "Name");
			foreach (XmlElement xTable in children(root, "Table"))
			{
				LayoutDefinitionTable table = new LayoutDefinitionTable();
				table.Name = attr(xTable, "Name");
				table.DisplayName = attr(xTable, "DisplayName");
				table.ReadOnly = flag(xTable, "ReadOnly");
				// Each BringData element overwrites the last, so only the final one is kept;
				// BeforeApply and AfterApply keep every element, in document order.
				foreach (XmlElement x in children(xTable, "BringData")) table.BringData = action(x);
				foreach (XmlElement x in children(xTable, "BeforeApply")) table.BeforeApplyActions.Add(action(x));
				foreach (XmlElement x in children(xTable, "AfterApply")) table.AfterApplyActions.Add(action(x));
				foreach (XmlElement xValue in children(xTable, "Value"))
				{
					LayoutDefinitionValue value = new LayoutDefinitionValue();
					value.Name = attr(xValue, "Name");
					value.DisplayName = attr(xValue, "DisplayName");
					value.Description = attr(xValue, "Description");
					value.Mandatory = flag(xValue, "Mandatory");
					value.Hidden = flag(xValue, "Hidden");
					value.ReadOnly = flag(xValue, "ReadOnly");
					value.ArraySeparator = attr(xValue, "ArraySeparator");
					// Kept as the raw attribute string even though the field is an object; it is
					// not converted to DataType here.
					value.DefaultValue = attr(xValue, "DefaultValue");
					string dataType = attr(xValue, "DataType");
					// A missing DataType means String. Enum.Parse ignores case, so "integer"
					// matches, but an unknown name throws ArgumentException and aborts the whole
					// load.
					value.DataType = dataType == null ? LayoutDataType.String : (LayoutDataType)Enum.Parse(typeof(LayoutDataType), dataType, true);
					string arrayDataType = attr(xValue, "ArrayDataType");
					// Unlike DataType, ArrayDataType has no default and stays null when the
					// attribute is absent.
					if (arrayDataType != null) value.ArrayDataType = (LayoutDataType)Enum.Parse(typeof(LayoutDataType), arrayDataType, true);
					// As with BringData, a later Bring or Apply element replaces an earlier one.
					foreach (XmlElement x in children(xValue, "Bring")) value.Bring = action(x);
					foreach (XmlElement x in children(xValue, "Apply")) value.Apply = action(x);
					table.Values.Add(value);
				}
				definition.Tables.Add(table);
			}
			return definition;
		}

		private static LayoutDefinitionAction action(XmlElement element)
		{
			LayoutDefinitionAction action = new LayoutDefinitionAction();
			XmlElement text = element["CommandText"];
			// The text of the first CommandText child is used when there is one; otherwise the
			// element's whole inner text is used. Either way it is trimmed, and an empty element
			// gives "" rather than null.
			action.CommandText = (text != null ? text.InnerText : element.InnerText).Trim();
			foreach (XmlElement xParameter in children(element, "Parameter"))
			{
				LayoutDefinitionParameter parameter = new LayoutDefinitionParameter();
				parameter.Name = attr(xParameter, "Name");
				parameter.IsArrayItem = flag(xParameter, "IsArrayItem");
				parameter.IsArrayIndex = flag(xParameter, "IsArrayIndex");
				action.Parameters.Add(parameter);
			}
			return action;
		}

		/// <summary>
		/// Only direct child elements whose name matches exactly, case included, are yielded;
		/// deeper elements, text and comment nodes are skipped.
		/// </summary>
		private static IEnumerable<XmlElement> children(XmlElement parent, string name)
		{
			foreach (XmlNode node in parent.ChildNodes)
				if (node is XmlElement && node.Name == name) yield return (XmlElement)node;
		}

		private static string attr(XmlElement element, string name)
		{
			return element.HasAttribute(name) ? element.GetAttribute(name) : null;
		}

		/// <summary>
		/// Only "1" or "true" in any case counts as set; "yes", "0", an empty value or a missing
		/// attribute all give false.
		/// </summary>
		private static bool flag(XmlElement element, string name)
		{
			string value = attr(element, name);
			return value != null && (value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Both sides are trimmed and compared without case. A null name or definition name becomes
		/// "", so a null name matches a blank Name. For example, " ORDERS " matches Name "orders",
		/// or DisplayName "Orders" when Name differs. A null displayName is skipped.
		/// </summary>
		internal static bool match_name(string name, string definitionName, string displayName)
		{
			string n = (name ?? "").Trim();
			return n.Equals((definitionName ?? "").Trim(), StringComparison.OrdinalIgnoreCase)
				|| (displayName != null && n.Equals(displayName.Trim(), StringComparison.OrdinalIgnoreCase));
		}
	}

	public class LayoutDefinitionTable
	{
		public string Name;
		public string DisplayName;
		public bool ReadOnly;
		public LayoutDefinitionAction BringData;
		public readonly List<LayoutDefinitionAction> BeforeApplyActions = new List<LayoutDefinitionAction>();
		public readonly List<LayoutDefinitionAction> AfterApplyActions = new List<LayoutDefinitionAction>();
		public readonly List<LayoutDefinitionValue> Values = new List<LayoutDefinitionValue>();

		public bool IsMatchName(string name)
		{
			return LayoutDefinition.match_name(name, Name, DisplayName);
		}
	}

	public class LayoutDefinitionValue
	{
		public string Name;
		public string DisplayName;
		public string Description;
		/// <summary>
		/// LoadFromXml always overwrites this default with the parsed or defaulted type.
		/// </summary>
		public LayoutDataType DataType = LayoutDataType.String;
		public LayoutDataType? ArrayDataType;
		public string ArraySeparator;
		public bool Mandatory;
		public bool Hidden;
		public bool ReadOnly;
		public object DefaultValue;
		public LayoutDefinitionAction Bring;
		public LayoutDefinitionAction Apply;

		public bool IsMatchName(string name)
		{
			return LayoutDefinition.match_name(name, Name, DisplayName);
		}
	}

	public class LayoutDefinitionAction
	{
		public string CommandText;
		public readonly List<LayoutDefinitionParameter> Parameters = new List<LayoutDefinitionParameter>();
	}

	public class LayoutDefinitionParameter
	{
		public string Name;
		public bool IsArrayItem;
		public bool IsArrayIndex;
	}

	/// <summary>
	/// Gives the text of the resource that a "LAYOUT_ERROR|..." message of the database names, formatted with its arguments.
	/// </summary>
	public interface IStringResourceGenerator
	{
		string GenerateResource(string code, params object[] arguments);
	}

	/// <summary>
	/// The items (errors and notes) collected while a layout is applied, brought or generated.
	/// </summary>
	public class LayoutResult
	{
		public readonly List<LayoutResultItem> Items = new List<LayoutResultItem>();

		public void Add(LayoutResultType resultType, LayoutPosition position)
		{
			Add(resultType, position, null);
		}

		public void Add(LayoutResultType resultType, LayoutPosition position, Exception cause)
		{
			LayoutResultItem item = new LayoutResultItem();
			item.ResultType = resultType;
			item.Position = position;
			item.Cause = cause;
			Items.Add(item);
		}

		/// <summary>
		/// Adds the item the exception carries instead of building a new one.
		/// </summary>
		public void Add(LayoutException exception)
		{
			Items.Add(exception.Item);
		}

		/// <summary>
		/// True as soon as there is any item, whatever its ResultType; it does not check the items
		/// for errors only.
		/// </summary>
		public bool ContainsExceptions()
		{
			return Items.Count > 0;
		}
	}
}
