/*
 * Converts an object graph to XML and back by reflection over public properties. Serialize builds
 * an XmlDocument through SerializeObject, which turns collections into wrapper elements via
 * SerializeCollection, simple values into attributes via SerializeProperty and GetXmlValue, and
 * other objects into nested elements. RemoveEmptyNodes then prunes the tree before it is saved to
 * the chosen writer. Deserialize loads the XML, calls ResetObjectProperties first when c() is
 * true, and walks the tree with DeserializeObject. That method applies attributes through
 * SetPropertyValue and fills nested objects in place through their current property values,
 * creating new objects only for list items.
 */
using System;
using System.IO;
using System.Collections;
using System.Reflection;
using System.Xml;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Web.UI;
using System.Web.UI.Design;
namespace Dundas.Gauges.WebControl {
	internal class XmlObjectSerializer : global::Dundas.Gauges.WebControl.SerializerBase {
        /// <summary>
        /// These typed entry points only fix the static type of the writer and forward to
        /// Serialize, which does all checking and output.
        /// </summary>
        public void Serialize5(object objectToSerialize, System.IO.Stream writer) {
            Serialize(objectToSerialize, writer);
        }
        public void Serialize3(object objectToSerialize, System.Xml.XmlWriter writer) {
            Serialize(objectToSerialize, writer);
        }
        public void Serialize4(object objectToSerialize, System.IO.TextWriter writer) {
            Serialize(objectToSerialize, writer);
        }
        public void Serialize2(object objectToSerialize, string writer) {
            Serialize(objectToSerialize, writer);
        }

        /// <summary>
        /// Serializes the specified object to the specified writer.
        /// </summary>
        /// <param name="objectToSerialize">Object to serialize.</param>
        /// <param name="writer">Specified writer to serialize object to. The writer object must be of one of the following types:
        /// String, Stream, TextWriter or XmlWriter.</param>
		public override void Serialize(object objectToSerialize, object writer) {
			if (objectToSerialize == null) {
				throw new ArgumentNullException(StringDecoder.a("ᓘᓋᓓᓎᓌᓝᒽᓘᒼᓎᓛᓒᓊᓕᓒᓣᓎ"));
			}

			if (writer == null) {
				throw new ArgumentNullException(StringDecoder.a("ᓠᓛᓒᓝᓎᓛ"));
			}

			// Unsupported writer kinds are rejected before any XML is built, so nothing is written
			// for them.
			if (!(writer is Stream) && !(writer is TextWriter) && !(writer is XmlWriter) && !(writer is string)) {
                throw new ArgumentException(StringDecoder.a("ᒲᓗᓟᓊᓕᓒᓍᒉᓝᓢᓙᓎᒉᓘᓏᒉᓠᓛᓒᓝᓎᓛᒉᓘᓋᓓᓎᓌᓝᒗᒉᒬᓊᓗᒉᓋᓎᒉᒼᓝᓛᓎᓊᓖᒕᒉᒽᓎᓡᓝᓀᓛᓒᓝᓎᓛᒕᒉᓁᓖᓕᓀᓛᓒᓝᓎᓛᒉᓘᓛᒉᒼᓝᓛᓒᓗᓐᒉᒑᓏᓒᓕᓎᒉᓗᓊᓖᓎᒒ"), StringDecoder.a("ᓠᓛᓒᓝᓎᓛ"));
			}

			XmlDocument doc = new XmlDocument();
			XmlDocumentFragment fragment = doc.CreateDocumentFragment();
			// The whole tree is built under a detached fragment, with the root element named by
			// base.a for the object. Appending the fragment afterwards moves its children into the
			// document.
			SerializeObject(objectToSerialize, null /*parent*/, base.a(objectToSerialize), fragment, doc);
			doc.AppendChild(fragment);

			// Pruning runs before saving, so elements that ended up with no attributes and no
			// children never reach the output.
			RemoveEmptyNodes(doc);

			if (writer is Stream) {
				// The stream is flushed and rewound to position 0 so a caller can read the XML
				// straight away. This needs a seekable stream; Seek throws on one that is not.
				doc.Save((Stream)writer);
				((Stream)writer).Flush();
				((Stream)writer).Seek(0, SeekOrigin.Begin);
			}
			if (writer is String) {
				// A string writer is treated as a file path by XmlDocument.Save.
				doc.Save((String)writer);
			}
			// The four writer types are unrelated, so exactly one of these save branches runs for
			// a validated writer.
			if (writer is XmlWriter) {
				doc.Save((XmlWriter)writer);
			}
			if (writer is TextWriter) {
				doc.Save((TextWriter)writer);
			}
		}

