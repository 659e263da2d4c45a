/*
 * Wraps an XML node as a LocationPort with four string attributes, LOCODE, Name, IATACode and
 * ZIPCode, which are read and written directly on that node. The constructor binds one accessor
 * object per attribute, holding the owning wrapper and that attribute's MemberInfo from
 * WMS_Reception_TypeInfo.binder. Every Value read or write goes straight to owner.Node, so the
 * wrapper caches nothing and sees later changes to the node. The nested Enumerator turns a
 * sequence of nodes into LocationPort wrappers, and SetXsiType tags the node with an explicit
 * xsi:type.
 */
namespace XmlV2Class.WMS_Reception
{
    public class LocationPort : Altova.Xml.TypeBase {
    	/// <summary>
    	/// Each accessor is set by the constructor and stores no attribute value itself, only the
    	/// route to it through this wrapper and its MemberInfo.
    	/// </summary>
    	public LocationPort.MemberAttribute_LOCODE LOCODE;
    	public LocationPort.MemberAttribute_Name Name;
    	public LocationPort.MemberAttribute_IATACode IATACode;
    	public LocationPort.MemberAttribute_ZIPCode ZIPCode;

    	/// <summary>
    	/// Hides the base StaticInfo with this type's ComplexType metadata; each access builds a
    	/// new wrapper around the same binder entry, so two reads return different objects.
    	/// </summary>
    	public static new Altova.Xml.Meta.ComplexType StaticInfo
    	{
    		get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_LocationPort]); }
    	}

    	/// <summary>
    	/// The base constructor takes the node, then instantiateMembers binds the four attribute
    	/// accessors to this wrapper.
    	/// </summary>
    	public LocationPort(System.Xml.XmlNode init) : base(init)
    	{
    		instantiateMembers();
    	}

    	private void instantiateMembers()
    	{
    		// Each accessor gets this wrapper as owner and the matching MemberInfo by its binder
    		// index; a mismatched index would make that accessor read and write a different
    		// member.
    		LOCODE = new LocationPort.MemberAttribute_LOCODE(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_LocationPort_altova_LOCODE]);
    		Name = new LocationPort.MemberAttribute_Name(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_LocationPort_altova_Name]);
    		IATACode = new LocationPort.MemberAttribute_IATACode(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_LocationPort_altova_IATACode]);
    		ZIPCode = new LocationPort.MemberAttribute_ZIPCode(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_LocationPort_altova_ZIPCode]);
    	}

    	public void SetXsiType()
    	{
    		// Writes xsi:type in the XML Schema instance namespace with the qualified name
    		// LocationPort, so a reader can tell the node's concrete type.
    		Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", @"http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LocationPort", ""));
    	}


    	/// <summary>
    	/// Adapts an enumerator of XML nodes: each read of Current wraps InnerCurrent in a new
    	/// LocationPort, so two reads give distinct wrappers over one node, and an item that is not
    	/// an XmlNode makes the cast throw InvalidCastException.
    	/// </summary>
    	internal class Enumerator : EnumeratorBase {
    		public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
    		public override object Current {
    			get {
    				return new LocationPort((System.Xml.XmlNode) InnerCurrent);
    			}
    		}
    	}

    /// <summary>
    /// Accessor for the LOCODE attribute; MemberAttribute_Name, MemberAttribute_IATACode and
    /// MemberAttribute_ZIPCode repeat this body and differ only in the MemberInfo they receive.
    /// </summary>
    public class MemberAttribute_LOCODE {
    	private Altova.Xml.TypeBase owner;
    	private Altova.TypeInfo.MemberInfo info;
    	public MemberAttribute_LOCODE(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
    	{
    		this.owner = owner;
    		this.info = info;
    	}

    	public string Value
    	{
    		get {
    			// Looks the attribute up on the owner's current node on every read and converts it
    			// to a string using the member's type info.
    			return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
    		}
    		set {
    			Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
    		}
    	}

    	/// <summary>
    	/// Checks presence through the owner rather than through Value, so an absent attribute can
    	/// be told apart from whatever Value returns for it.
    	/// </summary>
    	public bool Exists()
    	{
    		return owner.GetAttribute(info) != null;
    	}

    	public void Remove()
    	{
    		owner.RemoveAttribute(info);
    	}

    	/// <summary>
    	/// Each read builds a new metadata wrapper around the same MemberInfo.
    	/// </summary>
    	public Altova.Xml.Meta.Attribute Info
    	{
    		get { return new Altova.Xml.Meta.Attribute(info); }
    	}
    }

    public class MemberAttribute_Name {
    	private Altova.Xml.TypeBase owner;
    	private Altova.TypeInfo.MemberInfo info;
    	public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
    	{
    		this.owner = owner;
    		this.info = info;
    	}

    	public string Value
    	{
    		get {
    			return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
    		}
    		set {
    			Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
    		}
    	}

    	public bool Exists()
    	{
    		return owner.GetAttribute(info) != null;
    	}

    	public void Remove()
    	{
    		owner.RemoveAttribute(info);
    	}

    	public Altova.Xml.Meta.Attribute Info
    	{
    		get { return new Altova.Xml.Meta.Attribute(info); }
    	}
    }

    public class MemberAttribute_IATACode {
    	private Altova.Xml.TypeBase owner;
    	private Altova.TypeInfo.MemberInfo info;
    	public MemberAttribute_IATACode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
    	{
    		this.owner = owner;
    		this.info = info;
    	}

    	public string Value
    	{
    		get {
    			return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
    		}
    		set {
    			Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
    		}
    	}

    	public bool Exists()
    	{
    		return owner.GetAttribute(info) != null;
    	}

    	public void Remove()
    	{
    		owner.RemoveAttribute(info);
    	}

    	public Altova.Xml.Meta.Attribute Info
    	{
    		get { return new Altova.Xml.Meta.Attribute(info); }
    	}
    }

    public class MemberAttribute_ZIPCode {
    	private Altova.Xml.TypeBase owner;
    	private Altova.TypeInfo.MemberInfo info;
    	public MemberAttribute_ZIPCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
    	{
    		this.owner = owner;
    		this.info = info;
    	}

    	public string Value
    	{
    		get {
    			return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
    		}
    		set {
    			Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
    		}
    	}

    	public bool Exists()
    	{
    		return owner.GetAttribute(info) != null;
    	}

    	public void Remove()
    	{
    		owner.RemoveAttribute(info);
    	}

    	public Altova.Xml.Meta.Attribute Info
    	{
    		get { return new Altova.Xml.Meta.Attribute(info); }
    	}
    }
}
}
