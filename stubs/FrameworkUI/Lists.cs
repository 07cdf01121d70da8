// Stands in for the maker's lists and cells (Stingray.UI.Widget): a list behaviour watches the model's ItemList and
// fills a list element with one cell per item (made by the adapter's cell controllers, bound to the item); a
// collection element asks its delegate for one view per position. Cells are ordinary elements: clicking a cell runs
// its model's PrimaryAction. The arrow beside a menu's selected cell (IArrowSelector) is the platform's to draw.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Stingray.UI.Behavior;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget.Style.Interface;
using Stingray.UI.Utils;

namespace Stingray.UI.Widget
{
	public enum SnappingMode
	{
		None = 0,
		LEADING = 1, SnapAlways = 1,
	}

	public enum ScrollDecelerationRate
	{
		NORMAL = 0,
		SLOW = 1,
	}

	/// <summary>An item a list model holds.</summary>
	public interface IListItemData
	{
	}

	public interface ICellModel : IListItemData, IDisposable
	{
		string Id { get; }
		int ItemType { get; }
	}

	/// <summary>A row of a list: a text/value pair with actions.</summary>
	public class CellModel : NotifyProperty, ICellModel
	{
		private string propertyName;
		private string propertyValue;
		private bool isEnabled = true;

		public virtual string Id { get; set; }
		public int ItemType { get; set; }
		public Action<object> PrimaryAction { get; set; }
		public Action<object> SecondaryAction { get; set; }

		public string PropertyName
		{
			get => propertyName;
			set => SetProperty(ref propertyName, value);
		}

		public string PropertyValue
		{
			get => propertyValue;
			set => SetProperty(ref propertyValue, value);
		}

		public bool IsEnabled
		{
			get => isEnabled;
			set => SetProperty(ref isEnabled, value);
		}

		protected void OnPropertyChanged(string propertyName) => NotifyPropertyChanged(propertyName);
	}

	/// <summary>The element of a cell.</summary>
	public interface ICellNativeView : IUIElementContainer
	{
		void SetEnabled(bool enabled);
	}

	public class CellNativeView : ConstraintContainer, ICellNativeView
	{
		public void SetEnabled(bool enabled)
		{
			Enabled = enabled;
			Opacity = enabled ? 1f : 0.5f;
		}
	}

	public interface ICellViewHolder
	{
		ICellNativeView View { get; }
		void SetAccessibilityLabel(string label);
	}

	/// <summary>A cell view holder: its components go in CellView, made on first use of View.</summary>
	public abstract class CrossCellViewHolder : ICellViewHolder, IDisposable
	{
		private CellNativeView cellView;
		private bool created;

		protected ConstraintContainer CellView => cellView ??= new CellNativeView { WidthMode = SizeMode.MatchParent, DebugName = GetType().Name };

		public ICellNativeView View
		{
			get
			{
				if (!created)
				{
					created = true;
					_ = CellView;
					CreateCellComponents();
				}
				return cellView;
			}
		}

		protected abstract void CreateCellComponents();

		public void SetAccessibilityLabel(string label)
		{
			View.AccessibilityLabel = label;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
				cellView?.Dispose();
		}
	}

	public interface ICellController : IDisposable
	{
		ICellNativeView CellView { get; }

		/// <summary>Creates the cell's view (once) and binds it to the item.</summary>
		void Bind(object item);
	}

	/// <summary>Drives one cell: creates its view, then binds it to the item it shows.</summary>
	public abstract class StingrayCellController : ICellController
	{
		private bool created;

		public abstract ICellNativeView CellView { get; }
		protected abstract ICellViewHolder CellViewHolder { get; }
		protected Binding Binding { get; private set; }
		public object Item { get; private set; }

		/// <summary>The item the cell shows.</summary>
		protected object CellModel => Item;

		public void Bind(object item)
		{
			if (!created)
			{
				created = true;
				_ = CellViewHolder?.View;
				OnCellCreated();
				Binding = new Binding();
				DoBinding(Binding);
			}
			Item = item;
			SetBindingSource(item as INotifyPropertyChanged);
			if (item is not INotifyPropertyChanged)
				Binding.BindingSource = item;
		}

		protected virtual void OnCellCreated()
		{
		}

		protected virtual void DoBinding(Binding bindingView)
		{
		}

