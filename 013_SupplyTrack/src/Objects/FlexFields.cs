/*
 * Resolves the caption for a field of an IFlexField object. It reads the flex-field XML file at
 * the configured path, finds the entry whose field name and class name match the object's runtime
 * type, and looks up that entry's resource key in the resource set named by the AppStrings
 * setting. If the file can't be loaded, nothing matches, or the resource string is empty, the
 * field name itself is returned.
 */
using System;
using System.Configuration;
using System.Resources;
using System.Reflection;
using System.Data;
using System.Text;
using System.Web;
using Brimelor.Shared.DataAccesLayer;
using Brimelor.Shared.Objects;
using SupplyTrack.Tools;
using XmlV2Class.FlexField;
using System.Xml.Serialization;


namespace SupplyTrack.Objects
{
    public static class FlexFieldExtender
    {
        /// <summary>
        /// Returns the name of the resource that should be used as a
        /// caption for the item based on the new FlexField functionality
        /// </summary>
        /// <param name="p_fieldName">The name of the field</param>
        /// <returns></returns>
        public static String DisplayNameResource(this IFlexField p_FlexField, String p_fieldName)
        {
            String _sDisplayNameResource = String.Empty;
            String _xmlPath = String.Empty;
            FlexField3 _xmlObj = null;
            FlexFieldsType _xmlfffilds = null;
            bool _found = false;
            String _className = String.Empty;
            ResourceManager _LocRM = null;

            _xmlPath = HttpContext.Current.Server.MapPath(ApplicationSettings.XMLPathFlexFields);
            // The runtime type name, not the interface name, is compared with each entry's class,
            // so a subclass matches only entries that carry its own name.
            _className = p_FlexField.GetType().Name;

            try
            {
                // A load failure is swallowed; _xmlObj stays null, the search is skipped and the
                // field name is returned.
                _xmlObj = FlexField3.LoadFromFile(_xmlPath);
            }
            catch (Exception)
            {
                
            }

            //try to find the display in flex fields
            if ((_xmlObj != null) && (_xmlObj.FlexFields.Exists==true))
            {
                _xmlfffilds = _xmlObj.FlexFields.First;
                foreach (FlexField2 _field in _xmlfffilds.FlexField4)
                {
                    // Both names are compared case-insensitively by upper-casing, so "partNumber"
                    // on class "Item" matches an entry with "PARTNUMBER" and "item"; the loop
                    // stops at the first match.
                    if (p_fieldName.ToUpper().CompareTo(_field.FieldName.Value.ToUpper()) == 0 &&
                    _className.ToUpper().CompareTo(_field.Class2.Value.ToUpper()) == 0)
                    {
                        _LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                        _sDisplayNameResource = _LocRM.GetString(_field.Resource.First.Value);
                        _found = true;
                        break;
                    }
                }
                
            }

            if (_found == false || String.IsNullOrEmpty(_sDisplayNameResource))
                _sDisplayNameResource = p_fieldName;

            return _sDisplayNameResource;
            
        }
       
    }
}