        /// <summary>
        /// Recursively serializes the specified object.
        /// </summary>
        /// <param name="objectToSerialize">The object to serialize.</param>
        /// <param name="parent">Parent of the object being serialized.</param>
        /// <param name="elementName">Name of the object XML element.</param>
        /// <param name="xmlParentNode">Parent node.</param>
        /// <param name="xmlDocument">XML document.</param>
		private void SerializeObject(object objectToSerialize, object parent, string elementName, XmlNode xmlParentNode, XmlDocument xmlDocument) {
			// A null value produces no element at all, so null properties simply vanish from the
			// output.
			if (objectToSerialize == null) {
				return;
			}

			// Serialize only if the serialization visibility is not hidden
			if (parent != null) {
				// The object is looked up as a property of its parent by element name. A ba
				// attribute whose a field is 0 suppresses the whole subtree.
				PropertyDescriptor elementDescriptor = TypeDescriptor.GetProperties(parent)[elementName];
				if (elementDescriptor != null) {
					ba attribute = (ba)elementDescriptor.Attributes[typeof(ba)];
					if (attribute != null && attribute.a == 0) {
						return;
					}
				}
			}

			// If the object is collection
			if (objectToSerialize is ICollection) {
				// Collections get their own wrapper element, and each item is serialized under it
				// with the collection as parent.
				SerializeCollection(objectToSerialize, elementName, xmlParentNode, xmlDocument);
				return;
			}

			// The element is appended before its properties are known. If none produce output,
			// RemoveEmptyNodes removes it later.
			XmlNode xmlobjectToSerializeNode = xmlDocument.CreateElement(elementName);
			xmlParentNode.AppendChild(xmlobjectToSerializeNode);

			bool skipIfCollection = false;
			// When b() is true, list items get a marker attribute. A single-item list gets a fixed
			// marker value, which deserialization matches against any position. Otherwise the
			// marker is the IndexOf position, which is the first equal element, so in a list [x,
			// y, x] both x items get 0.
			if (b() && parent is IList) {
				// Add the index attribute
				XmlAttribute indexAttribute = xmlDocument.CreateAttribute(StringDecoder.a("ᓈᒽᓎᓖᓙᓕᓊᓝᓎᓈ"));
				if (((IList)parent).Count == 1) {
					indexAttribute.Value = StringDecoder.a("ᒪᓕᓕ");
				}
				else {
					int index = ((IList)parent).IndexOf(objectToSerialize);
					indexAttribute.Value = index.ToString();
				}
				xmlobjectToSerializeNode.Attributes.Append(indexAttribute);

				// Marks this object as a list item so that one specific property is left out
				// below.
				skipIfCollection = true;
			}

			// Attributes and child elements follow the order returned by reflection, which
			// GetProperties does not guarantee.
			PropertyInfo[] props = objectToSerialize.GetType().GetProperties();
			if (props != null) {
				foreach (PropertyInfo prop in props) {
                    if (skipIfCollection && prop.Name == StringDecoder.a("ᒷᓊᓖᓎ"))
                    {
						continue;
					}

					// When this check returns true, the property is skipped entirely.
					if (a(objectToSerialize, parent, prop)) {
						continue;
					}

					// Properties whose type implements the named interface (matched with
					// ignoreCase true) are written as collections, unless their ba attribute has a
					// equal to 0.
					if (prop.CanRead && prop.PropertyType.GetInterface(StringDecoder.a("ᒲᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗ"), true) != null) {
						bool serialize = true;
						if (objectToSerialize != null) {
							PropertyDescriptor descr = TypeDescriptor.GetProperties(objectToSerialize)[prop.Name];
							if (descr != null) {
								ba attribute = (ba)descr.Attributes[typeof(ba)];
								if (attribute != null && attribute.a == 0) {
									serialize = false;
								}
							}
						}

						// Call nested serialization
						if (serialize) {
							// The property's value goes through SerializeCollection, which writes
							// nothing when that value is not an ICollection.
							SerializeCollection(prop.GetValue(objectToSerialize, null), prop.Name, xmlobjectToSerializeNode, xmlDocument);
						}
					}
					else if (prop.CanRead && prop.CanWrite && prop.Name != StringDecoder.a("ᒲᓝᓎᓖ")) {
						// When a(prop, object) is true the value becomes an attribute, further
						// gated by a(name, object). Otherwise it recurses as a nested element with
						// this object as parent.
						if (a(prop, objectToSerialize)) {
							if (a(prop.Name, objectToSerialize)) {
								SerializeProperty(prop.GetValue(objectToSerialize, null), objectToSerialize, prop.Name, xmlobjectToSerializeNode, xmlDocument);
							}
						}
						else {
							SerializeObject(prop.GetValue(objectToSerialize, null), objectToSerialize, prop.Name, xmlobjectToSerializeNode, xmlDocument);
						}
					}
				}
			}
		}

