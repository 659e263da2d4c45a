/*
 * Exposes namespace, type and member metadata through the InfoBinderInterface properties; each
 * getter returns its stored array itself rather than a copy.
 */
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Reflection;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;

namespace XmlV2Class.Release_Confirmation
{
	#region TypeInfo Class

	public partial class Release_Confirmation_TypeInfo
	{
		public class InfoBinder: Altova.TypeInfo.InfoBinderInterface {

			#region InfoBinderInterface Members

				public Altova.TypeInfo.NamespaceInfo[] Namespaces {
					get { return namespaces; }
				}

				public Altova.TypeInfo.TypeInfo[] Types {
					get { return types; }
				}
				/// <summary>
				/// Because the array reference is returned directly, changes a caller makes to its
				/// elements are seen by every other caller.
				/// </summary>
				public Altova.TypeInfo.MemberInfo[] Members {
					get { return members; }
				}		
			#endregion
		} // public class InfoBinder
	} // AltovaXML TypeInfo Class
	#endregion	// TypeInfo Class
}
