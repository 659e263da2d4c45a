/*
 * Lets the designer's collection editor add menu items of any loaded ItemBase subclass. The
 * offered types come from scanning every module of every assembly in the current AppDomain, then
 * sorting by short name and dropping same-named repeats. Adding an item also adds a CSSClasses
 * entry for its type to the edited EasyMenu. Removing one asks the menu's Components to drop
 * unused classes.
 */
using System;
using System.Collections;
using System.Reflection;
using DrameTec.EasyMenu_Pro;

namespace DrameTec.EasyMenu_Pro.Designer
{
	public class EasyMenuItemsEditor : System.ComponentModel.Design.CollectionEditor
	{
		public EasyMenuItemsEditor(Type type):base(type){}

		/// <summary>
		/// IsSubclassOf is false for ItemBase itself, so only derived types are offered.
		/// </summary>
		public static bool MyClassFilter(System.Type typeObj, Object criteriaObj)
		{
			return typeObj.IsSubclassOf((System.Type)criteriaObj);
		}

		protected override Type[] CreateNewItemTypes()
		{
			ArrayList list_ = new ArrayList();
			Assembly[] assemblies_ = AppDomain.CurrentDomain.GetAssemblies();
			foreach(Assembly assembly_ in assemblies_)
			{
				// Assemblies whose modules cannot be read are skipped without error.
				try
				{
					Module[] modules_ = assembly_.GetModules(false);
					foreach(Module module_ in modules_)
						list_.AddRange(module_.FindTypes(new TypeFilter(MyClassFilter), typeof(ItemBase)));
				}
				catch
				{}

			}
			uniqueList(list_);
			Type[] assemblyType_ = new Type[list_.Count];
			for(int i = 0; i < list_.Count; i++)
				assemblyType_[i] = (Type)list_[i];
			return assemblyType_;
		}

		public class ClassComparer : IComparer
		{
			int IComparer.Compare(Object x, Object y)
			{
				return ((Type)x).Name.CompareTo(((Type)y).Name);
			}
		}

		protected override object CreateInstance(Type itemType)
		{
			object item = base.CreateInstance(itemType);

			((EasyMenu)this.Context.Instance).CSSClassesCollection.Add(new CSSClasses(itemType));

			return item;
		}

		protected override void DestroyInstance(object instance)
		{
			((EasyMenu)this.Context.Instance).Components.removeUnusedClasses();
			base.DestroyInstance(instance);
		}

		private void uniqueList(ArrayList list)
		{
			//sorting the list
			list.Sort(new ClassComparer());

			//eliminating duplicates
			int currIdx = 1;
			while(currIdx < list.Count)
			{
				if(((Type)list[currIdx]).Name.Equals(((Type)list[currIdx - 1]).Name))
					list.RemoveAt(currIdx);
				else
					currIdx ++;
			}
		}

	}
}
