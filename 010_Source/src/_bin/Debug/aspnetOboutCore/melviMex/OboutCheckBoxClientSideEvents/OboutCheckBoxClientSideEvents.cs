using System.ComponentModel;
using System.Web.UI;

namespace Obout.Interface
{
	public class OboutCheckBoxClientSideEvents : OboutPersistentObject
	{

		#region PUBLIC PROPERTIES

		#region OnCheckedChanged

		/// <summary>
		/// Client-side function to be executed when the checked state of the radio button is changed.
		/// </summary>
		[
			Bindable(true),
			Category("Client-Side Events"),
			DefaultValue(""),
			Description("Client-side function to be executed when the checked state of the radio button is changed.")
		]
		public string OnCheckedChanged
		{
			get
			{
				object onCheckedChanged = ViewState["OnCheckedChanged"];
				return (onCheckedChanged == null) ? string.Empty : onCheckedChanged.ToString();
			}
			set
			{
				ViewState["OnCheckedChanged"] = value;
			}
		}

		#endregion

		#region OnClick

		/// <summary>
		/// Client-side function to be executed when the radio button is clicked.
		/// </summary>
		[
			Bindable(true),
			Category("Client-Side Events"),
			DefaultValue(""),
			Description("Client-side function to be executed when the radio button is clicked.")
		]
		public string OnClick
		{
			get
			{
				object onClick = ViewState["OnClick"];
				return (onClick == null) ? string.Empty : onClick.ToString();
			}
			set
			{
				ViewState["OnClick"] = value;
			}
		}

		#endregion

		#region OnFocus

		/// <summary>
		/// Client-side function to be executed when the radio button is focused.
		/// </summary>
		[
			Bindable(true),
			Category("Client-Side Events"),
			DefaultValue(""),
			Description("Client-side function to be executed when the radio button is focused.")
		]
		public string OnFocus
		{
			get
			{
				object onFocus = ViewState["OnFocus"];
				return (onFocus == null) ? string.Empty : onFocus.ToString();
			}
			set
			{
				ViewState["OnFocus"] = value;
			}
		}

		#endregion

		#region OnBlur

		/// <summary>
		/// Client-side function to be executed when the radio button loses the focus.
		/// </summary>
		[
			Bindable(true),
			Category("Client-Side Events"),
			DefaultValue(""),
			Description("Client-side function to be executed when the radio button loses the focus.")
		]
		public string OnBlur
		{
			get
			{
				object onBlur = ViewState["OnBlur"];
				return (onBlur == null) ? string.Empty : onBlur.ToString();
			}
			set
			{
				ViewState["OnBlur"] = value;
			}
		}

		#endregion

		#endregion

		#region INTERNAL METHODS

		/// <summary>
		/// Method used to serialize this object as a JSON object.
		/// </summary>
		internal virtual string SerializeToJSON()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			
			bool writtenOne = false;
			
			if (!string.IsNullOrEmpty(OnCheckedChanged))
			{
				sb.Append("'OnCheckedChanged': " + OnCheckedChanged);
				writtenOne = true;
			}
			if (!string.IsNullOrEmpty(OnClick))
			{
				if (writtenOne) sb.Append(",");
				sb.Append("'OnClick': " + OnClick);
				writtenOne = true;
			}
			if (!string.IsNullOrEmpty(OnFocus))
			{
				if (writtenOne) sb.Append(",");
				sb.Append("'OnFocus': " + OnFocus);
				writtenOne = true;
			}
			if (!string.IsNullOrEmpty(OnBlur))
			{
				if (writtenOne) sb.Append(",");
				sb.Append("'OnBlur': " + OnBlur);
			}

			sb.Append("}");
			return sb.ToString();
		}

		#endregion

	}

}