		protected virtual void SetBindingSource(INotifyPropertyChanged source)
		{
			Binding.BindingSource = source;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				Binding?.Dispose();
				(CellViewHolder as IDisposable)?.Dispose();
			}
		}
	}

	/// <summary>A cell that shows when it is the selected one.</summary>
	public interface IHighlightableCell
	{
		void OnCellSelection();
		void OnCellDeselection();
	}

	public interface IListAdapter
	{
		ITextElement EmptyElement { get; set; }
		bool HighlightSelection { get; set; }
		int InitialHighlightPosition { get; set; }
		ICellController CreateCell(ICellModel item);
		float GetCellHeight(ICellModel item);
	}

	public class ListAdapter : IListAdapter
	{
		private readonly Func<ICellModel, ICellController> createCell;
		private readonly Func<ICellModel, float> cellHeight;

		public ListAdapter(Func<ICellModel, ICellController> createCell, Func<ICellModel, float> cellHeight)
		{
			this.createCell = createCell;
			this.cellHeight = cellHeight;
		}

		public ITextElement EmptyElement { get; set; }
		public bool HighlightSelection { get; set; }
		public int InitialHighlightPosition { get; set; } = -1;

		public ICellController CreateCell(ICellModel item) => createCell(item);

		public float GetCellHeight(ICellModel item) => cellHeight?.Invoke(item) ?? 0;
	}

	public interface IListElement : IUIElementContainer
	{
		Color SeparatorColor { get; set; }
		bool AddSeparator { get; set; }
		bool BounceVertical { get; set; }
		IListAdapter Adapter { get; }
		IReadOnlyList<ICellController> Cells { get; }
		void SetSeparatorInset(int left, int right = 0);
		void SetAdapter(IListAdapter adapter);

		/// <summary>Replaces the rows by one cell per item.</summary>
		void SetItems(IEnumerable<ICellModel> items);

		/// <summary>Called when the list is scrolled to its last row.</summary>
		Action OnScrolledToEnd { get; set; }

		/// <summary>Scrolls to the last row, as a user would to see more.</summary>
		void ScrollToEnd();
	}

	/// <summary>A vertical list of cells.</summary>
	public class ListElement : UIElementContainer, IListElement
	{
		private readonly List<ICellController> cells = new List<ICellController>();

		public Color SeparatorColor { get; set; }
		public bool AddSeparator { get; set; }
		public bool BounceVertical { get; set; }
		public int SeparatorInsetLeft { get; private set; }
		public int SeparatorInsetRight { get; private set; }
		public IListAdapter Adapter { get; private set; }
		public IReadOnlyList<ICellController> Cells => cells;
		public Action OnScrolledToEnd { get; set; }

		public void ScrollToEnd() => OnScrolledToEnd?.Invoke();

		public void SetSeparatorInset(int left, int right = 0)
		{
			SeparatorInsetLeft = left;
			SeparatorInsetRight = right;
		}

		public void SetAdapter(IListAdapter adapter)
		{
			Adapter = adapter;
		}

		/// <summary>The highlighted row (-1: none); only when the adapter highlights the selection.</summary>
		public int SelectedPosition { get; private set; } = -1;

		private void Select(int position)
		{
			if (Adapter == null || !Adapter.HighlightSelection || position == SelectedPosition)
				return;
			if (SelectedPosition >= 0 && SelectedPosition < cells.Count)
				(cells[SelectedPosition] as IHighlightableCell)?.OnCellDeselection();
			SelectedPosition = position;
			if (position >= 0 && position < cells.Count)
				(cells[position] as IHighlightableCell)?.OnCellSelection();
		}

		public void SetItems(IEnumerable<ICellModel> items)
		{
			foreach (var cell in cells)
			{
				RemoveChild(cell.CellView);
				cell.Dispose();
			}
			cells.Clear();
			var list = items?.ToList() ?? new List<ICellModel>();
			foreach (var item in list)
			{
				var cell = Adapter?.CreateCell(item);
				if (cell == null)
					continue;
				cell.Bind(item);
				var view = cell.CellView;
				if (Adapter != null)
				{
					float height = Adapter.GetCellHeight(item);
					if (height > 0)
						view.Height = (int)height;
				}
				int position = cells.Count;
				if (item is CellModel cellModel && cellModel.PrimaryAction != null && !view.IsClickable)
					view.SetClickAction(() =>
					{
						Select(position);
						cellModel.PrimaryAction(cellModel);
					});
				cells.Add(cell);
				AddChild(view);
			}
			int previous = SelectedPosition;
			SelectedPosition = -1;
			Select(previous >= 0 ? previous : Adapter?.InitialHighlightPosition ?? -1);
			if (Adapter?.EmptyElement != null)
				Adapter.EmptyElement.Visibility = list.Count == 0 ? Visibility.Visible : Visibility.Gone;
		}
	}

	public interface IListBehavior : IBehavior
	{
		bool EnablePaging { get; set; }
	}

	/// <summary>
	/// Keeps a list element showing the model's ItemList. With paging on, scrolling to the end asks the model for its next
	/// page (its GetNextPage action, when HasNextPage).
	/// </summary>
	public class ListBehavior : IListBehavior, IDisposable
	{
		private readonly IListElement list;
		private Binding binding;

		public ListBehavior(IListElement list, IListAdapter adapter)
		{
			this.list = list;
			list.SetAdapter(adapter);
			list.OnScrolledToEnd = OnScrolledToEnd;
		}

		private void OnScrolledToEnd()
		{
			object model = binding?.BindingSource;
			if (!EnablePaging || model == null)
				return;
			var type = model.GetType();
			if (type.GetProperty("HasNextPage")?.GetValue(model) is true)
				(type.GetProperty("GetNextPage")?.GetValue(model) as Action)?.Invoke();
		}

		public bool EnablePaging { get; set; }

		/// <summary>Runs after the list got new items.</summary>
		public Action UpdateListAction { get; set; }

		public void DoBinding(Binding bindingView)
		{
			binding = bindingView;
			bindingView.Bind<IEnumerable>("ItemList", (old, items) => Update(items));
		}

		private void Update(IEnumerable items)
		{
			list.SetItems(items?.OfType<ICellModel>());
			UpdateListAction?.Invoke();
		}

		public void OnCreate()
		{
		}

		public void Pause()
		{
		}

		public void PauseTransitionComplete()
		{
		}

		public void Resume()
		{
		}

		public void ResumeTransitionComplete()
		{
		}

		public void Dispose()
		{
			list.OnScrolledToEnd = null;
			list.SetItems(null);
		}
	}

	public class CollectionItemLayoutParams
	{
		public int Width { get; set; }
		public int Height { get; set; }
		public SizeMode WidthMode { get; set; }
		public SizeMode HeightMode { get; set; }
	}

	/// <summary>What a collection shows: a count, a view per type and a way to fill a view for a position.</summary>
	public interface ICollectionDelegate : IDisposable
	{
		int Count { get; }
		int ItemViewTypeCount { get; }
		int GetItemId(int position);
		int GetItemViewType(int position);
		CollectionItemLayoutParams GetItemLayoutParams(int itemViewType);
		IUIElement GetView(int itemViewType);
		void UpdateView(IUIElement view, int itemViewType, int position);
	}

	public abstract class BaseCollectionDelegate : ICollectionDelegate
	{
		public abstract int Count { get; }
		public virtual int ItemViewTypeCount => 1;
		public virtual int GetItemId(int position) => position;
		public virtual int GetItemViewType(int position) => 0;
		public virtual CollectionItemLayoutParams GetItemLayoutParams(int itemViewType) => new CollectionItemLayoutParams();
		public abstract IUIElement GetView(int itemViewType);
		public abstract void UpdateView(IUIElement view, int itemViewType, int position);

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}

	/// <summary>Views kept for reuse by collections.</summary>
	public interface ICollectionElementViewPool
	{
	}

	public class CollectionElementViewPool : ICollectionElementViewPool
	{
	}

	public interface ICollectionElement : IUIElementContainer
	{
		ICollectionDelegate CollectionDelegate { get; set; }
		bool ScrollEnabled { get; set; }
		int InitialPosition { get; set; }
		Action<int> OnSnap { get; set; }
		Action OnScrolled { get; set; }
		void Reload();
		void ShareViewPool(ICollectionElementViewPool pool);
		void ScrollToPosition(int position, bool animated = true);
	}

	/// <summary>A collection: Reload makes one child per position through the delegate.</summary>
	public class CollectionElement : UIElementContainer, ICollectionElement
	{
		public ICollectionDelegate CollectionDelegate { get; set; }
		public CollectionType CollectionType { get; set; }
		public int InitialPrefetchItemCount { get; set; }
		public bool HasStableIds { get; set; }
		public SnappingMode SnappingMode { get; set; }
		public ScrollDecelerationRate ScrollDecelerationRate { get; set; }
		public ICollectionElementViewPool ViewPool { get; private set; }
		public int ScrollPosition { get; private set; }
		public bool ScrollEnabled { get; set; } = true;
		public int InitialPosition { get; set; }
		public Action<int> OnSnap { get; set; }
		public Action OnScrolled { get; set; }

		public void Reload()
		{
			foreach (var child in Children.ToList())
			{
				RemoveChild(child);
				child.Dispose();
			}
			if (CollectionDelegate == null)
				return;
			for (int position = 0; position < CollectionDelegate.Count; position++)
			{
				int type = CollectionDelegate.GetItemViewType(position);
				var view = CollectionDelegate.GetView(type);
				CollectionDelegate.UpdateView(view, type, position);
				AddChild(view);
			}
		}

		public void ShareViewPool(ICollectionElementViewPool pool)
		{
			ViewPool = pool;
		}

		public void ScrollToPosition(int position, bool animated = true)
		{
			ScrollPosition = position;
			OnScrolled?.Invoke();
			if (SnappingMode != SnappingMode.None)
				OnSnap?.Invoke(position);
		}
	}
}

namespace Stingray.UI.Core.API.List.Selector
{
	/// <summary>The arrow a menu list draws beside its selected cell (the Android host implements it).</summary>
	public interface IArrowSelector
	{
		void SelectedCell(object cell);
		void SetArrowColor(Stingray.UI.Graphic.Color arrowColor);
	}
}