		/// <summary>
		/// Serializes a collection object.
		/// </summary>
		/// <param name="objectToSerialize">Object to serialize.</param>
		/// <param name="elementName">XML element name.</param>
		/// <param name="xmlParentNode">Parent node.</param>
		/// <param name="xmlDocument">XML document.</param>
		private void SerializeCollection(object objectToSerialize, string elementName, XmlNode xmlParentNode, XmlDocument xmlDocument) {
			// A null or non-collection value writes nothing. Each item element is named by base.a
			// for that item.
			if (objectToSerialize is ICollection) {
				XmlNode xmlCollectionNode = xmlDocument.CreateElement(elementName);
				xmlParentNode.AppendChild(xmlCollectionNode);

				foreach (object newObject in (ICollection)objectToSerialize) {
					SerializeObject(newObject, objectToSerialize, base.a(newObject), xmlCollectionNode, xmlDocument);
				}
			}
		}

		/// <summary>
		/// Serializes simple object proeprty - one that doesn't implement
		/// ICollection or ISupportInitialize interfaces.
		/// </summary>
		/// <param name="objectToSerialize">Object to serialize.</param>
		/// <param name="parent">Parent object.</param>
		/// <param name="elementName">Name of the XML element.</param>
		/// <param name="xmlParentNode">Parent node.</param>
		/// <param name="xmlDocument">XML document</param>
		private void SerializeProperty(object objectToSerialize, object parent, string elementName, XmlNode xmlParentNode, XmlDocument xmlDocument) {
			// A null value or missing parent writes no attribute.
			if (objectToSerialize == null || parent == null) {
				return;
			}

			PropertyDescriptor propDescriptor = TypeDescriptor.GetProperties(parent)[elementName];
			if (propDescriptor != null) {
				// Check default value
				DefaultValueAttribute attribute = (DefaultValueAttribute)propDescriptor.Attributes[typeof(DefaultValueAttribute)];

				if (attribute != null) {
					// Equals compares boxed values including their type. A [DefaultValue(true)]
					// bool holding true is omitted, but a DefaultValue of int 1 on a double
					// holding 1.0 is not equal, so it is written.
					if (objectToSerialize.Equals(attribute.Value)) {
						return;
					}
				}
				else {
					// With no DefaultValue attribute, a method named by the prefix plus the
					// property name is looked up at any visibility and invoked with no arguments.
					// A bool false result omits the attribute; any other result, or no such
					// method, keeps it.
					MethodInfo mi = parent.GetType().GetMethod(StringDecoder.a("ᒼᓑᓘᓞᓕᓍᒼᓎᓛᓒᓊᓕᓒᓣᓎ") + elementName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic );
					if (mi != null) {
						object res = mi.Invoke(parent, null);
						if ((res is bool) && ((bool)res) == false) {
							return;
						}
					}
				}

				// Serialize only if the serialization visibility is not hidden
				ba visibilityAttribute = (ba)propDescriptor.Attributes[typeof(ba)];
				// The visibility check runs after the default checks, so a hidden property is
				// dropped even when its value differs from the default.
				if (visibilityAttribute != null && visibilityAttribute.a == 0) {
					return;
				}
			}

			XmlAttribute xmlobjectToSerializeNode_Attribute = xmlDocument.CreateAttribute(elementName);
			// The attribute is named after the property, and its text comes from GetXmlValue.
			xmlobjectToSerializeNode_Attribute.Value = GetXmlValue(objectToSerialize, parent, elementName);
			xmlParentNode.Attributes.Append(xmlobjectToSerializeNode_Attribute);
		}

