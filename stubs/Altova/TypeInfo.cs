// Altova runtime replacement (written from its callers): the schema tables the generated *_TypeInfo classes fill in,
// and a binder that builds those tables from the generated field names where a *_TypeInfo class carries no tables.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Altova.TypeInfo
{
	public enum WhitespaceType { Unknown, Preserve, Replace, Collapse }

	[Flags]
	public enum MemberFlags { None = 0, IsAttribute = 1 }

	public delegate bool FacetCheck(string value, FacetInfo facet);

	public interface InfoBinderInterface
	{
		NamespaceInfo[] Namespaces { get; }
		TypeInfo[] Types { get; }
		MemberInfo[] Members { get; }
	}

	public class NamespaceInfo
	{
		public InfoBinderInterface Binder;
		public string NamespaceURI, Prefix;
		public int FirstType, EndType;
		public NamespaceInfo(InfoBinderInterface binder, string namespaceURI, string prefix, int firstType, int endType)
		{ Binder = binder; NamespaceURI = namespaceURI; Prefix = prefix; FirstType = firstType; EndType = endType; }
	}

	public class FacetInfo
	{
		public FacetCheck check;
		public string facetName, stringValue;
		public int intValue;
		public FacetInfo(FacetCheck check, string facetName, string stringValue) : this(check, facetName, stringValue, 0)
		{
			int.TryParse(stringValue, out intValue);
		}
		public FacetInfo(FacetCheck check, string facetName, string stringValue, long intValue) : this(check, facetName, stringValue, (int)intValue) { }
		public FacetInfo(FacetCheck check, string facetName, string stringValue, int intValue)
		{ this.check = check; this.facetName = facetName; this.stringValue = stringValue; this.intValue = intValue; }
	}

	public class TypeInfo
	{
		public InfoBinderInterface Binder;
		public int Namespace, BaseType, MemberFirst, MemberEnd;
		public string LocalName;
		public WhitespaceType Whitespace;
		public Altova.Xml.Xs.Formatter Formatter;
		// every facet as declared, in order
		public FacetInfo[] AllFacets;
		// the enumeration facets: the generated enum accessors index them by enum value
		public FacetInfo[] facets;

		public TypeInfo(InfoBinderInterface binder, int ns, string localName, int baseType, int memberFirst, int memberEnd,
			FacetInfo[] facets, WhitespaceType whitespace) : this(binder, ns, localName, baseType, memberFirst, memberEnd, facets, whitespace, null) { }

		public TypeInfo(InfoBinderInterface binder, int ns, string localName, int baseType, int memberFirst, int memberEnd,
			FacetInfo[] facets, WhitespaceType whitespace, Altova.Xml.Xs.Formatter formatter)
		{
			Binder = binder; Namespace = ns; LocalName = localName; BaseType = baseType; MemberFirst = memberFirst; MemberEnd = memberEnd;
			Whitespace = whitespace; Formatter = formatter;
			AllFacets = facets ?? new FacetInfo[0];
			facets = Array.FindAll(AllFacets, f => f.facetName == "enumeration");
			this.facets = facets;
		}

		public string NamespaceURI
		{
			get { var n = Binder == null ? null : Binder.Namespaces; return n != null && Namespace < n.Length ? n[Namespace].NamespaceURI : ""; }
		}

		// Facet check of a value: one of the enumerations must match, every other checked facet must hold.
		public void Check(string value)
		{
			bool anyEnum = false, enumOk = false;
			foreach (FacetInfo f in AllFacets)
			{
				if (f.check == null) continue;
				if (f.facetName == "enumeration") { anyEnum = true; enumOk |= f.check(value, f); }
				else if (!f.check(value, f))
					throw new ArgumentException("Value '" + value + "' fails the " + f.facetName + " facet (" + f.stringValue + ") of type " + LocalName + ".");
			}
			if (anyEnum && !enumOk)
				throw new ArgumentException("Value '" + value + "' is not one of the enumerated values of type " + LocalName + ".");
		}
	}

	// A complex type's entry, as some generated files cast the binder's types (NameBinder makes these).
	public class ComplexTypeInfo : TypeInfo
	{
		public ComplexTypeInfo(InfoBinderInterface binder, int ns, string localName, int baseType, int memberFirst, int memberEnd,
			FacetInfo[] facets, WhitespaceType whitespace) : base(binder, ns, localName, baseType, memberFirst, memberEnd, facets, whitespace) { }
	}

	// A simple type's entry as some generated files cast the binder's TypeInfo.
	public class SimpleTypeInfo
	{
		public readonly TypeInfo Info;
		SimpleTypeInfo(TypeInfo info) { Info = info; }
		public static explicit operator SimpleTypeInfo(TypeInfo info) { return new SimpleTypeInfo(info); }
	}

	public class MemberInfo
	{
		public InfoBinderInterface Binder;
		public string NamespaceURI, LocalName;
		public int ContainingType, DataTypeIndex, MinOccurs, MaxOccurs;
		public MemberFlags Flags;
		// a data type not in the binder's table (made by NameBinder)
		internal TypeInfo OwnDataType;

		public MemberInfo(InfoBinderInterface binder, string namespaceURI, string localName, int containingType, int dataType,
			MemberFlags flags, int minOccurs, int maxOccurs)
		{
			Binder = binder; NamespaceURI = namespaceURI ?? ""; LocalName = localName ?? ""; ContainingType = containingType;
			DataTypeIndex = dataType; Flags = flags; MinOccurs = minOccurs; MaxOccurs = maxOccurs;
		}

		public bool IsAttribute { get { return (Flags & MemberFlags.IsAttribute) != 0; } }

		// The text content of an element stands as a member without a name.
		public bool IsText { get { return LocalName.Length == 0; } }

		public TypeInfo DataType
		{
			get
			{
				if (OwnDataType != null) return OwnDataType;
				var t = Binder == null ? null : Binder.Types;
				return t != null && DataTypeIndex >= 0 && DataTypeIndex < t.Length ? t[DataTypeIndex] : null;
			}
		}
	}

	// Builds the tables of a *_TypeInfo class from its generated index fields where the class carries no tables:
	// _altova_ti_[xs_]altova_TYPE numbers a type, _altova_mi_[xs_]altova_TYPE_altova_MEMBER a member of TYPE.
	// A member is an attribute where TYPE's class has a MemberAttribute_MEMBER accessor (or a MemberAttribute<T> field or property); "unnamed" is the text content;
	// a trailing number that only tells a member from a type (a class of the schema's namespace, the schema, or Type/Default/Value/Class) of the same name is dropped
	// from the XML name;
	// the enumeration of a simple type comes from its class's EnumValues.
	public class NameBinder : InfoBinderInterface
	{
		public NamespaceInfo[] Namespaces { get; private set; }
		public TypeInfo[] Types { get; private set; }
		public MemberInfo[] Members { get; private set; }

		const string Sep = "_altova_";

		public static NameBinder Bind(Type typeInfoClass)
		{
			var b = new NameBinder();
			var fields = typeInfoClass.GetFields(BindingFlags.Public | BindingFlags.Static);
			var types = new List<TypeInfo>();
			var typeIndex = new Dictionary<string, int>();
			// names a member takes a number after: the schema's types and namespace, and Type, Default, Value and Class
			var typeNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "Type", "Default", "Value", "Class", typeInfoClass.Namespace.Substring(typeInfoClass.Namespace.LastIndexOf('.') + 1) };
			string clrNs = typeInfoClass.Namespace;
			Assembly asm = typeInfoClass.Assembly;
			// the schema's types are also the classes of its namespace
			foreach (Type t in asm.GetTypes()) if (t.Namespace == clrNs && !t.IsNested) typeNames.Add(t.Name);
			b.Namespaces = new[] { new NamespaceInfo(b, "", "", 0, 0), new NamespaceInfo(b, "http://www.w3.org/2001/XMLSchema", "xs", 0, 0) };
			foreach (var f in fields)
			{
				if (f.FieldType != typeof(int) || !f.Name.StartsWith("_altova_ti_")) continue;
				string[] p = f.Name.Substring(Sep.Length).Split(new[] { Sep }, StringSplitOptions.None);
				if (p.Length != 2) continue;
				bool xs = p[0] == "ti_xs";
				typeIndex[(xs ? "xs:" : "") + p[1]] = types.Count;
				typeNames.Add(p[1]);
				f.SetValue(null, types.Count);
				types.Add(new ComplexTypeInfo(b, xs ? 1 : 0, xs ? p[1].TrimEnd('2') : p[1], -1, 0, 0, null, WhitespaceType.Unknown));
			}
			var members = new List<MemberInfo>();
			foreach (var f in fields)
			{
				if (f.FieldType != typeof(int) || !f.Name.StartsWith("_altova_mi_")) continue;
				string[] p = f.Name.Substring(Sep.Length).Split(new[] { Sep }, StringSplitOptions.None);
				if (p.Length != 3) continue;
				bool xs = p[0] == "mi_xs";
				string owner = p[1], gen = p[2];
				int ownerIndex;
				if (!typeIndex.TryGetValue((xs ? "xs:" : "") + owner, out ownerIndex)) ownerIndex = -1;
				Type ownerClass = asm.GetType(clrNs + (xs ? ".xs." : ".") + owner);
				FieldInfo member = ownerClass == null ? null : ownerClass.GetField(gen);
				bool attr = ownerClass != null && (ownerClass.GetNestedType("MemberAttribute_" + gen) != null
					|| member != null && member.FieldType.Name.StartsWith("MemberAttribute")
					|| ownerClass.GetProperty(gen) != null && ownerClass.GetProperty(gen).PropertyType.Name.StartsWith("MemberAttribute"));
				string local = gen == "unnamed" ? "" : XmlName(gen, typeNames);
				var mi = new MemberInfo(b, "", local, ownerIndex, -1, attr || local.Length == 0 ? MemberFlags.IsAttribute : MemberFlags.None, 0, -1);
				Type en = gen == "unnamed" && ownerClass != null ? ownerClass.GetNestedType("EnumValues") : null;
				if (en != null && en.IsEnum)
				{
					var facets = new List<FacetInfo>();
					foreach (string name in Enum.GetNames(en))
						if (name != "Invalid" && (int)Enum.Parse(en, name) >= 0)
							facets.Add(new FacetInfo(Altova.Xml.XsValidation.facetCheck_string_enumeration, "enumeration", name.Substring(1), 0));
					mi.OwnDataType = new TypeInfo(b, 0, owner, -1, 0, 0, facets.ToArray(), WhitespaceType.Preserve);
				}
				f.SetValue(null, members.Count);
				members.Add(mi);
			}
			b.Types = types.ToArray();
			b.Members = members.ToArray();
			foreach (var name in new[] { "namespaces", "types", "members" })
			{
				var f = typeInfoClass.GetField(name, BindingFlags.Public | BindingFlags.Static);
				if (f == null) continue;
				if (f.FieldType == typeof(NamespaceInfo[])) f.SetValue(null, b.Namespaces);
				else if (f.FieldType == typeof(TypeInfo[])) f.SetValue(null, b.Types);
				else if (f.FieldType == typeof(MemberInfo[])) f.SetValue(null, b.Members);
			}
			return b;
		}

		static string XmlName(string gen, HashSet<string> typeNames)
		{
			string stem = gen.TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
			return stem.Length > 0 && stem.Length < gen.Length && typeNames.Contains(stem) ? stem : gen;
		}
	}
}
