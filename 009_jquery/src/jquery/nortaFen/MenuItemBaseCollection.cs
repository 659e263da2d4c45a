using System;
using System.Collections;
using System.ComponentModel;

namespace DrameTec.EasyMenu_Pro
{
	[Serializable(), ToolboxItem(false)]	
	public class MenuItemBaseCollection: CollectionBase
	{	
		CSSClassesCollection _classes;
        
		public MenuItemBaseCollection(CSSClassesCollection classes)
		{
			this._classes = classes;
		}

		public ItemBase this[int index]
		{
			get	{ return (ItemBase)this.List[index]; }
			set	{ this.List[index] = value; }
		}

		public bool Contains(ItemBase menuComponent)
		{
			if(menuComponent.GetType().Name.Equals("MenuItem"))
				return InnerList.Contains((MenuItem)(object)menuComponent);
			else if(menuComponent.GetType().Name.Equals("MenuSeparator"))
				return InnerList.Contains((MenuSeparator)menuComponent);
			return false;
		}

		public int Add(ItemBase menuComponent)
		{
		    if (!InnerList.Contains(menuComponent))
		    {
		        // adding the css class inside the collection
                // when adding an item to the collection
		        _classes.Add(new CSSClasses(menuComponent.GetType()));
			    return InnerList.Add(menuComponent);
		    }
		    return -1;
		}

		/// <summary>
		/// Adds a MenuItem, MenuItemsFolder or Separator to a determined index
		/// </summary>
		/// <param name="menuComponent">MenuItem, MenuItemsFolder or Separator Object</param>
		/// <param name="index">The index where the item will be added</param>
		/// <returns>The index at which the item has been added</returns>
		public int AddAt(ItemBase menuComponent, int index)
		{
            if (!InnerList.Contains(menuComponent))
            {
                // adding the css class inside the collection
                // when adding an item to the collection
                _classes.Add(new CSSClasses(menuComponent.GetType()));
                ArrayList tempList = (ArrayList)InnerList.Clone();
				InnerList.Clear();
				InnerList.AddRange(tempList.GetRange(0, index));
				int temp = InnerList.Add(menuComponent);
				InnerList.AddRange(tempList.GetRange(index, tempList.Count-index));
				return temp;
			}
			return -1;
		}

		/// <summary>
		/// Removes the menu component at the specified index
		/// </summary>
		/// <param name="index">the index of the menucomponent that needs to be removed</param>
		/// <remarks>
		/// the css class is removed from the menu component collection
		/// if there is no longer any menu item having that css class
		/// </remarks>
		public void Remove(int index)
		{
			InnerList.RemoveAt(index);
			removeUnusedClasses();
		}

		/// <summary>
		/// Removes the specified menu component
		/// </summary>
		/// <param name="menuComponent">The menu component that will be removed</param>
		/// <remarks>
		/// the css class is removed from the menu component collection
		/// if there is no longer any menu item having that css class
		/// </remarks>
		public void Remove(ItemBase menuComponent)
		{
			InnerList.Remove(menuComponent);
			removeUnusedClasses();
		}

		/// <summary>
		/// utillity method
		/// iterates through the _classes collection and removes unused menu item component css classes
		/// </summary>
		public void removeUnusedClasses()
		{
			for(int j=0; j < _classes.Count; )
			{
				bool stillInUse = false;
				for(int i = 0; i < Count; i++)
				{
					if(_classes[j].ObjectType == this[i].GetType().FullName)
					{
						stillInUse = true;
					}
				}

				// only when the item is not in use do we go
				// and remove it so that we do not end up with a 
				// root css class without any any root menu items
				if(!stillInUse)
				{
					_classes.RemoveAt(j);
				}
				// we only incremend the index when we do not 
				// remove the item from the collection
				// because we want to check all the items in 
				// the _classes collection not just half
				else j++;
			}
		}
        
        /// <summary>
        /// returns the index of the first menu component of the specified type
        /// entered as a string
        /// </summary>
        /// <param name="type">the menu item type as a string (e.g DrameTec.EasyMenu_Pro.MenuItem)</param>
        /// <returns>the index of the menu item</returns>
        public int firstIndexOfType(string type)
        {
            for (int i = 0; i < List.Count; i++)
            {
                if (List[i].GetType().FullName == type)
                {
                    return i;
                }
            }
            return -1;
        }
	}
}