		/// <summary>
		/// Converts simple objects' values to their string representations.
		/// </summary>
		/// <param name="objectToSerialize">Object to serialize.</param>
		/// <param name="parent">Parent object.</param>
		/// <param name="elementName">Name of the element as it will appear in XML.</param>
		/// <returns>String string representation of the object value.</returns>
		private string GetXmlValue(object objectToSerialize, object parent, string elementName) {
			// Type checks run in order and the first match wins. Explicit handlers come before the
			// property's own converter, so that converter is never used for these types.
			if (objectToSerialize is string) {
				return(string)objectToSerialize;
			}

			if (objectToSerialize is Font) {
				return aex.ConvertToString(null, System.Globalization.CultureInfo.InvariantCulture, objectToSerialize);
			}

			if (objectToSerialize is Cursor) {
				return aey.ConvertToString(null, System.Globalization.CultureInfo.InvariantCulture, objectToSerialize);
			}

			if (objectToSerialize is Color) {
				return aez.ConvertToString(null, System.Globalization.CultureInfo.InvariantCulture, objectToSerialize);
			}

			if (objectToSerialize is System.Web.UI.WebControls.Unit) {
				// Only the numeric Value is written, with invariant culture, so a Unit of 10px
				// becomes "10" and the unit type is not stored.
				return((System.Web.UI.WebControls.Unit)objectToSerialize).Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}

			if (objectToSerialize is System.Drawing.Image) {
				return this.a((System.Drawing.Image)objectToSerialize);
			}

			// Data type
			if (objectToSerialize is System.DateTime) {
				// DateTime goes through XmlConvert for an XML date-time format that does not
				// depend on culture.
				return XmlConvert.ToString((System.DateTime)objectToSerialize);
			}

			PropertyDescriptor propDescriptor = TypeDescriptor.GetProperties(parent)[elementName];
			// The property's TypeConverter is used only when it can produce a string. Otherwise
			// the result is plain ToString.
			if (propDescriptor != null && propDescriptor.Converter != null && propDescriptor.Converter.CanConvertTo(typeof(String))) {
				return propDescriptor.Converter.ConvertToString(null, System.Globalization.CultureInfo.InvariantCulture, objectToSerialize);
			}

			return objectToSerialize.ToString();
		}

		/// <summary>
		/// Removes empty nodes from the XML document.
		/// </summary>
		/// <param name="xmlnode">Parent node.</param>
		private void RemoveEmptyNodes(XmlNode xmlnode) {
			// Children are cleaned before their parent is tested (post-order), so empties cascade
			// upward. For example, in <A><B><C m="0"/></B></A>, where m is the only attribute and
			// is the marker, C is removed first, which leaves B empty, so B is removed too.
			for (int i = 0; i < xmlnode.ChildNodes.Count; i++) {
				RemoveEmptyNodes(xmlnode.ChildNodes[i]);

				XmlNode childNode = xmlnode.ChildNodes[i];

				// Direct children of the document are never removed, so the root element survives
				// even when it is empty.
				if (childNode.ParentNode != null
					&& !(childNode.ParentNode is XmlDocument)
					&& !childNode.HasChildNodes) {

					if (childNode.Attributes == null || childNode.Attributes.Count == 0) {
						// Remove this node as it can contain nothing
						xmlnode.RemoveChild(xmlnode.ChildNodes[i]);
						// Stepping the index back compensates for the removal; otherwise the next
						// sibling would shift into slot i and be skipped.
						i--;
					}
				}

				// Remove useless node if it has index in it
				if (!childNode.HasChildNodes
					&& childNode.Attributes.Count == 1
					&& childNode.Attributes[StringDecoder.a("ᓈᒽᓎᓖᓙᓕᓊᓝᓎᓈ")] != null) {

					xmlnode.RemoveChild(xmlnode.ChildNodes[i]);
					i--;
					continue;
				}
			}
		}

