/*
 * Scopes a database transaction on a per-thread connection. The outermost DataTransaction begins a
 * real transaction, and nested ones mark GUID-named savepoints. Setting Commit before Dispose
 * decides between committing and rolling back.
 */
namespace Brimelor.Shared.ORM.DataAccess
{
	using System;

	public class DataTransaction : IDisposable
	{
		private readonly DataConnection.ThreadConnection connection;
		private readonly string savePointName;
		/// <summary>
		/// Defaults to false, so disposing without setting it rolls back.
		/// </summary>
		public bool Commit = false;

		internal DataTransaction(DataConnection.ThreadConnection connection)
		{
			this.connection = connection;

			if (connection.transaction != null) {
				this.savePointName = Guid.NewGuid().ToString();
				connection.transaction.Save(this.savePointName);
			} else {
				this.savePointName = null;
				connection.transaction = connection.get_connection().BeginTransaction();
			}
		}

		public void Dispose()
		{
			if (this.connection.transaction != null) {
				if (this.savePointName == null) {
					try {
						if (this.Commit) {
							this.connection.transaction.Commit();
							this.connection.transaction.Dispose();
						} else {
							this.connection.transaction.Rollback();
							this.connection.transaction.Dispose();
						}
					} finally {
						// Cleared even if commit or rollback throws, so the next DataTransaction
						// on this connection begins a new transaction.
						this.connection.transaction = null;
					}
				} else {
					// A committed nested scope only adds a savepoint; its work is kept or lost
					// along with the outer transaction.
					if (this.Commit) {
						this.connection.transaction.Save(Guid.NewGuid().ToString());
					} else {
						this.connection.transaction.Rollback(this.savePointName);
					}
				}
			}
		}
	}
}
