/*
 * Records in call order what happens while a layout class is processed, and wraps one reflected
 * property of an instance. Each Log method appends one LayoutMessage subclass carrying its context
 * to Messages. HasErrors scans that list for messages of the ERROR type. LayoutClassProperty keeps
 * an instance and a PropertyInfo together, and reads and writes the property through reflection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace Brimelor.Shared.Layout3
{
	/// <summary>
	/// Collects the <see cref="LayoutMessage"/>s of a <see cref="LayoutClass"/> run and says whether the first error stops it.
	/// </summary>
	public class LayoutControl
	{
		/// <summary>
		/// False unless a caller sets it; this class only stores the flag.
		/// </summary>
		public bool AbortOnFirstError;
		public readonly List<LayoutMessage> Messages = new List<LayoutMessage>();

		public bool HasErrors
		{
			// Recomputed on every read by a linear scan, so messages added later are always seen.
			get { return Messages.Exists(m => m.GetMessageType() == LayoutMessage.ERROR); }
		}

		public void LogTableIgnored(LayoutClass layoutClass, DataTable table)
		{
			Messages.Add(new LayoutMessage.TableIgnored { Class = layoutClass, Table = table });
		}

		public void LogColumnIgnored(LayoutMethod method, DataColumn column)
		{
			Messages.Add(new LayoutMessage.ColumnIgnored { Method = method, Column = column });
		}

		public void LogColumnAmbiguous(LayoutMethod method, DataColumn column)
		{
			Messages.Add(new LayoutMessage.ColumnAmbiguous { Method = method, Column = column });
		}

		public void LogRowValueError(LayoutMethod method, int rowIndex, string column, Exception error)
		{
			Messages.Add(new LayoutMessage.RowValueError { Method = method, RowIndex = rowIndex, Column = column, Error = error });
		}

		public void LogRowProcessError(LayoutMethod method, int rowIndex, Exception error)
		{
			Messages.Add(new LayoutMessage.RowProcessError { Method = method, RowIndex = rowIndex, Error = error });
		}

		public void LogResult(LayoutMethod method, int rowIndex, object result)
		{
			Messages.Add(new LayoutMessage.RowResult { Method = method, RowIndex = rowIndex, Result = result });
		}

		public void LogInterruption()
		{
			Messages.Add(new LayoutMessage.Interruption());
		}
	}

	/// <summary>
	/// Thrown inside <see cref="LayoutMethod.Process"/> to stop at the first error.
	/// </summary>
	public class LayoutInterruption : Exception
	{
	}

	/// <summary>
	/// A public property of the instance a <see cref="LayoutClass"/> wraps.
	/// </summary>
	public class LayoutClassProperty
	{
		public readonly object Instance;
		public readonly PropertyInfo Property;
		public readonly string Name;

		public LayoutClassProperty(object instance, PropertyInfo property)
		{
			Instance = instance;
			Property = property;
			// Taken once from the PropertyInfo, so the name does not change for the life of this
			// object.
			Name = property.Name;
		}

		public object Value
		{
			// Each get and set goes through reflection with no index arguments, so an indexed
			// property would throw here.
			get { return Property.GetValue(Instance, null); }
			set { Property.SetValue(Instance, value, null); }
		}
	}
}