        /// <summary>
        /// Deserializes the object from the specified reader.
        /// </summary>
        /// <param name="objectToDeserialize">The object to deserialize.</param>
        /// <param name="readerToDeserializeFrom">The reader to deserialize from. The reader object must be of one of the following types:
        /// String, Stream, TextReader or XmlReader.</param>
        public void Deserialize3(object objectToDeserialize, Stream readerToDeserializeFrom)
        {
            // These typed entry points only fix the static type of the reader and forward to
            // Deserialize.
            Deserialize(objectToDeserialize, readerToDeserializeFrom);
        }
        public void Deserialize4(object objectToDeserialize, XmlReader readerToDeserializeFrom)
        {
            Deserialize(objectToDeserialize, readerToDeserializeFrom);
        }
        public void Deserialize5(object objectToDeserialize, System.IO.TextReader readerToDeserializeFrom)
        {
            Deserialize(objectToDeserialize, readerToDeserializeFrom);
        }
        public void Deserialize2(object objectToDeserialize, string readerToDeserializeFrom)
        {
            Deserialize(objectToDeserialize, readerToDeserializeFrom);
        }
        public override void Deserialize(object objectToDeserialize, object reader) {
			if (objectToDeserialize == null) {
				throw new ArgumentNullException(StringDecoder.a("ᓘᓋᓓᓎᓌᓝᒽᓘᒭᓎᓜᓎᓛᓒᓊᓕᓒᓣᓎ"));
			}

			if (reader == null) {
				throw new ArgumentNullException(StringDecoder.a("ᓛᓎᓊᓍᓎᓛ"));
			}

			if (!(reader is Stream) && !(reader is TextReader) && !(reader is XmlReader) && !(reader is string)) {
                throw new ArgumentException(StringDecoder.a("ᒲᓗᓟᓊᓕᓒᓍᒉᓝᓢᓙᓎᒉᓘᓏᒉᓛᓎᓊᓍᓎᓛᒉᓘᓋᓓᓎᓌᓝᒗᒉᒬᓊᓗᒉᓋᓎᒉᒼᓝᓛᓎᓊᓖᒕᒉᒽᓎᓡᓝᒻᓎᓊᓍᓎᓛᒕᒉᓁᓖᓕᒻᓎᓊᓍᓎᓛᒉᓘᓛᒉᒼᓝᓛᓒᓗᓐᒉᒑᓏᓒᓕᓎᒉᓗᓊᓖᓎᒒ"), StringDecoder.a("ᓛᓎᓊᓍᓎᓛ"));
			}

			XmlDocument xmlDocument = new XmlDocument();
			// With the resolver cleared, external DTDs and entities referenced by the XML are not
			// fetched during Load.
			xmlDocument.XmlResolver = null;
			if (reader is Stream) {
				xmlDocument.Load((Stream)reader);
			}
			if (reader is String) {
				// A string reader is treated by XmlDocument.Load as a file path or URL, not as XML
				// text.
				xmlDocument.Load((String)reader);
			}
			if (reader is XmlReader) {
				xmlDocument.Load((XmlReader)reader);
			}
			if (reader is TextReader) {
				xmlDocument.Load((TextReader)reader);
			}

			// The reset runs before any XML values are applied, so values from the document
			// override whatever it sets.
			if (c()) {
				ResetObjectProperties(objectToDeserialize);
			}
			// Deserialization starts at the document element, whose attributes map onto the root
			// object itself.
			DeserializeObject(objectToDeserialize, /*parent*/null, base.a(objectToDeserialize), xmlDocument.DocumentElement, xmlDocument);
		}

