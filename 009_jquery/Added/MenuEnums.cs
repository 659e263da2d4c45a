namespace DrameTec.EasyMenu_Pro
{
	/// <summary>
	/// Where the menu is placed against the element it is attached to (or the cursor).
	/// </summary>
	public enum MenuAlign
	{
		Cursor,
		OnCursor,
		Above,
		Under,
		Left,
		Right,
		Advanced
	}

	/// <summary>
	/// How the menu lays out its items: Vertical one per row, Horizontal in one row; the other values place a menu bar in the page.
	/// </summary>
	public enum MenuPosition
	{
		Vertical,
		Horizontal,
		Absolute,
		Relative,
		BelowItem,
		ByStaticObject
	}

	/// <summary>
	/// A corner of the menu or of the element it is aligned to.
	/// </summary>
	public enum Corner
	{
		TopLeft,
		TopRight,
		BottomLeft
	}

	/// <summary>
	/// The event that shows the menu.
	/// </summary>
	public enum MenuShowEvent
	{
		Default,
		ContextMenu,
		MouseOver,
		OnMouseOverMenu,
		Always
	}

	/// <summary>
	/// The side of the items on which the icons are shown.
	/// </summary>
	public enum MenuIconsPosition
	{
		Left,
		Right
	}

	/// <summary>
	/// The way the menu opens.
	/// </summary>
	public enum ExpandStyle
	{
		Slide,
		Accelerated,
		Downright
	}
}
