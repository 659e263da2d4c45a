using System;
using System.Text;
using System.Reflection;

namespace Brimelor.Shared.UnitTests
{
	/// <summary>
	/// Implements output handling functionality. <see cref="Run"/> must be implemented. 
	/// </summary>
	public abstract class AbstractUnitTestProcess
	{
		// Fields
		private readonly StringBuilder output;

		#region Class methods
		/// <summary>
		/// Initialises a new instance of the unit test class.
		/// </summary>
		public AbstractUnitTestProcess()
		{
			output = new StringBuilder();
		}

		/// <summary>
		/// Executes the unit tests, preferably writing output using <see cref="WriteLine"/> along the way. 
		/// </summary>
		public abstract void Run();

		/// <summary>
		/// Gets the output so far.
		/// </summary>
		/// <returns>The output.</returns>
		public string GetOutput()
		{
			return output.ToString();
		}

		/// <summary>
		/// Writes a line of output, including a terminating line break.
		/// </summary>
		/// <param name="format">The string to output, optionally with {0}-style formatting placeholders.</param>
		/// <param name="args">The values to insert in <c>format</c>, if it contains placeholders.</param>
		protected void WriteLine(string format, params object[] args)
		{
			output.AppendLine(String.Format(format, args));
		}

		/// <summary>
		/// Loads .NET types from an assembly with the given name using reflection.
		/// </summary>
		/// <param name="assemblyName">The assembly name to load.</param>
		/// <returns>An array of the containing types.</returns>
		protected static Type[] LoadTypesFromAssembly(string assemblyName)
		{
			Assembly assembly = Assembly.Load(assemblyName);
			Type[] types = assembly.GetTypes();
			Array.Sort(types, delegate(Type a, Type b)
			{
				return a.FullName.CompareTo(b.FullName);
			});
			return types;
		}
		#endregion
	}
}
