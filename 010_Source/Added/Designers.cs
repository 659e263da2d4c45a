using System.Web.UI.Design;

namespace Obout.Interface.Design
{
	/// <summary>
	/// Design-time view of the text-box-like Interface controls (OboutButton uses it): the control's own rendering.
	/// </summary>
	public sealed class OboutTextBoxDesigner : ControlDesigner
	{
	}

	/// <summary>
	/// Design-time view of an image button, the base of OboutImageButtonDesigner: the control's own rendering.
	/// </summary>
	public class ImageButtonDesigner : ControlDesigner
	{
	}
}
