using System;

namespace DrameTec.EasyMenu_Pro
{
	/// <summary>
	/// The errors EasyMenu raises.
	/// </summary>
	internal class EasyMenuExceptions
	{
		/// <summary>
		/// The placeholder named by SubMenuPlaceHolderID is not in the page.
		/// </summary>
		public static Exception MenuContainerNotFoundError(string containerId)
		{
			return new Exception("obout EasyMenu: the control '" + containerId + "' set in SubMenuPlaceHolderID was not found in the page.");
		}
	}
}
