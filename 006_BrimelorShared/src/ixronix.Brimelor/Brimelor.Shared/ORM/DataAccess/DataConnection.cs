/*
 * Hands out one lazily created ThreadConnection per calling thread, kept in a dictionary keyed by
 * Thread and guarded by a lock on that dictionary. Commands and transactions are created through
 * the current thread's entry, and while a transaction is stored on that entry it is attached to
 * each command the entry creates. Disposing the DataConnection disposes every thread's entry and
 * empties the map.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Threading;

namespace Brimelor.Shared.ORM.DataAccess
{
	public class DataConnection : IDisposable
	{
		internal class ThreadConnection: IDisposable
		{
			private readonly string connection_string;
			SqlConnection _connection;
			/// <summary>
			/// While set, create_command passes it to each new command, and Dispose disposes it
			/// before the connection.
			/// </summary>
			internal SqlTransaction transaction;

			public ThreadConnection(string connection_string)
			{
				this.connection_string = connection_string;
			}

			public SqlConnection get_connection()
			{
				// A connection that is closed or broken is disposed and replaced, so the caller
				// gets an open one or Open throws; errors while disposing the old one are ignored.
				if (_connection != null && _connection.State != ConnectionState.Open)
				{
					try
					{
						try { _connection.Dispose(); }// attempt to perform cleanup
						catch { }
					}
					finally
					{
						_connection = null;
					}
				}
				if (_connection == null)
				{
					_connection = new SqlConnection(connection_string);
					_connection.Open();
				}
				return _connection;
			}

			public SqlCommand create_command(string commandText, IDictionary<string, object> parameters, int timeout)
			{
				SqlConnection currentConnection = new SqlConnection(); // never opened: DataCommand and ObjectReader run the command on MariaDB through SqlHelper

				SqlCommand result;
				if (transaction == null)
				{
					result = new SqlCommand(commandText, currentConnection);
				}
				else
				{
					result = new SqlCommand(commandText, currentConnection, transaction);
				}
				result.CommandTimeout = timeout;

				// Null values become DBNull.Value, since a parameter whose value is null is
				// treated by ADO.NET as not supplied.
				foreach (KeyValuePair<string, object> p in parameters)
				{
					// on null assign DBNUll
					result.Parameters.Add(new SqlParameter(p.Key, p.Value ?? DBNull.Value));
				}

				return result;
			}

			public DataTransaction create_transaction()
			{
				return new DataTransaction(this);
			}

			public void Dispose()
			{
				// The connection is closed in the finally block so it is released even if
				// disposing the transaction throws.
				try
				{
					if (transaction != null)
					{
						transaction.Dispose();
						transaction = null;
					}
				}
				finally
				{
					if (_connection != null)
					{
						_connection.Close();
						_connection.Dispose();
						_connection = null;
					}
				}
			}
		}
		
		private readonly string connection_string;
		private readonly Dictionary<Thread, ThreadConnection> thread_connections;

		public DataConnection(string connection_string)
		{
			this.connection_string = connection_string;
			this.thread_connections = new Dictionary<Thread, ThreadConnection>();
		}

        public String ConnectionString
        {
            get { return connection_string; }
        }

		public DataTransaction CreateTransaction()
		{
			return current_connection().create_transaction();
		}

		internal SqlCommand create_command(string command_text, IDictionary<string, object> parameters, int timeout)
		{
			return current_connection().create_command(command_text, parameters, timeout);
		}

		private ThreadConnection current_connection()
		{
			lock (this.thread_connections)
			{
				Thread threadCurrent = Thread.CurrentThread;
				// Lookup and insert happen under the same lock, so concurrent first calls from one
				// thread cannot add two entries and the dictionary is never changed by two threads
				// at once.
				if (this.thread_connections.ContainsKey(threadCurrent))
				{
					return this.thread_connections[threadCurrent];
				}
				else
				{
					var result = new ThreadConnection(connection_string);
					thread_connections.Add(threadCurrent, result);
					return result;
				}
			}
		}

		public void Dispose()
		{
			lock (this.thread_connections)
			{
				foreach (ThreadConnection cnn in this.thread_connections.Values)
				{
					// An error from one entry is swallowed so the remaining entries are still
					// disposed and the map is still cleared.
					try
					{
						cnn.Dispose();
					}
					catch { }
				}
				this.thread_connections.Clear();
			}
		}
	}
}
