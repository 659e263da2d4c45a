using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data;
using System.Data.SqlClient;
using Brimelor.Shared.ORM.BusinessLogic;
using Brimelor.Shared.ORM.DataAccess;

namespace Brimelor.Shared.UnitTests
{
	public class ValidateDataCommandSources : AbstractUnitTestProcess
	{
		public GenericSession Session;
		public readonly List<string> AssemblyNames = new List<string>();

		public override void Run()
		{
			if (Session == null) throw new FailException("No session available.");

			// Inspect the assemblies for .DAL types ...
			foreach (string assemblyName in AssemblyNames)
			{
				foreach (Type type in LoadTypesFromAssembly(assemblyName))
				{
					if (type.Name.EndsWith("DAL") && type.IsSubclassOf(typeof(DataCommandSource)))
					{
						// And .BLL types ...
						foreach (ConstructorInfo typeCtor in type.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
						{
							ParameterInfo[] typeCtorParams = typeCtor.GetParameters();
							if (typeCtorParams.Length == 1)
							{
								// Whose .DAL constructor takes .BLL as a parameter.
								Type bllType = typeCtorParams[0].ParameterType;
								if (bllType.Name.EndsWith("BLL"))
								{
									foreach (ConstructorInfo bllCtor in bllType.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
									{
										ParameterInfo[] bllCtorParams = bllCtor.GetParameters();
										if (bllCtorParams.Length == 1 && typeof(GenericSession).IsAssignableFrom(bllCtorParams[0].ParameterType))
										{
											// A valid setup! Then go out and fetch some data.
											object bll = bllCtor.Invoke(new object[] { Session });
											object dal = typeCtor.Invoke(new object[] { bll });

											process_command_source((DataCommandSource)dal);
										}
									}
								}
							}
						}
					}
				}
			}
		}

		private void process_command_source(DataCommandSource source)
		{
			string sourceName = source.GetType().Name;

			try
			{
				foreach (TemplateCommand template in source.GetTemplateCommands())
				{
					DataConnection connection = source.Connection;
					WriteLine("{0} / {1}", sourceName, template.Name);

					using (DataTransaction transaction = connection.CreateTransaction())
					{
						DataCommand command = new DataCommand(connection, template);
						command.TimeoutSeconds = 1; // Bonk if we were about to hang.
						try
						{
							if (template.Parameters != null)
							{
								foreach (TemplateParameter param in template.Parameters)
								{
									// Provide a tame dummy value for any value-type parameters,
									// a.k.a. everything except nullable- or reference-typed parameters.

									if (param.DataType != null && param.DataType.IsValueType)
									{
										command.AddParameter(param.Name, Activator.CreateInstance(param.DataType));
									}
									else
									{
										command.AddParameter(param.Name, null);
									}
								}
							}

							command.ExecuteUpdate();
						}
						catch (SqlException ex)
						{
							string msg = sourceName + "/" + template.Name + ": " + (ex.Message ?? ex.ToString()) + " (#" + ex.Number + ")";
							switch (ex.Number)
							{
								case -2:	// A timeout is expected. Suppress any errors not related to the script itself.
								case 50000:	// Raiserror to indicate SP and function preconditions haven't been thoroughly met.
								case 257:	// Conversion failed; try using explicitly defined data types.
								case 515:	// Imprecise implicit argument passing; explicitly insert e.g. (null), 0 or '' instead.
									break;
								default:	// Unexpected error. Stop parsing and rework the SP.
									WriteLine(msg);
									WriteLine(command.DebugCommand);
									throw new FailException(msg);
							}
						}
					}
				}
			}
			catch (DataException ex)
			{
				if (ex.Message == null || !ex.Message.Contains("embedded resource not found")) throw new FailException(sourceName + ": " + ex.Message ?? ex.ToString());
			}
		}
	}
}
