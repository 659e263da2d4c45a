using System;

namespace SupplyTrack.Objects
{
	/// <summary>
	/// Summary description for PartObjectType.
	/// </summary>
	public static class PartObjectTypeParser
	{
		/// <summary>
		/// Obtiene el código de un tipo de parte.
		/// </summary>
		/// <param name="type">Tipo de parte.</param>
		/// <returns>Código del tipo de parte.</returns>
        public static string GetCode(this PartObjectType type)
		{
			return type != PartObjectType.Unknown ? ((char)(int)type).ToString() : string.Empty;
		}

		/// <summary>
		/// Obtiene el tipo de parte a partir de su código.
		/// </summary>
		/// <param name="code">Código del tipo de parte.</param>
		/// <returns>Tipo de parte.</returns>
        public static PartObjectType GetValue(string code)
		{
			if (code != null && code.Length > 0)
			{
				char c = code.ToUpper()[0];
				foreach (PartObjectType type in Enum.GetValues(typeof(PartObjectType)))
				{
					if (c == (ushort)type)
						return type;
				}
			}
			return PartObjectType.Unknown;
		}
	}
}
