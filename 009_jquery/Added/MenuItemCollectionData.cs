using System;
using System.Collections;
using System.Web.UI;

namespace DrameTec.EasyMenu_Pro
{
	/// <summary>
	/// The data items of the submenus of a data-bound EasyMenu, kept in view state between round trips.
	/// </summary>
	[Serializable()]
	public class MenuItemCollectionData : CollectionBase, IStateManager
	{
		bool tracking;

		public MenuItemData this[int index]
		{
			get { return (MenuItemData)List[index]; }
		}

		public int Add(MenuItemData item)
		{
			return List.Add(item);
		}

		public void Remove(MenuItemData item)
		{
			List.Remove(item);
		}

		public bool IsTrackingViewState
		{
			get { return tracking; }
		}

		public void TrackViewState()
		{
			tracking = true;
		}

		/// <summary>
		/// Saves the items as id, text, url, parent id and target, five strings each.
		/// </summary>
		public object SaveViewState()
		{
			string[] state = new string[Count * 5];
			for (int i = 0; i < Count; i++)
			{
				state[i * 5] = this[i].DataIdField;
				state[i * 5 + 1] = this[i].DataTextField;
				state[i * 5 + 2] = this[i].DataUrlField;
				state[i * 5 + 3] = this[i].DataParentIdField;
				state[i * 5 + 4] = this[i].DataUrlTargetField;
			}
			return state;
		}

		public void LoadViewState(object savedState)
		{
			string[] state = savedState as string[];
			if (state == null)
				return;
			Clear();
			for (int i = 0; i + 4 < state.Length; i += 5)
				Add(new MenuItemData(state[i], state[i + 1], state[i + 2], state[i + 3], state[i + 4]));
		}
	}
}
