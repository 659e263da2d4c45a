/*
 * Holds eight CSS class names for a radio button container: checked and unchecked, each in normal,
 * over, focused and disabled states. Each property is stored in ViewState under its own name. When
 * a property has never been set, its getter returns a built-in default, the same one named in its
 * DefaultValue attribute. SerializeToJSON writes all eight into one object literal, using a short
 * key for each, so the class names can be handed to client script.
 */
using System.ComponentModel;
using System.Web.UI;

namespace Obout.Interface
{
	public class OboutRadioButtonCssSettings : OboutPersistentObject
	{

		#region PUBLIC PROPERTIES

		#region Container_UncheckedNormal

		/// <summary>
		/// CSS Class for the Container - Unchecked Normal State
		/// </summary>
		[
			Bindable(true),
			Category("CSS Settings"),
			DefaultValue("ob_iRCUN"),
			Description("CSS Class for the Container - Unchecked Normal State")
		]
		public string Container_UncheckedNormal
		{
			get
			{
				// A null entry means the property was never set and yields the default; a value
				// set to empty stays empty, so reading back "" is not the same as never setting
				// it.
				object containerUncheckedNormal = ViewState["Container_UncheckedNormal"];
				return (containerUncheckedNormal == null) ? "ob_iRCUN" : containerUncheckedNormal.ToString();
			}
			set
			{
				ViewState["Container_UncheckedNormal"] = value;
			}
		}

		#endregion

		#region Container_UncheckedOver

		/// <summary>
		/// CSS Class for the Container - Unchecked Over State
		/// </summary>
		[
			Bindable(true),
			Category("CSS Settings"),
			DefaultValue("ob_iRCUO"),
			Description("CSS Class for the Container - Unchecked Over State")
		]
		public string Container_UncheckedOver
		{
			get
			{
				// Same pattern as the other properties: read from ViewState, or use the default
				// when unset.
				object containerUncheckedOver = ViewState["Container_UncheckedOver"];
				return (containerUncheckedOver == null) ? "ob_iRCUO" : containerUncheckedOver.ToString();
			}
			set
			{
				ViewState["Container_UncheckedOver"] = value;
			}
		}

		#endregion

		#region Container_UncheckedFocused

		/// <summary>
		/// CSS Class for the Container - Unchecked Focused State
		/// </summary>
		[
			Bindable(true),
			Category("CSS Settings"),
			DefaultValue("ob_iRCUF"),
			Description("CSS Class for the Container - Unchecked Focused State")
		]
		public string Container_UncheckedFocused
		{
			get
			{
				// Reading never writes to ViewState, so the default is not persisted and is
				// returned anew on each read.
				object containerUncheckedFocused = ViewState["Container_UncheckedFocused"];
				return (containerUncheckedFocused == null) ? "ob_iRCUF" : containerUncheckedFocused.ToString();
			}
			set
			{
				ViewState["Container_UncheckedFocused"] = value;
			}
		}

		#endregion

		#region Container_UncheckedDisabled

		/// <summary>
		/// CSS Class for the Container - Unchecked Disabled State
		/// </summary>
		[
			Bindable(true),
			Category("CSS Settings"),
			DefaultValue("ob_iRCUD"),
			Description("CSS Class for the Container - Unchecked Disabled State")
		]
		public string Container_UncheckedDisabled
		{
			get
			{
				// The string passed to the DefaultValue attribute matches the getter's fallback;
				// changing one without the other makes the attribute report a wrong default.
				object containerUncheckedDisabled = ViewState["Container_UncheckedDisabled"];
				return (containerUncheckedDisabled == null) ? "ob_iRCUD" : containerUncheckedDisabled.ToString();
			}
			set
			{
				ViewState["Container_UncheckedDisabled"] = value;
			}
		}

		#endregion

		#region Container_CheckedNormal

		/// <summary>
		/// CSS Class for the Container - Checked Normal State
		/// </summary>
		[
			Bindable(true),
			Category("CSS Settings"),
			DefaultValue("ob_iRCCN"),
			Description("CSS Class for the Container - Checked Normal State")
		]
		public string Container_CheckedNormal
		{
			get
			{
				// The checked properties follow the same layout as the unchecked ones, with their
				// own keys and defaults.
				object containerCheckedNormal = ViewState["Container_CheckedNormal"];
				return (containerCheckedNormal == null) ? "ob_iRCCN" : containerCheckedNormal.ToString();
			}
			set
			{
				ViewState["Container_CheckedNormal"] = value;
			}
		}

		#endregion

		#region Container_CheckedOver

		/// <summary>
		/// CSS Class for the Container - Checked Over State
		/// </summary>
		[
			Bindable(true),
			Category("CSS Settings"),
			DefaultValue("ob_iRCCO"),
			Description("CSS Class for the Container - Checked Over State")
		]
		public string Container_CheckedOver
		{
			get
			{
				object containerCheckedOver = ViewState["Container_CheckedOver"];
				return (containerCheckedOver == null) ? "ob_iRCCO" : containerCheckedOver.ToString();
			}
			set
			{
				ViewState["Container_CheckedOver"] = value;
			}
		}

		#endregion

		#region Container_CheckedFocused

		/// <summary>
		/// CSS Class for the Container - Checked Focused State
		/// </summary>
		[
			Bindable(true),
			Category("CSS Settings"),
			DefaultValue("ob_iRCCF"),
			Description("CSS Class for the Container - Checked Focused State")
		]
		public string Container_CheckedFocused
		{
			get
			{
				object containerCheckedFocused = ViewState["Container_CheckedFocused"];
				return (containerCheckedFocused == null) ? "ob_iRCCF" : containerCheckedFocused.ToString();
			}
			set
			{
				ViewState["Container_CheckedFocused"] = value;
			}
		}

		#endregion

		#region Container_CheckedDisabled

		/// <summary>
		/// CSS Class for the Container - Checked Disabled State
		/// </summary>
		[
			Bindable(true),
			Category("CSS Settings"),
			DefaultValue("ob_iRCCD"),
			Description("CSS Class for the Container - Checked Disabled State")
		]
		public string Container_CheckedDisabled
		{
			get
			{
				object containerCheckedDisabled = ViewState["Container_CheckedDisabled"];
				// Any value set to null also reads back as the default, since the getter only
				// tests for null.
				return (containerCheckedDisabled == null) ? "ob_iRCCD" : containerCheckedDisabled.ToString();
			}
			set
			{
				ViewState["Container_CheckedDisabled"] = value;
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
			// All eight keys are always written, so the client gets a full set of class names even
			// when none were set. Keys and values are wrapped in single quotes and values are not
			// escaped, so the output is a JavaScript object literal rather than strict JSON. With
			// no properties set the first entry reads 'UN': 'ob_iRCUN'.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("'UN': '" + Container_UncheckedNormal + "',");
			sb.Append("'UO': '" + Container_UncheckedOver + "',");
			sb.Append("'UF': '" + Container_UncheckedFocused + "',");
			sb.Append("'UD': '" + Container_UncheckedDisabled + "',");
			sb.Append("'CN': '" + Container_CheckedNormal + "',");
			sb.Append("'CO': '" + Container_CheckedOver + "',");
			sb.Append("'CF': '" + Container_CheckedFocused + "',");
			// The last entry has no trailing comma, so the literal closes cleanly with the brace.
			sb.Append("'CD': '" + Container_CheckedDisabled + "'");
			sb.Append("}");
			return sb.ToString();
		}

		#endregion

	}

}
