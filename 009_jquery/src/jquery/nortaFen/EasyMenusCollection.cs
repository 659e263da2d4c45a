using System;
using System.Collections;
using System.Web.UI;
using System.ComponentModel;

namespace DrameTec.EasyMenu_Pro
{
	[Serializable(), ToolboxItem(false)]	
	public class EasyMenusCollection : CollectionBase, INamingContainer
	{
	    public EasyMenu this[int index]
		{
			get	{ return (EasyMenu)this.List[index]; }
			set	{ this.List[index] = value; }
		}

		/// <summary>
		/// adds a EasyMenu component to list
		/// </summary>
		/// <param name="easyMenu">EasyMenu instance</param>
		/// <returns>the index the EasyMenu got inserted in</returns>
		public int Add(EasyMenu easyMenu)
		{
			return InnerList.Add(easyMenu);
		}

		/// <summary>
		/// Inserts a EasyMenu component at a given index
		/// </summary>
		/// <param name="easyMenu">EasyMenu instance</param>
		/// <param name="index">the index to insert EasyMenu at</param>
		/// <returns>the index the EasyMenu got inserted in</returns>
		public int AddAt(EasyMenu easyMenu, int index)
		{
			ArrayList tempList = (ArrayList)InnerList.Clone();
			InnerList.Clear();
			InnerList.AddRange(tempList.GetRange(0, index));
			int temp = InnerList.Add(easyMenu);
			InnerList.AddRange(tempList.GetRange(index, tempList.Count - index));
			return temp;
		}

		/// <summary>
		/// Removes a EasyMenu component at a given index
		/// </summary>
		/// <param name="index">the index of EasyMenu to remove at</param>
		public void Remove(int index)
		{
			this.InnerList.RemoveAt(index);
		}

		/// <summary>
		/// Removes a specified easyMenu
		/// </summary>
		/// <param name="easyMenu">EasyMenu instance</param>
		public void Remove(EasyMenu easyMenu)
		{
			this.InnerList.Remove(easyMenu);
		}
		
		/// <summary>
		/// Gets the index of a EasyMenu object in the collection
		/// </summary>
		/// <param name="easyMenu">EasyMenu instance</param>
		/// <returns>the index of the easyMenu</returns>	
		public int getIndexOf(EasyMenu easyMenu)
		{
			for (int i=0; i<this.Count; ++i)
			{
				if((object)this[i] == (object)easyMenu)
				{
					return i;
				}
			}	
			return -1;
		}
	}
}
