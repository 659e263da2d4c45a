/*
 * Base for data-access classes tied to a business-logic object, whose session supplies the
 * connection for every command. New code builds object commands and queries or named template
 * commands on that connection. The obsolete helpers load SQL text from embedded resources named
 * after the calling method's type.
 */
using System;
using System.IO;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using Brimelor.Shared.ORM.DataAccess;

namespace Brimelor.Shared.ORM.BusinessLogic
{

    public abstract class GenericDAL<S, BLL>
        : DataCommandSource
        where S : GenericSession
        where BLL : GenericBLL<S>
    {
        readonly BLL bll;

        public GenericDAL(BLL bll)
        {
            this.bll = bll;
        }

        /// <summary>
        /// Read on every access, so commands follow whatever connection the session holds at that
        /// moment.
        /// </summary>
        public override DataConnection Connection { get { return bll.Session.Connection; } }

        public BLL BusinessLogicLayer { get { return bll; } }

        protected ObjectCommand<T> CreateObjectCommand<T>()
        {
            return new ObjectCommand<T>(bll.Session.Connection);
        }
        protected ObjectQuery<T> CreateObjectQuery<T>()
        {
            return new ObjectQuery<T>(bll.Session.Connection);
        }

        [Obsolete]
        protected DataCommand CreateStackFrameCommand()
        {
            // The caller's method is taken from the stack, so moving the call into a helper or
            // lambda changes the resource that is looked up.
            StackFrame frame = new StackFrame(1);  // frame 0 is this method, frame 1 is the caller
            MethodBase method = frame.GetMethod();

            return named_command(method.DeclaringType, method.Name);
        }

        [Obsolete]
        protected DataCommand CreateNamedCommand(string commandName)
        {
            StackFrame frame = new StackFrame(1);  // frame 0 is this method, frame 1 is the caller
            MethodBase method = frame.GetMethod();

            return named_command(method.DeclaringType, commandName);
        }

        [Obsolete]
        string get_command_text(Type type, string commandName)
        {
            // For a caller type "N.OrderDAL" and command "Load", the resource name is
            // "N.OrderDAL_Load.sql"; a missing resource throws DataException.
            string resourceName = type.FullName.Replace('/', '.').Replace('\\', '.') + "_" + commandName + ".sql";
            Stream manifestResourceStream = type.Assembly.GetManifestResourceStream(resourceName);
            if (manifestResourceStream == null)
            {
                throw new DataException("resource not found '" + resourceName + "'");
            }

            // The using disposes the stream after ReadToEnd, so the command text is fully read
            // into memory.
            using (manifestResourceStream)
            {
                StreamReader reader = new StreamReader(manifestResourceStream);
                return reader.ReadToEnd();
            }
        }

        [Obsolete]
        DataCommand named_command(Type type, string commandName)
        {
            string commandText = get_command_text(type, commandName);
            return new DataCommand(Connection, commandText);
        }

    }

}
