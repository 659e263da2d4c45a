namespace XmlV2Class.Yard_Reception {
  // Information about types in this schema
  public partial class Yard_Reception_TypeInfo {
    // Information "binder", which describes namespaces, types und members of this schema.
    public class InfoBinder : Altova.TypeInfo.InfoBinderInterface {
      // namespaces in this schema
      public Altova.TypeInfo.NamespaceInfo[] Namespaces {
        get {
          return Yard_Reception_TypeInfo.namespaces;
        }
      }

      // types in this schema
      public Altova.TypeInfo.TypeInfo[] Types {
        get {
          return Yard_Reception_TypeInfo.types;
        }
      }

      // members in this schema
      public Altova.TypeInfo.MemberInfo[] Members {
        get {
          return Yard_Reception_TypeInfo.members;
        }
      }
    }
  }
}
