/*
 * Loads named SQL command templates from an XML file embedded beside each concrete subclass and
 * turns them into DataCommand objects on the subclass's connection. The file is named after the
 * type, sits in its namespace, and must have a root element with the same name. Templates are
 * parsed once per instance on first use and kept in a list. Each template holds a name, parameters
 * taken from a type and from Parameter elements, and its CommandText. Malformed files throw
 * DataException naming the file.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Reflection;

namespace Brimelor.Shared.ORM.DataAccess
{

    public abstract class DataCommandSource
    {
        public abstract DataConnection Connection { get; }

        public IList<TemplateCommand> GetTemplateCommands()
        {
            // Caches the parsed list in this instance; only CreateTemplateCommand takes the lock
            // around this lazy load.
            if (templates == null) templates = load_templates();
            return templates;
        }

        protected DataCommand CreateTemplateCommand(string name)
        {
            lock (this)
            {
                foreach (TemplateCommand command in GetTemplateCommands())
                {
                    // Matching is case-sensitive and returns the first template with that name, so
                    // a later duplicate is never used.
                    if (command.Name == name) return new DataCommand(Connection, command);
                }
                throw new DataException("missing command '" + name + "' in type '" + GetType().Name + "'");
            }
        }

        List<TemplateCommand> templates;
        List<TemplateCommand> load_templates()
        {
            Type type = GetType();
            string filename = type.Name + ".xml";

            // stream
            Stream stream = type.Assembly.GetManifestResourceStream(type, filename);
            if (stream == null)
            {
                throw new DataException(filename + ": embedded resource not found in type '" + type.Name + "'");
            }

            // root
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(stream);
            XmlElement xmlRoot = xmlDocument.DocumentElement;
            if (xmlRoot.Name != type.Name)
            {
                throw new DataException(filename + ": invalid root '" + xmlRoot.Name + "', expected '" + type.Name + "'");
            }

            // commands
            List<TemplateCommand> commands = new List<TemplateCommand>();
            // GetElementsByTagName searches all descendants, so Command elements nested at any
            // depth under the root are loaded.
            foreach (XmlElement xmlCommandElement in xmlRoot.GetElementsByTagName("Command"))
            {
                TemplateCommand command = new TemplateCommand();
                command.Parameters = new List<TemplateParameter>();

                // command name
                XmlAttribute xmlCommandName = xmlCommandElement.Attributes["Name"];
                if (xmlCommandName == null) throw new DataException(filename + ": expected attribute 'Name' in element 'Command'");
                command.Name = xmlCommandName.Value;
                if (string.IsNullOrEmpty(command.Name)) throw new DataException(filename + ": command names cannot be empty");

                // load parameters from type
                XmlAttribute xmlParametersFromType = xmlCommandElement.Attributes["ParametersFromType"];
                if (xmlParametersFromType != null)
                {
                    string parametersType = xmlParametersFromType.Value;
                    // Type.GetType with a name that is not assembly-qualified searches only the
                    // calling assembly and the core library; a null result becomes a
                    // DataException.
                    Type pType = Type.GetType(parametersType);
                    if (pType == null) throw new DataException(filename + ": type not found " + parametersType);

                    // Parameters from the type come first, followed by those from Parameter
                    // elements, and duplicate names are not merged.
                    foreach (DataCommand.ParametersClass p in DataCommand.GetParametersFrom(pType))
                    {
                        TemplateParameter parameter = new TemplateParameter();
                        parameter.Name = p.Name;
                        command.Parameters.Add(parameter);
                    }
                }

                // parameters
                foreach (XmlElement xmlParameterElement in xmlCommandElement.GetElementsByTagName("Parameter"))
                {
                    TemplateParameter parameter = new TemplateParameter();

                    // name
                    XmlAttribute xmlParameterName = xmlParameterElement.Attributes["Name"];
                    if (xmlParameterName == null) throw new DataException(filename + ": expected attribute 'Name' in element 'Parameter'");
                    parameter.Name = xmlParameterName.Value;

                    // dataType
                    XmlAttribute xmlDataType = xmlParameterElement.Attributes["DataType"];
                    // Passing true makes an unknown type name throw from Type.GetType, before the
                    // empty-name check below runs.
                    if (xmlDataType != null) parameter.DataType = Type.GetType(xmlDataType.Value, true);

                    if (string.IsNullOrEmpty(parameter.Name)) throw new DataException(filename + ": parameter names cannot be empty");

                    command.Parameters.Add(parameter);
                }

                // commandText
                XmlElement xmlCommandText = xmlCommandElement["CommandText"];
                if (xmlCommandText == null) throw new DataException(filename + ": expected element 'CommandText' in element 'Command'");
                command.CommandText = xmlCommandText.InnerText;

                commands.Add(command);
            }

            return commands;
        }
    }

}
