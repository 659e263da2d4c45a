/*
 * Converts an XmlNode into a JSON object string. Attributes and child elements become name/value
 * pairs, grouped by name in first-seen order. A child that has attributes or element children is
 * written as a nested object by recursing; any other child contributes only its inner text as a
 * string. Whether a name becomes an array depends on how many values it has, on schema MaxOccurs
 * when schema info is checked, and on matches against the configured ArrayXPaths. Strings are
 * escaped by WriteJsonString, which also writes null as the literal null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml;
using System.IO;
using System.IO.Compression;
using System.Web;

namespace Brimelor.Shared.Tools
{
    public class XmlJsonConverter
    {

        /// <summary>
        /// One JSON member; IsArray is null until schema or XPath rules decide, and it overrides
        /// the value count when set.
        /// </summary>
        class JsonPair
        {
            public readonly string Name;
            public readonly List<object> Values;
            public bool? IsArray;

            public JsonPair(string name)
            {
                Name = name;
                Values = new List<object>();
            }
        }

        class JsonPairMap
        {
            /// <summary>
            /// Linear search by exact name; a null name never matches, so each null name gets its
            /// own pair.
            /// </summary>
            public JsonPair EnsurePair(string name)
            {
                // ensure pair
                foreach (JsonPair jsonPair in Pairs)
                    if (jsonPair.Name != null && name != null && jsonPair.Name.Equals(name))
                        return jsonPair;

                JsonPair valuesPair = new JsonPair(name);
                Pairs.Add(valuesPair);

                return valuesPair;
            }
            public void AddValue(string name, object value)
            {
                this.EnsurePair(name).Values.Add(value);
            }
            /// <summary>
            /// Kept as a list so members are written in the order their names first appeared.
            /// </summary>
            public List<JsonPair> Pairs = new List<JsonPair>();
        }
        /// <summary>
        /// Member name used for a node's own text when it has attributes but no element children.
        /// </summary>
        public string InnerTextPropertyName = "text";
        /// <summary>
        /// Null prefixes add nothing, so an attribute and a child element with the same name merge
        /// into one pair.
        /// </summary>
        public string AttributePrefix = null;
        public string ElementPrefix = null;
        public bool CheckSchemaInfo = true;

        /// <summary>
        /// Each XPath is evaluated against the whole owner document for every element child, and a
        /// child among the selected nodes is forced into an array.
        /// </summary>
        public readonly List<string> ArrayXPaths = new List<string>();

        public string GetJsonObject(XmlNode node)
        {
            StringWriter writer = new StringWriter();
            this.WriteJsonObject(writer, node);
            return writer.ToString();
        }

        public void WriteJsonObject(TextWriter writer, XmlNode node)
        {
            // A null node writes "{}".
            writer.Write('{');

            if (node != null)
            {
                JsonPairMap pairMap = new JsonPairMap();

                // attributes
                bool hasAttributes = false;
                // Attributes is null for nodes such as documents and text nodes, so those
                // contribute no attribute members.
                if (node.Attributes != null)
                    foreach (XmlAttribute attribute in node.Attributes)
                    {
                        string name = AttributePrefix + attribute.Name;
                        string value = attribute.Value;

                        pairMap.AddValue(name, value);
                        hasAttributes = true;
                    }

                // elements
                bool hasElements = false;
                if (node.HasChildNodes)
                    foreach (XmlNode child in node.ChildNodes)
                        if (child.NodeType == XmlNodeType.Element)
                        {
                            string name = ElementPrefix + child.Name;

                            // data
                            object data = null;
                            bool asObject = false;
                            // A child with attributes always becomes an object, even if it holds
                            // only text, such as <b id="1">x</b> giving {"id":"1","text":"x"}.
                            if (child.Attributes != null && child.Attributes.Count > 0)
                            {
                                asObject = true;
                            }
                            else
                                if (child.HasChildNodes)
                                {
                                    foreach (XmlNode childOfChild in child.ChildNodes)
                                        if (childOfChild.NodeType == XmlNodeType.Element) asObject = true;
                                }
                            if (asObject)
                            {
                                data = child;
                            }
                            else
                            {
                                // A leaf or empty element gives its inner text, so <b/> becomes
                                // "".
                                data = child.InnerText;
                            }

                            pairMap.AddValue(name, data);

                            hasElements = true;

                            ////////////////////////////////////////////////////
                            // Schema Detection
                            ////////////////////////////////////////////////////
                            if (CheckSchemaInfo && child.SchemaInfo != null && child.SchemaInfo.SchemaElement != null)
                            {
                                XmlSchemaElement se = child.SchemaInfo.SchemaElement;

                                if (se.MaxOccurs > 1)
                                    pairMap.EnsurePair(name).IsArray = true;
                                else if (se.MaxOccurs == 1)
                                    pairMap.EnsurePair(name).IsArray = false;
                            }

                            ////////////////////////////////////////////////////
                            // ARRAY XPaths
                            ////////////////////////////////////////////////////
                            if (child.OwnerDocument != null)
                            {
                                XmlDocument owner = child.OwnerDocument;

                                bool found = false;
                                foreach (string xpath in ArrayXPaths)
                                {
                                    foreach (XmlNode selected in owner.SelectNodes(xpath))
                                    {
                                        if (selected.Equals(child))
                                        {
                                            found = true;
                                            break;
                                        }
                                    }
                                    if (found) break;
                                }

                                // Runs after the schema check, so an XPath match turns an array
                                // back on even when the schema said MaxOccurs 1.
                                if (found) pairMap.EnsurePair(name).IsArray = true;
                            }
                        }

                // JSON
                int jp = 0;
                // For <a x="1"><b>2</b><b>3</b></a> this writes "x":"1","b":["2","3"], with b an
                // array because it holds two values.
                foreach (JsonPair jsonPair in pairMap.Pairs)
                {
                    if (jp > 0) writer.Write(',');
                    writeJsonPair(writer, jsonPair);
                    jp++;
                }

                // TEXT
                if (hasAttributes && !hasElements && !string.IsNullOrEmpty(node.InnerText))
                {
                    if (jp > 0) writer.Write(',');
                    writeJsonPairString(writer, InnerTextPropertyName, node.InnerText);
                    jp++;
                }
            }
            writer.Write('}');
        }

        public void WriteJsonValue(TextWriter writer, object value)
        {
            // Child elements stored by WriteJsonObject arrive here as XmlNodes and recurse into a
            // nested object.
            if (value is XmlNode)
            {
                this.WriteJsonObject(writer, value as XmlNode);
                return;
            }
            else
            {
                string sValue = null;
                if (value != null) sValue = value.ToString();

                this.WriteJsonString(writer, sValue);
            }
        }

        /// <summary>
        /// Escape string
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="value"></param>
        public void WriteJsonString(TextWriter writer, string value)
        {
            if (value != null)
            {
                // Besides the standard escapes, '/' is written as "\/".
                writer.Write("\"");

                char c;
                foreach (char t in value)
                {
                    c = t;
                    switch (c)
                    {
                        case '\"':
                            writer.Write("\\\"");
                            break;
                        case '\\':
                            writer.Write("\\\\");
                            break;
                        case '/':
                            writer.Write("\\/");
                            break;
                        case '\b':
                            writer.Write("\\b");
                            break;
                        case '\f':
                            writer.Write("\\f");
                            break;
                        case '\n':
                            writer.Write("\\n");
                            break;
                        case '\r':
                            writer.Write("\\r");
                            break;
                        case '\t':
                            writer.Write("\\t");
                            break;
                        default:
                            int cint = c;

                            if ((cint <= 31) || (cint >= 127 && cint <= 160) || cint > 255)
                            {
                                string cvt = Convert.ToString(cint, 16);
                                writer.Write("\\u");
                                int len = cvt.Length;
                                for (; len < 4; len++)
                                {
                                    writer.Write('0');
                                }
                                writer.Write(cvt);
                            }
                            else
                            {
                                writer.Write(c);
                            }
                            break;
                    }
                }
                writer.Write("\"");
            }
            else
            {
                writer.Write("null");
            }
        }

        #region Methods

        private void writeJsonPairString(TextWriter writer, string name, string value)
        {
            this.WriteJsonString(writer, name);
            writer.Write(':');
            this.WriteJsonString(writer, value);
        }

        private void writeJsonPair(TextWriter writer, JsonPair pair)
        {
            this.WriteJsonString(writer, pair.Name);
            writer.Write(':');

            // A single value becomes an array only when IsArray is true; with IsArray false only
            // the first of several values is written.
            if ((!pair.IsArray.HasValue && pair.Values.Count > 1) || (pair.IsArray.HasValue && pair.IsArray.Value))
            {
                writer.Write('[');
                for (int i = 0; i < pair.Values.Count; i++)
                {
                    if (i > 0) writer.Write(',');
                    this.WriteJsonValue(writer, pair.Values[i]);
                }
                writer.Write(']');
            }
            else if (pair.Values.Count > 0)
            {
                this.WriteJsonValue(writer, pair.Values[0]);
            }
            else
            {
                // A pair with no values writes null.
                writer.Write("null");
            }
        }

        #endregion

    }

}
