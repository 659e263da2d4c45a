/*
 * Parses the XML body of a callback request into an event name and a table of named parameters.
 * Each parameter value is a string, null, or a nested CallbackCollection.
 */
using System;
using System.Collections;
using System.Web;
using System.Xml;
using System.Web.UI;
using System.IO;

namespace DrameTec
{
    internal class CallbackData
    {
        private string _event;
        private Hashtable _values = new Hashtable();

        public CallbackData(Stream inputStream)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, the parser fetches no external entities or DTDs referenced by the
            // request body.
            doc.XmlResolver = null;
            _values.Clear();

            try
            {
                doc.Load(inputStream);
            }
            catch (Exception)
            {
                // A body that is not well-formed XML yields the event "FakeEvent" with no values,
                // instead of an error.
                _event = "FakeEvent";
                return;
            }

            XmlNodeList postNode = doc.GetElementsByTagName("ob_post");

            // The event name must be the first attribute of the first ob_post element. For
            // example, `<ob_post eventname="Save">` yields the event "Save".
            if (postNode.Item(0).Attributes.Item(0).Name == "eventname")
            {
                _event = postNode.Item(0).Attributes.Item(0).Value;
            }
            else
            {
                throw new Exception("Invalid Callback request! No method name found.");
            }

            postNode = doc.GetElementsByTagName("param"); //parameters

            for (int i = 0; i < postNode.Count; i++)
            {
                // get the variable name
                string varname = postNode[i].Attributes["name"].Value;
                object varvalue = null; // default value is null


                // A param with no child nodes keeps its null value. With children, an isnull
                // attribute gives null, a CDATA child gives its text, and any other child is read
                // as a collection.
                if (postNode[i].HasChildNodes)
                {
                    // support for NULL
                    if (postNode[i].Attributes["isnull"] != null)
                    {
                        varvalue = null;
                    }
                    // support for strings
                    else if (postNode[i].FirstChild.NodeType == XmlNodeType.CDATA)
                    {
                        varvalue = postNode[i].FirstChild.InnerText;
                    }
                    // support for collections
                    else
                    {
                        varvalue = createCollectionFromXML(postNode[i].FirstChild);
                    }
                }

                try
                {
                    // Hashtable.Add throws on a repeated name, which is reported as a duplicate
                    // parameter.
                    _values.Add(varname, varvalue);
                }
                catch
                {
                    throw new Exception("Invalid Callback request! Duplicate parameters found (" + postNode[i].Attributes[0].Value + ")!");
                }//end try
            }//end for
        }

        /// <summary>
        /// The first child decides the mode: if it has a name attribute the collection is keyed,
        /// otherwise it is positional. Items with no content become null, CDATA becomes a string,
        /// and anything else recurses into the item's first child. An element with no children
        /// gives an empty positional collection.
        /// </summary>
        private CallbackCollection createCollectionFromXML(XmlNode element)
        {
            CallbackCollection collection = new CallbackCollection(false); // empty collection

            if (element.ChildNodes.Count > 0)
            {
                // are elements named?
                collection = new CallbackCollection(!(element.FirstChild.Attributes["name"] == null));

                foreach (XmlNode node in element.ChildNodes)
                {
                    object varname = null;
                    object varvalue = null;

                    if (node.FirstChild != null)
                    {
                        if (collection.IsAssociative)
                        {
                            varname = node.Attributes["name"].Value;
                        }

                        // support for strings
                        if (node.FirstChild.NodeType == XmlNodeType.CDATA)
                        {
                            varvalue = node.FirstChild.InnerText;

                        }
                        else
                        {
                            // support for collections
                            varvalue = createCollectionFromXML(node.FirstChild);
                        }
                    }
                    collection.Add(varname, varvalue);
                }
            }

            return collection;
        }

        public string Event
        {
            get
            {
                return _event;
            }
        }

        public Hashtable Values
        {
            get
            {
                return _values;
            }
        }
    }
}
