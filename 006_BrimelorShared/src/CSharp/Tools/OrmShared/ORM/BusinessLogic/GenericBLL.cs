using System;

namespace Brimelor.Shared.ORM.BusinessLogic
{
	/// <summary>
	/// Generic base class for classes constructed from the ORM
	/// module.
	/// </summary>
	/// <typeparam name="T">Type of the session class used by the application.</typeparam>
	public abstract class GenericBLL<T> where T : GenericSession
	{
		/// <summary>
		/// Session object
		/// </summary>
		private readonly T session;

		/// <summary>
		/// Initializes a new instance of the <see cref="GenericBLL&lt;T&gt;"/> class.
		/// </summary>
		/// <param name="session">The session.</param>
		public GenericBLL(T session)
		{
			this.session = session;
		}

		/// <summary>
		/// Gets the session.
		/// </summary>
		/// <value>The session.</value>
		public T Session
		{
			get { return this.session; }
		}
	}
}