        /// <summary>
        /// Recursive method that deserializes XML nodes oject into the
        /// specified object.
        /// </summary>
        /// <param name="objectToDeserialize">Object to deserialize.</param>
        /// <param name="parent">Parent object</param>
        /// <param name="elementName">Name of the element</param>
        /// <param name="xmlParentNode">Parent XML node.</param>
        /// <param name="xmlDocument">XML document.</param>
        /// <returns>Deserialized object.</returns>
        protected virtual int DeserializeObject(object objectToDeserialize, object parent, string elementName, XmlNode xmlParentNode, XmlDocument xmlDocument)
        {
            // Hold number of deserialized items
            int deserializedItems = 0;

            if (objectToDeserialize == null)
            {
                return deserializedItems;
            }

            // Deserialize attributes
            foreach (XmlAttribute attr in xmlParentNode.Attributes)
            {
                // The list marker attribute is bookkeeping, not a property, so it is never
                // applied.
                if (attr.Name == StringDecoder.a("ᓈᒽᓎᓖᓙᓕᓊᓝᓎᓈ"))
                {
                    continue;
                }

                // Check if attribute could be ignored
                if (!a(attr.Name, objectToDeserialize)) {
                    continue;
                }

                SetPropertyValue(objectToDeserialize, attr.Name, attr.Value);
                deserializedItems++;
            }

            // Deserialize object's XML element
            if (b() && objectToDeserialize is IList && xmlParentNode.FirstChild != null && xmlParentNode.FirstChild.Attributes[StringDecoder.a("ᓈᒽᓎᓖᓙᓕᓊᓝᓎᓈ")] != null) {
				// if this is collection skip this element.
				// it will be added when recursive call is finished
				int counter = 0;
				foreach (object newObject in (IList)objectToDeserialize) {
					// Find the right node
					XmlNode newXmlNode = null;
					foreach (XmlNode node in xmlParentNode.ChildNodes) {
						// Every child node must carry the marker. Its value must be either the
						// fixed single-item value, which matches any item, or an integer; anything
						// else makes int.Parse throw FormatException.
						string strIndex = node.Attributes[StringDecoder.a("ᓈᒽᓎᓖᓙᓕᓊᓝᓎᓈ")].Value;
						if (strIndex != null && strIndex.Length > 0) {
							if (strIndex == StringDecoder.a("ᒪᓕᓕ")) {
								newXmlNode = node;
								break;
							}

							int tempCounter = counter;
							// The item position wraps around the child count. With 5 items and 2
							// nodes, item 3 gives 3 - 2 = 1 and takes the node marked 1.
							while (tempCounter > xmlParentNode.ChildNodes.Count - 1) {
								tempCounter -= xmlParentNode.ChildNodes.Count;
							}

							int index = int.Parse(strIndex);
							if (index == tempCounter) {
								newXmlNode = node;
								break;
							}
						}
					}

					// Items with no matching node are left unchanged.
					if (newXmlNode != null) {
						DeserializeObject(newObject, objectToDeserialize, StringDecoder.a(""), newXmlNode, xmlDocument);
					}

					counter++;
				}
				return 0;
			}
			else {
				// New items are inserted from position 0 upward in document order. Given an
				// existing list [p] and two child nodes that each yield data, the new items land
				// at 0 and 1 and p moves to 2.
				int index = 0;

				// Deserialize XML elements
				foreach (XmlNode xmlobjectToDeserializeNode in xmlParentNode.ChildNodes) {
					if (objectToDeserialize is IList) {
						// Collection
                        string elementType = null;
                        // An optional attribute on the node supplies elementType, which is passed
                        // by reference into a(...) together with the node name.
                        if (xmlobjectToDeserializeNode.Attributes[StringDecoder.a("ᒷᓊᓖᓎ")] != null)
                        {
							elementType = xmlobjectToDeserializeNode.Attributes[StringDecoder.a("ᒷᓊᓖᓎ")].Value;
						}
						bool itemCreatedInCollection = false;
						object newObject = a((IList)objectToDeserialize, xmlobjectToDeserializeNode.Name, ref elementType, ref itemCreatedInCollection);

						int itemsDeserialized = DeserializeObject(newObject, objectToDeserialize, StringDecoder.a(""), xmlobjectToDeserializeNode, xmlDocument);
						deserializedItems += itemsDeserialized;
                        // An item is inserted only if it received data or a(...) reported creating
                        // it. This keeps empty nodes from adding blank items.
                        if (itemsDeserialized > 0 || itemCreatedInCollection) {
							((IList)objectToDeserialize).Insert(index++, newObject);
						}
					}
					else {
						// Property
						PropertyDescriptor xmlObjectProp = TypeDescriptor.GetProperties(objectToDeserialize)[xmlobjectToDeserializeNode.Name];
						if (xmlObjectProp != null) {
							object newValue = xmlObjectProp.GetValue(objectToDeserialize);
							deserializedItems += DeserializeObject(newValue, objectToDeserialize, xmlobjectToDeserializeNode.Name, xmlobjectToDeserializeNode, xmlDocument);
						}
						else if (!a()) {
							throw new InvalidOperationException(StringDecoder.a("ᒬᓊᓗᒐᓝᒉᓍᓎᓜᓎᓛᓒᓊᓕᓒᓣᓎᒉᓙᓛᓘᓙᓎᓛᓝᓢᒗᒉᒾᓗᓔᓗᓘᓠᓗᒉᓙᓛᓘᓙᓎᓛᓝᓢᒉᓗᓊᓖᓎᒉᒋ")
                                + xmlobjectToDeserializeNode.Name + StringDecoder.a("ᒋᒉᓒᓗᒉᓘᓋᓓᓎᓌᓝᒉ") + objectToDeserialize.GetType().ToString());
						}
					}
				}
				return deserializedItems;
			}
		}

