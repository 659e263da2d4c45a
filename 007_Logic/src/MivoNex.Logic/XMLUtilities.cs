/*
 * Validates an XmlDocument against an XSD file read from disk, in four public variants that differ
 * only in how they report the outcome: an error string, a bool, a bool with a message list, or the
 * last message text. Each variant reads the root schema and, when it has includes, lets
 * SearchSchemas gather them recursively into one XmlSchemaSet. The schemas are then added to the
 * document's own Schemas collection, where they remain after the call, before Validate runs with
 * the same handler. Any event, error or warning, marks the run invalid. Two helpers copy LINQ to
 * XML trees into an XmlDocument.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Collections.Generic;

namespace MELTEMEX.SupplyTrack.Clases
{
	public class XMLUtilities
    {
        /// <summary>
        /// Returns an empty string when no event is raised, otherwise the error messages, each with
        /// a leading newline. Warnings still mark the run invalid but add no text, so a run with
        /// only warnings also returns an empty string.
        /// </summary>
        public static string ValidateXML(string urlXSD, XmlDocument xmlDoc,string cad)
        {
            Boolean valid = true;
            string result = "";
            // A null document is rejected before any file is opened.
            if (xmlDoc == null)
                throw new Exception(" Wrong xml");
            ValidationEventHandler h = delegate(object sender, ValidationEventArgs e)
            {
                switch (e.Severity)
                {
                    case XmlSeverityType.Error:
                        XmlSchemaException excp;
                        excp = e.Exception;
                        // Appends rather than replaces, so two errors give "\nfirst\nsecond".
                        result += "\n" + e.Exception.Message;
                        break;
                    case XmlSeverityType.Warning:
                        break;
                }
                valid = false;
            };
            // The reader is opened outside the try block, so a missing or unreadable XSD path
            // raises the file exception directly, not the wrapped XSD Exception.
            StreamReader objXLSFile = new StreamReader(urlXSD);
            try
            {
                // Passing the handler here sends problems in the schema text itself down the same
                // event path as errors in the document.
                XmlSchema schema = XmlSchema.Read(objXLSFile, h);
                XmlSchemaSet schemaSet = new XmlSchemaSet();
                List<string> esquemasXSD = new List<string>();
                // Seeding the visited list with the root path stops SearchSchemas from reading the
                // root again if an include points back to it.
                esquemasXSD.Add(urlXSD);
                schemaSet.Add(schema);
                // With no includes the single schema is added directly; otherwise the whole set
                // gathered by SearchSchemas is added.
                if (schema.Includes.Count > 0)
                {
                    SearchSchemas(schemaSet, schema, urlXSD, h, esquemasXSD);
                    xmlDoc.Schemas.Add(schemaSet);
                }
                else
                {
                    xmlDoc.Schemas.Add(schema);
                }
                // Because a handler is given, validation problems arrive as events instead of
                // exceptions; only other failures reach the catch.
                xmlDoc.Validate(new ValidationEventHandler(h), xmlDoc);
            }
            catch (Exception ex)
            {
                objXLSFile.Close();
                // Closes the XSD reader, then throws a plain Exception whose message carries the
                // original message and stack trace.
                throw new Exception(" XSD Exception :" + ex.Message + '\n' + ex.StackTrace + '\n');
            }
            objXLSFile.Close();
            if (!valid)
                return result;
            else
                return string.Empty;
        }
        /// <summary>
        /// Returns true only when neither reading the schemas nor validating the document raised
        /// any event.
        /// </summary>
        public static Boolean ValidateXML(string urlXSD, XmlDocument xmlDoc)
        {
            Boolean valid = true;
            string result = "";
            if (xmlDoc == null)
                throw new Exception(" Wrong xml");
            ValidationEventHandler h = delegate(object sender, ValidationEventArgs e)
            {
                switch (e.Severity)
                {
                    case XmlSeverityType.Error:
                        XmlSchemaException excp;
                        string stack;
                        string exep;
                        string source;
                        excp = e.Exception;
                        result = "Error: {0}" + e.Message + " Line Position " + excp.LinePosition + " Line Number " + excp.LineNumber;
                        stack = excp.StackTrace;
                        exep = excp.SourceUri;
                        source = excp.Source;
                        break;
                    case XmlSeverityType.Warning:
                        result = "Warning {0}" + e.Message;
                        break;
                }
                valid = false;
            };

            StreamReader objXLSFile = new StreamReader(urlXSD);
            try
            {
                XmlSchema schema = XmlSchema.Read(objXLSFile, h);
                XmlSchemaSet schemaSet = new XmlSchemaSet();
                List<string> esquemasXSD = new List<string>();
                esquemasXSD.Add(urlXSD);
                schemaSet.Add(schema);
                if (schema.Includes.Count > 0)
                {
                    SearchSchemas(schemaSet, schema, urlXSD, h, esquemasXSD);
                    xmlDoc.Schemas.Add(schemaSet);
                }
                else
                {
                    xmlDoc.Schemas.Add(schema);
                }
                xmlDoc.Validate(new ValidationEventHandler(h), xmlDoc);
            }
            catch (Exception e)
            {
                objXLSFile.Close();
                throw new Exception(" XSD Exception :" + e.Message + '\n' + e.StackTrace + '\n');
            }
            objXLSFile.Close();
            return valid;
        }
        /// <summary>
        /// Adds every schema reachable through the includes of schema to Schemas, depth first. Each
        /// location is resolved against the directory of the schema that names it: with urlXSD
        /// dir\a.xsd and SchemaLocation b.xsd the path becomes dir\b.xsd. esquemasXSD holds every
        /// path already read, so a schema named from several places, or a cycle, is read only once.
        /// </summary>
        public static void SearchSchemas(XmlSchemaSet Schemas, XmlSchema schema, string urlXSD, ValidationEventHandler validator, List<string> esquemasXSD)
        {
            XmlSchemaObjectCollection coleccionIncludes = schema.Includes as XmlSchemaObjectCollection;
            foreach (XmlSchemaObject item in coleccionIncludes)
            {
                // XmlSchemaExternal covers include, import and redefine entries alike.
                XmlSchemaExternal Include = item as XmlSchemaExternal;
                string urlRelativa = Path.GetDirectoryName(urlXSD);
                string urlCompleta = string.Empty; 
                urlCompleta = urlCompleta.Insert(0, urlRelativa);
                // The directory and the location are joined with a backslash separator.
                urlCompleta = urlCompleta.Insert(urlCompleta.Length, @"\");
                urlCompleta = urlCompleta.Insert(urlCompleta.Length, Include.SchemaLocation);

                // The comparison is by exact string, so two spellings of the same file count as
                // different entries.
                if (!esquemasXSD.Contains(urlCompleta))
                {
                    XmlSchema IncludeS;
                    using (StreamReader readerSchema = new StreamReader(urlCompleta))
                    {
                        IncludeS = XmlSchema.Read(readerSchema, validator);
                    }
                    // Recorded before recursing, so a nested include that loops back finds this
                    // path already listed.
                    esquemasXSD.Add(urlCompleta);
                    Schemas.Add(IncludeS);
                    if (IncludeS.Includes.Count > 0)
                    {
                        SearchSchemas(Schemas, IncludeS, urlCompleta, validator, esquemasXSD);
                    }
                }           
            }
           
        }

		
       
        /// <summary>
        /// Copies the tree into a new XmlDocument by streaming it through an XmlReader, which is
        /// disposed once loading finishes.
        /// </summary>
        public static XmlDocument ToXmlDocument(System.Xml.Linq.XDocument xDocument)
        {
            XmlDocument xmlDocument = new XmlDocument();
            using (var xmlReader = xDocument.CreateReader())
            {
                xmlDocument.Load(xmlReader);
            }
            return xmlDocument;
        }

        /// <summary>
        /// Same copy for any XNode, so the result holds only that node and its descendants.
        /// </summary>
        public static XmlDocument ToXmlDocument(System.Xml.Linq.XNode xNode)
        {
            XmlDocument xmlDocument = new XmlDocument();
            using (var xmlReader = xNode.CreateReader())
            {
                xmlDocument.Load(xmlReader);
            }
            return xmlDocument;
        }

        /// <summary>
        /// Collects one message per event, error or warning, in the order raised; the messages
        /// reach lstErrors only after validation finishes without an exception.
        /// </summary>
        public static bool ValidateXML(string urlXSD, XmlDocument xmlDoc, out List<string> lstErrors)
        {
            bool valid = true;
            string result = string.Empty;
            if (xmlDoc == null)
                throw new Exception(" Wrong xml");
            // Assigned before anything can fail, as the out parameter requires.
            lstErrors = new List<string>();
            List<string> lstAuxErrors = new List<string>();
            ValidationEventHandler h = delegate(object sender, ValidationEventArgs e)
            {
                switch (e.Severity)
                {
                    case XmlSeverityType.Error:
                        result = "Error: {0}" + e.Message;
                        break;
                    case XmlSeverityType.Warning:
                        result = "Warning {0}" + e.Message;
                        break;
                }
                lstAuxErrors.Add(result);
                valid = false;
            };

            StreamReader objXLSFile = new StreamReader(urlXSD);
            try
            {
                XmlSchema schema = XmlSchema.Read(objXLSFile, h);
                XmlSchemaSet schemaSet = new XmlSchemaSet();
                List<string> esquemasXSD = new List<string>();
                esquemasXSD.Add(urlXSD);
                schemaSet.Add(schema);
                if (schema.Includes.Count > 0)
                {
                    SearchSchemas(schemaSet, schema, urlXSD, h, esquemasXSD);
                    xmlDoc.Schemas.Add(schemaSet);
                }
                else
                {
                    xmlDoc.Schemas.Add(schema);
                }
                xmlDoc.Validate(new ValidationEventHandler(h), xmlDoc);
            }
            catch (Exception e)
            {
                objXLSFile.Close();
                throw new Exception(" XSD Exception :" + e.Message + '\n' + e.StackTrace + '\n');
            }
            objXLSFile.Close();
            lstErrors.AddRange(lstAuxErrors);
            return valid;
        }

        /// <summary>
        /// Returns "Valid" when no event is raised; otherwise each event replaces result, so only
        /// the text of the last error or warning is returned.
        /// </summary>
        public static string ValidateXMLE(string urlXSD, XmlDocument xmlDoc)
        {
            string result = "Valid";
            bool valid = true;
            if (xmlDoc == null)
                throw new Exception(" Wrong xml");
            ValidationEventHandler h = delegate(object sender, ValidationEventArgs e)
            {
                switch (e.Severity)
                {
                    case XmlSeverityType.Error:
                        XmlSchemaException excp;
                        string stack;
                        string exep;
                        string source;
                        excp = e.Exception;
                        result = " Error: {0} " + e.Message;
                        stack = excp.StackTrace;
                        exep = excp.SourceUri;
                        source = excp.Source;
                        break;
                    case XmlSeverityType.Warning:
                        result = "Warning {0}" + e.Message;
                        break;
                }
                valid = false;
            };
            StreamReader objXLSFile = new StreamReader(urlXSD);
            try
            {
                XmlSchema schema = XmlSchema.Read(objXLSFile, h);
                XmlSchemaSet schemaSet = new XmlSchemaSet();
                List<string> esquemasXSD = new List<string>();
                esquemasXSD.Add(urlXSD);
                schemaSet.Add(schema);
                if (schema.Includes.Count > 0)
                {
                    SearchSchemas(schemaSet, schema, urlXSD, h, esquemasXSD);
                    xmlDoc.Schemas.Add(schemaSet);
                }
                else
                {
                    xmlDoc.Schemas.Add(schema);
                }
                xmlDoc.Validate(new ValidationEventHandler(h), xmlDoc);
            }
            catch (Exception e)
            {
                objXLSFile.Close();
                throw new Exception(" XSD Exception :" + e.Message + '\n' + e.StackTrace + '\n');
            }
            objXLSFile.Close();
            return result;
        }
	}
}
