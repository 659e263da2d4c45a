using System;

namespace DrameTec.EasyMenu_Pro
{
	public class MenuItemData
	{	
		/// <summary>
		/// The field of the DataSource that binds with the InnerText property.
		/// </summary>
		string _dataText = string.Empty;
		/// <summary>
		/// The field of the DataSource that binds with the URL property.
		/// </summary>
		string _dataUrl = string.Empty;
		/// <summary>
		/// The field of the DataSource that binds with the URL Target property.
		/// </summary>
		string _dataUrlTarget = string.Empty;
		/// <summary>
		/// The field of the DataSource that binds with the parent's ID property.
		/// </summary>
		string _dataParent = string.Empty;
		/// <summary>
		/// The field of the DataSource that binds to the ID property.
		/// </summary>
		string _dataIdField = string.Empty;


		/// <summary>
		/// Default constructor for the MenuItem Data class.
		/// </summary>
		public MenuItemData()
		{}
		
		public string DataTextField
		{
			get { return _dataText; }
			set { _dataText = value; }
		}
		public string DataUrlField
		{
			get { return _dataUrl; }
			set { _dataUrl = value; }
		}
		public string DataUrlTargetField
		{
			get { return _dataUrlTarget; }
			set { _dataUrlTarget = value; }
		}
		public string DataParentIdField
		{
			get { return _dataParent; }
			set { _dataParent = value; }
		}
		public string DataIdField
		{
			get { return _dataIdField; }
			set { _dataIdField = value; }
		}

		/// <summary>
		/// Constructor that sets all the fields.
		/// </summary>
		/// <param name="id">The field in the data source that will populate the DataIdField property.</param>
		/// <param name="innerText">The field in the data source that will populate the DataTextField property.</param>
		/// <param name="url">The field in the data source that will populate the DataUrlField property.</param>
		/// <param name="parentId">The field in the data source that will populate the DataParentIdField property.</param>
		/// <param name="urlTarget">The field in the data source that will populate the DataUrlTargetField property.</param>
		public MenuItemData(string id, string innerText, string url, string parentId, string urlTarget):this()
		{
			this.DataIdField = id;
			this.DataTextField = innerText;
			this.DataUrlField = url;
			this.DataParentIdField = parentId;
			this.DataUrlTargetField = urlTarget;
		}

		#region Built-In Databinding Functionality

		/// <summary>
		/// Builds one submenu for each parent id found in the data items.
		/// This function is specific to EasyMenu Pro for ASP.NET
		/// </summary>
		/// <param name="menuItemList">the data items; they are removed from the list as they are used</param>
		/// <param name="subMenuProperty">the properties applied to every submenu</param>
		/// <returns>the collection of created submenus</returns>
		public EasyMenusCollection CreatSubMenuFromDB(MenuItemCollectionData menuItemList, MenuDataItemProperties subMenuProperty)
		{
			MenuItemCollectionData dataList = menuItemList;
			int j = 0;
			EasyMenusCollection easyMenuList = new EasyMenusCollection();

			while (menuItemList.Count > 0)
			{
				MenuItemData rootItem = dataList[0];
				string parId = rootItem.DataParentIdField;

				EasyMenu subMenu = new EasyMenu();

				subMenu.ID = "ob_em_" + parId;
				subMenu.ShowEvent = subMenuProperty.ShowEvent;
				subMenu.AttachTo = "ob_emItem_" + parId;
				subMenu.StyleFolder = subMenuProperty.StyleFolder;
				subMenu.Width = subMenuProperty.Width;
				subMenu.Align = subMenuProperty.Align;
				subMenu.ZIndex = subMenuProperty.ZIndex;
				subMenu.OffsetHorizontal = subMenuProperty.OffsetHorizontal;
				subMenu.OffsetVertical = subMenuProperty.OffsetVertical;

				subMenu.UseIcons = subMenuProperty.UseIcons;
				subMenu.IconsPosition = subMenuProperty.IconsPosition;
				subMenu.Position = subMenuProperty.Position;

				subMenu.DropdownIncrement = subMenuProperty.DropdownIncrement;
				subMenu.DropInterval = subMenuProperty.DropInterval;

				subMenu.KeepOpen = subMenuProperty.KeepOpen;

				subMenu.RepeatColumns = subMenuProperty.RepeatColumns;
				
				subMenu.AddMenuItem("ob_emItem_" + rootItem.DataIdField, rootItem.DataTextField, String.Empty, rootItem.DataUrlField, rootItem.DataUrlTargetField, string.Empty);
				menuItemList.Remove(dataList[0]);
                
				j = 0;
				while (j < menuItemList.Count)
				{
					if (parId == dataList[j].DataParentIdField)
					{
						subMenu.AddMenuItem("ob_emItem_" + menuItemList[j].DataIdField, menuItemList[j].DataTextField,  String.Empty, menuItemList[j].DataUrlField, menuItemList[j].DataUrlTargetField, string.Empty);
						menuItemList.Remove(dataList[j]);
						j--;
					}
					j++;
				}
				easyMenuList.Add(subMenu);
			}
			return easyMenuList;
		}

		#endregion
	}
}
