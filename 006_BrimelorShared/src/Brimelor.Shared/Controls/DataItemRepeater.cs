/*
 * Renders a templated list: a header, then one container per item on the current page with
 * separators between them (or the empty template when there are no items), then a footer.
 * DataSource is kept in ViewState and flattened into an object array that is cached until
 * DataSource is assigned again. The paging properties work out the current page's index range from
 * that array, PageSize and PageIndex. DataBind rebuilds every child control from scratch, and
 * LoadViewState calls it so the children are recreated from the restored DataSource on postback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;

namespace Brimelor.Shared.Controls
{
	/// <summary>
	/// Handles dynamic repeating of items using a template. The default template 
	/// controls are loaded via container controls that implement IDataItemContainer. 
	/// </summary>
	[ParseChildren(true), PersistChildren(false)]
	public class DataItemRepeater : Control, INamingContainer
	{
		#region Fields and Constants
		/// <summary>
		/// Flattened copy of DataSource, reset to null by the DataSource setter so DataItems
		/// rebuilds it on next access.
		/// </summary>
		private object[] _dataItemsCache;
		#endregion

		#region Properties
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TemplateContainer(typeof(DataItemContainer))]
		public ITemplate HeaderTemplate
		{
			get { return _headerTemplate; }
			set { _headerTemplate = value; }
		}
		private ITemplate _headerTemplate;

		[TemplateContainer(typeof(DataItemContainer)), PersistenceMode(PersistenceMode.InnerProperty)]
		public ITemplate ItemTemplate
		{
			get { return _itemTemplate; }
			set { _itemTemplate = value; }
		}
		private ITemplate _itemTemplate;

		[TemplateContainer(typeof(DataItemContainer)), PersistenceMode(PersistenceMode.InnerProperty)]
		public ITemplate EmptyTemplate
		{
			get { return _emptyTemplate; }
			set { _emptyTemplate = value; }
		}
		private ITemplate _emptyTemplate;

		[TemplateContainer(typeof(DataItemContainer)), PersistenceMode(PersistenceMode.InnerProperty)]
		public ITemplate SeparatorTemplate
		{
			get { return _separatorTemplate; }
			set { _separatorTemplate = value; }
		}
		private ITemplate _separatorTemplate;

        [TemplateContainer(typeof(DataItemContainer)), PersistenceMode(PersistenceMode.InnerProperty)]
        public ITemplate FooterTemplate
        {
            get { return _footerTemplate; }
            set { _footerTemplate = value; }
        }
        private ITemplate _footerTemplate;

		[System.ComponentModel.Bindable(true)]
		public object DataSource
		{
			get { return ViewState["DataSource"]; }
			set { ViewState["DataSource"] = value; _dataItemsCache = null; }
		}

		public object[] DataItems
		{
			get
			{
				if (_dataItemsCache == null)
				{
					// If ToArray returns null, the cache stays null and the conversion runs again
					// on every access.
					_dataItemsCache = ToArray(DataSource);
				}
				return _dataItemsCache;
			}
		}

		public int DataCount 
		{
			get { return (DataItems == null) ? 0 : DataItems.Length; }
		}

		public int? PageSize
		{
			get { return (int?)ViewState["PageSize"]; }
			set { ViewState["PageSize"] = value; }
		}

		public int PageIndex
		{
			get
			{
				// The stored index is clamped to the valid page range. For example, with 25 items,
				// PageSize 10 and a stored 7, PageCount is 3 and 2 is returned. With no items
				// PageCount is 0, so this returns -1.
				int result = (int?)ViewState["PageIndex"] ?? 0;
				if (result >= PageCount)
				{
					return PageCount - 1;
				}
				return (result >= 0) ? result : 0;
			}
			set { ViewState["PageIndex"] = value; }
		}

		public int PageCount
		{
			get 
			{
				if (PageSize.HasValue && PageSize.Value > 0)
				{
					// Decimal division rounded up, so 25 items at size 10 gives 3. A missing or
					// non-positive PageSize treats all items as a single page.
					return (int)Math.Ceiling((decimal)DataCount / (decimal)PageSize.Value);
				}
				else
				{
					return (DataCount > 0 ? 1 : 0);
				}
			}
		}

		public int PageDataIndexFirst
		{
			get
			{
				if (PageSize.HasValue)
				{
					// Page 2 at size 10 starts at 20. A negative product, such as PageIndex -1 on
					// empty data, falls back to 0.
					int result = PageIndex * PageSize.Value;
					if (result >= 0)
					{
						return result;
					}
				}
				return 0;
			}
		}

		public int PageDataIndexLast
		{
			get
			{
				int itemsCount = DataCount;
				if (PageSize.HasValue)
				{
					// Capped at the last item. Page 2 of 25 at size 10 gives 29, capped to 24, so
					// PageDataCount is 5.
					int result = PageDataIndexFirst + PageSize.Value - 1;
					if (result < itemsCount) return result;
				}
				return itemsCount - 1;
			}
		}

		public int PageDataCount
		{
			get { return PageDataIndexLast - PageDataIndexFirst + 1; }
		}
		#endregion

		#region Methods
		protected override void LoadViewState(object savedState)
		{
			base.LoadViewState(savedState);
			DataBind();
		}

		public override void DataBind()
		{
			// Clearing first makes repeated DataBind calls replace the children instead of
			// appending to them.
			Controls.Clear();

			if (HeaderTemplate != null)
			{
				// Header, footer and empty containers carry a null item and -1 for both indexes.
				DataItemContainer c = new DataItemContainer(null, -1, -1);
				HeaderTemplate.InstantiateIn(c);
				Controls.Add(c);
				c.DataBind();
			}

			Object[] items = DataItems;
			// With items present but no ItemTemplate, nothing renders between header and footer,
			// and EmptyTemplate is not used.
			if (items != null && items.Length > 0)
			{
				if (ItemTemplate != null)
				{
					int itemsCount = PageDataIndexLast;
					// i is the absolute index into DataItems and j the position within the page.
					// Separators go only before the second and later items and receive j - 1, the
					// position of the preceding item.
					for (int i = PageDataIndexFirst, j = 0; i <= itemsCount; i++, j++)
					{
						if ((j > 0) && (SeparatorTemplate != null))
						{
							DataItemContainer c = new DataItemContainer(null, -1, j - 1);
							SeparatorTemplate.InstantiateIn(c);
							Controls.Add(c);
							c.DataBind();
						}
						DataItemContainer container = new DataItemContainer(items[i], i, j);
						ItemTemplate.InstantiateIn(container);
						Controls.Add(container);
						container.DataBind();
					}
				}
			}
			else if (EmptyTemplate != null)
			{
				DataItemContainer c = new DataItemContainer(null, -1, -1);
				EmptyTemplate.InstantiateIn(c);
				Controls.Add(c);
				c.DataBind();
			}

			if (FooterTemplate != null)
			{
				DataItemContainer c = new DataItemContainer(null, -1, -1);
				FooterTemplate.InstantiateIn(c);
				Controls.Add(c);
				c.DataBind();
			}
		}

		private static Object[] ToArray(object value)
		{
			IEnumerable enumerable;
			// An IListSource is unwrapped through GetList and any other IEnumerable is copied item
			// by item. Anything else, including null, returns null, which DataCount reports as 0.
			if (value is System.ComponentModel.IListSource)
			{
				enumerable = (value as System.ComponentModel.IListSource).GetList();
			}
			else if (value is IEnumerable)
			{
				enumerable = value as IEnumerable;
			}
			else
			{
				return null;
			}

			List<object> result = new List<object>();
			foreach (object item in enumerable)
			{
				result.Add(item);
			}
			return result.ToArray();
		}
		#endregion
	}
}