		/// <summary>
		/// Sets property value to the specified object.
		/// </summary>
		/// <param name="parent">Object.</param>
		/// <param name="propName">Property name.</param>
		/// <param name="propValue">Property value as string.</param>
		private void SetPropertyValue(object parent, string propName, string propValue) {
			// Convert string back to the original value and set it to the property. 
			PropertyInfo property = ((Type)parent.GetType()).GetProperty(propName);
			if (property != null) {
				object valueToDeserialize = propValue;
				// Type matches are exact (==), so a property declared as a subclass of one of
				// these types falls through to the converter path.
				if (property.PropertyType == typeof(string))
                {
					valueToDeserialize = propValue;
				}
				else if (property.PropertyType == typeof(System.Drawing.Font)) {
					valueToDeserialize = (System.Drawing.Font)aex.ConvertFromString(null, System.Globalization.CultureInfo.InvariantCulture, propValue);
				}
				else if (property.PropertyType == typeof(System.Windows.Forms.Cursor)) {
					valueToDeserialize = (System.Windows.Forms.Cursor)aey.ConvertFromString(null, System.Globalization.CultureInfo.InvariantCulture, propValue);
				}
				else if (property.PropertyType == typeof(System.Drawing.Color)) {
					valueToDeserialize = (System.Drawing.Color)aez.ConvertFromString(null, System.Globalization.CultureInfo.InvariantCulture, propValue);
				}
				else if (property.PropertyType == typeof(System.Web.UI.WebControls.Unit)) {
					// The text must parse as an int, and Unit(int) creates a pixel unit, so "10"
					// becomes 10px.
					valueToDeserialize = new System.Web.UI.WebControls.Unit(int.Parse(propValue, System.Globalization.CultureInfo.InvariantCulture));
				}
				else if (property.PropertyType == typeof(System.Drawing.Image)) {
					valueToDeserialize = amg(propValue);
				}
				else {
					// Check TypeConverter attribute of the class and handle serialization
					// and deserialization with this converter.
					PropertyDescriptor propDescriptor = TypeDescriptor.GetProperties(parent)[propName];
					bool deserialized = false;
					if (propDescriptor != null) {
						try {
							TypeConverterAttribute attrib = (TypeConverterAttribute)propDescriptor.Attributes[typeof(TypeConverterAttribute)];
							// Only the part before the first comma is used as the type name, and
							// the converter is created from this class's assembly. A converter
							// defined elsewhere yields null and falls back to the descriptor's
							// converter.
							if (attrib != null && attrib.ConverterTypeName.Length > 0) {
								Assembly asm = Assembly.GetAssembly(this.GetType());
								string[] fullName = attrib.ConverterTypeName.Split(new char[]{','});
								TypeConverter converter = (TypeConverter)asm.CreateInstance(fullName[0]);
								if (converter != null && converter.CanConvertFrom(typeof(string))) {
									valueToDeserialize = converter.ConvertFromString(null, System.Globalization.CultureInfo.InvariantCulture, propValue);
									deserialized = true;
								}
							}
						}
						catch (Exception) {
							// Ignore exceptions
						}

						if (!deserialized && propDescriptor.Converter != null && propDescriptor.Converter.CanConvertFrom(typeof(string))) {
							valueToDeserialize = propDescriptor.Converter.ConvertFromString(null, System.Globalization.CultureInfo.InvariantCulture, propValue);
						}
					}
				}

                // With no usable converter, the raw string is assigned. SetValue throws
                // ArgumentException if the property type does not accept a string.
                property.SetValue(parent, valueToDeserialize, null);
			}
			else {
				// As in DeserializeObject, an attribute with no matching property throws unless
				// a() returns true.
				if (!a()) {
					throw new InvalidOperationException(StringDecoder.a("ᒬᓊᓗᒐᓝᒉᓍᓎᓜᓎᓛᓒᓊᓕᓒᓣᓎᒉᓙᓛᓘᓙᓎᓛᓝᓢᒗᒉᒾᓗᓔᓗᓘᓠᓗᒉᓙᓛᓘᓙᓎᓛᓝᓢᒉᓗᓊᓖᓎᒉᒋ")
						+ propName + StringDecoder.a("ᒋᒉᓒᓗᒉᓘᓋᓓᓎᓌᓝᒉ") + parent.GetType().ToString());
				}
			}
		}
	}

} // namespace
