/*
 * Builds an XML string for a client-side combobox from a list of objects. Reflection reads one
 * named property from each item, and only items whose value starts with the given word become
 * option elements. The output has the shape combobox > container(combobox_id) > option*.
 */
using System;
using System.Xml;
using System.Reflection;

namespace SupplyTrack.Objects.Others
{
    public abstract class FillXML<T>
    {
        /// <summary>
        /// Creates a client xml with a collection of objects
        /// </summary>
        /// <param name="list"> Generic Collection </param>
        /// <param name="property">Object Property to use </param>
        /// <param name="comboboxname">Combobox name</param>
        /// <param name="word">Word to complete</param>
        public static string CreateXML(System.Collections.Generic.IList<T> list, string property, string comboboxname, string word)
        {
            string XMLResult = "";
            XmlDocument XMLDoc = new XmlDocument();
            XmlElement xmlOption;
            XmlNode combo = XMLDoc.CreateNode(XmlNodeType.Element, "combobox", "");
            XmlElement xmlContainer = XMLDoc.CreateElement("container");

            xmlContainer.SetAttribute("combobox_id", comboboxname);

            foreach (T value in list)
            {
                // Boxing to object lets the runtime type be inspected, so T can be any class or
                // struct.
                object obj = (object)value;
                string propvalue = string.Empty;
                // The first property whose name compares equal is used; if none matches, propvalue
                // stays empty.
                foreach (PropertyInfo info in obj.GetType().GetProperties())
                {
                    if (info.Name.CompareTo(property) == 0)
                    {
                        propvalue = info.GetValue(obj, null).ToString();
                        break;
                    }
                }

                // StartsWith is case-sensitive and culture-aware: with word "ab", "abc" is kept
                // and "Abc" is dropped, and an empty word keeps every item.
                if (propvalue.StartsWith(word))
                {
                    xmlOption = XMLDoc.CreateElement("option");

                    // Value and text both carry the property value; icon and tooltip are written
                    // empty.
                    xmlOption.SetAttribute("value", propvalue);
                    xmlOption.SetAttribute("text", propvalue);

                    xmlOption.SetAttribute("icon", "");
                    xmlOption.SetAttribute("tooltip", "");

                    xmlContainer.AppendChild(xmlOption);
                }

            }
            combo.AppendChild(xmlContainer);
            XMLDoc.AppendChild(combo);
            XMLResult = XMLDoc.OuterXml.ToString();
            
            return XMLResult;
        }
    }
}
