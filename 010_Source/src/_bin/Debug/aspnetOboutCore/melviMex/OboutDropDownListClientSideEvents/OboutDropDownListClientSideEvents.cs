/*
 * Holds the client-side handler for selection changes as a string in ViewState, with an empty
 * default. RenderClientScript in OboutDropDownList inserts a non-empty value unquoted as the
 * client constructor's handler argument.
 */
using System.ComponentModel;
using System.Web.UI;

namespace Obout.Interface
{
		public class OboutDropDownListClientSideEvents : OboutPersistentObject
		{

			#region PUBLIC PROPERTIES

			#region OnSelectedIndexChanged

			/// <summary>
			/// Client-side function to be executed after the selected index is changed.
			/// </summary>
			[
			Bindable(true),
			Category("Client-Side Events"),
			DefaultValue(""),
			Description("Client-side function to be executed after the selected index is changed.")
			]
			public string OnSelectedIndexChanged
			{
				get
				{
					// Empty string when never set, which RenderClientScript turns into null.
					object onSelectedIndexChanged = ViewState["OnSelectedIndexChanged"];
					return (onSelectedIndexChanged == null) ? string.Empty : onSelectedIndexChanged.ToString();
				}
				set
				{
					ViewState["OnSelectedIndexChanged"] = value;
				}
			}

			#endregion

			#endregion
		}
	
}
