/*
 * Wraps a type, or an object together with its type, as a set of reflected public methods and
 * properties. Each DataTable in a DataSet can then be routed to the method whose name matches the
 * table's name. With an instance, the object's public instance methods and properties are exposed.
 * With only a type, its public static methods are exposed and no properties. Process drives that
 * routing, and GenerateEmptyDataSet builds one empty table per method.
 */
namespace Brimelor.Shared.Layout3
{
	using System;
	using System.Data;
	using System.Xml.Serialization;
	using System.Xml.Schema;
	using System.Collections.Generic;
	using System.Reflection;

	public class LayoutClass
	{
		public readonly object Instance;
		public readonly Type Type;
		public readonly string Name;
		public readonly LayoutMethod[] Methods;
		public readonly LayoutClassProperty[] Properties;

		/// <summary>
		/// instance must not be null, since its runtime type is read from it before anything else
		/// happens.
		/// </summary>
		public LayoutClass(object instance)
			: this(instance, instance.GetType())
		{
		}

		public LayoutClass(Type type)
			: this(null, type)
		{
		}

		public LayoutClass(object instance, Type type)
		{
			List<LayoutMethod> methods = new List<LayoutMethod>();
			List<LayoutClassProperty> properties = new List<LayoutClassProperty>();

			MethodInfo[] methodInfos;
			if (instance != null) {
				// DeclaredOnly limits methods to those declared on the type itself, while the
				// property list below also includes inherited properties.
				MethodInfo[] backend = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
				PropertyInfo[] backend_props = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
				foreach (PropertyInfo p in backend_props) {
					if (p.GetIndexParameters().Length == 0) { // skip properties with index parameters
						properties.Add(new LayoutClassProperty(instance, p));
					}
				}
				methodInfos = backend;
			} else {
				methodInfos =  type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly);
			}

			foreach (MethodInfo methodInfo in methodInfos) {
				// Skips compiler-generated members such as property accessors and operator
				// methods.
				if (!methodInfo.IsSpecialName) {
					// LayoutMethod receives this object before Name, Type, Methods and Properties
					// are assigned below, so it sees them still unset.
					methods.Add(new LayoutMethod(this, methodInfo));
				}
			}

			this.Instance = instance;
			this.Type = type;
			this.Name = type.Name;
			this.Methods = methods.ToArray();
			this.Properties = properties.ToArray();
		}

		public LayoutMethod SearchMethod(string name)
		{
			foreach (LayoutMethod m in this.Methods) {
				if (m.MatchName(name)) {
					return m;
				}
			}
			return null;
		}

		public void Process(LayoutControl control, DataSet dataSet)
		{
			foreach (DataTable table in dataSet.Tables) {
				LayoutMethod matchMethod = null;
				foreach (LayoutMethod m in this.Methods) {
					// Only the first matching method handles a table; later methods with a
					// matching name never see it.
					if (m.MatchName(table.TableName)) {
						matchMethod = m;
						break;
					}
				}

				if (matchMethod != null) {
					// A false result stops processing of all remaining tables, not just this one.
					if (!matchMethod.Process(control, table)) {
						break;
					}
				} else {
					control.LogTableIgnored(this, table);
				}
			}
		}

		public DataSet GenerateEmptyDataSet()
		{
			DataSet dset = new DataSet();
			dset.DataSetName = this.Name;

			foreach (LayoutMethod m in this.Methods) {
				dset.Tables.Add(m.GenerateEmptyTable());
			}

			return dset;
		}

		public override string ToString()
		{
			return this.Name;
		}
	}
}
