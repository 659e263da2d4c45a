using System;
using System.Collections.Generic;

namespace Brimelor.Shared.ORM.DataAccess
{
	/// <summary>
	/// A named command read from the XML resource of a <see cref="DataCommandSource"/>.
	/// </summary>
	public class TemplateCommand
	{
		public string Name;
		public string CommandText;
		public List<TemplateParameter> Parameters;
	}

	public class TemplateParameter
	{
		public string Name;
		public Type DataType;
	}
}
