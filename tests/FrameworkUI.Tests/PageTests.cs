using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Controller;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.ViewModel;
using Stingray.UI.Widget;
using Xunit;

namespace FrameworkUI.Tests
{
	public class PageTests
	{
		private class CounterModel : Model
		{
			private int count;
			private IImmutableList<ICellModel> itemList = ImmutableList<ICellModel>.Empty;

			public CounterModel(IUIThreadQueue queue) : base(queue)
			{
			}

			public int Count
			{
				get => count;
				set => SetProperty(ref count, value);
			}

			public IImmutableList<ICellModel> ItemList
			{
				get => itemList;
				set => SetProperty(ref itemList, value);
			}

			public void Increment()
			{
				if (TryToExecuteCommand())
					Count++;
			}
		}

		private class CounterView : LoadView
		{
			public TextElement Label { get; private set; }
			public ButtonElement Plus { get; private set; }
			public ListElement List { get; private set; }

			protected override void CreateViewContent()
			{
				Label = new TextElement();
				Plus = new ButtonElement { Text = "+" };
				List = new ListElement();
				View.AddChild(Label);
				View.AddChild(Plus);
				View.AddChild(List);
			}
		}

		private class RowView : CrossCellViewHolder
		{
			public TextElement Name { get; private set; }

			protected override void CreateCellComponents()
			{
				Name = new TextElement();
				CellView.AddChild(Name);
			}
		}

		private class RowController : StingrayCellController
		{
			private readonly RowView view = new RowView();

			public override ICellNativeView CellView => view.View;
			protected override ICellViewHolder CellViewHolder => view;

			protected override void DoBinding(Binding bindingView)
			{
				bindingView.Bind<CellModel, string>(m => m.PropertyName, (old, name) => view.Name.Text = name);
			}
		}

		private class CounterController : Controller<CounterModel, CounterView>
		{
			public CounterController(CounterModel model, CounterView view) : base(model, view)
			{
			}

			public override string Title => "Counter";

			protected override void OnCreateBehaviour()
			{
				AddBehaviour(new ListBehavior(ViewHolder.List, new ListAdapter(item => new RowController(), item => 40)));
			}

			protected override void DoBinding(Binding bindingView)
			{
				ViewHolder.Plus.SetClickAction(Model.Increment);
				bindingView.Bind<CounterModel, int>(m => m.Count, (old, value) => ViewHolder.Label.Text = value.ToString());
			}
		}

		[Fact]
		public void ModelChangesReachTheBoundElement()
		{
			var queue = new UIThreadQueue();
			var controller = new CounterController(new CounterModel(queue), new CounterView());
			var navigation = new StingrayNavigationController { ViewContainer = new UIElementAbsoluteContainer() };

			navigation.Push(controller);
			Assert.Equal("0", controller.ViewHolder.Label.Text);

			controller.ViewHolder.Plus.Click();
			queue.RunPending();
			controller.ViewHolder.Plus.Click();

			Assert.Equal("2", controller.ViewHolder.Label.Text);
		}

		[Fact]
		public void ASecondCommandWaitsUntilTheUIThreadRan()
		{
			var queue = new UIThreadQueue();
			var model = new CounterModel(queue);

			model.Increment();
			model.Increment();
			Assert.Equal(1, model.Count);

			queue.RunPending();
			model.Increment();
			Assert.Equal(2, model.Count);
		}

		[Fact]
		public void ListShowsOneCellPerItemAndACellClickRunsItsPrimaryAction()
		{
			object chosen = null;
			var controller = new CounterController(new CounterModel(new UIThreadQueue()), new CounterView());
			controller.CreateView();
			var rows = new List<ICellModel>
			{
				new CellModel { PropertyName = "Jazz", PrimaryAction = m => chosen = m },
				new CellModel { PropertyName = "Rock", PrimaryAction = m => chosen = m },
			};

			controller.Model.ItemList = rows.ToImmutableList();

			var texts = UIElementTree.Visible(controller.ViewHolder.List).OfType<ITextElement>().Select(t => t.Text).ToList();
			Assert.Equal(new[] { "Jazz", "Rock" }, texts);
			Assert.True(controller.ViewHolder.List.GetChild(1).Click());
			Assert.Same(rows[1], chosen);
		}

		[Fact]
		public void NavigationShowsOnlyTheTopPageAndGoesBack()
		{
			var container = new UIElementAbsoluteContainer();
			var navigation = new StingrayNavigationController { ViewContainer = container };
			var first = new CounterController(new CounterModel(new UIThreadQueue()), new CounterView());
			var second = new CounterController(new CounterModel(new UIThreadQueue()), new CounterView());

			navigation.Push(first);
			navigation.Push(second);
			Assert.Same(second.View, container.Children.Single());
			Assert.Equal(ControllerState.Paused, first.State);

			Assert.True(second.OnBackPressed());
			Assert.Same(first.View, container.Children.Single());
			Assert.True(second.IsDisposed);
			Assert.False(first.OnBackPressed());
			Assert.False(navigation.GoBack());
		}

		[Fact]
		public void LoaderShowsAndHides()
		{
			var view = new CounterView();
			view.CreateView();

			view.ChangeLoaderVisibility(true);
			Assert.Contains(view.LoadingContainer, UIElementTree.Visible(view.View));
			view.ChangeLoaderVisibility(false);
			Assert.DoesNotContain(view.LoadingContainer, UIElementTree.Visible(view.View));
		}
	}
}

namespace FrameworkUI.Tests
{
	public class PagingTests
	{
		private class PagedModel : Stingray.UI.ViewModel.Model
		{
			public PagedModel() : base(null)
			{
				GetNextPage = () => Pages++;
			}

			public int Pages { get; private set; }
			public bool HasNextPage { get; set; } = true;
			public System.Action GetNextPage { get; }
			public IImmutableList<ICellModel> ItemList { get; } = ImmutableList<ICellModel>.Empty;
		}

		[Fact]
		public void ScrollingToTheEndAsksForTheNextPageOnlyWhenPagingIsOnAndThereIsOne()
		{
			var model = new PagedModel();
			var list = new ListElement();
			var behavior = new ListBehavior(list, new ListAdapter(i => null, i => 0));
			var binding = new Binding();
			behavior.DoBinding(binding);
			binding.BindingSource = model;

			list.ScrollToEnd();
			Assert.Equal(0, model.Pages);

			behavior.EnablePaging = true;
			list.ScrollToEnd();
			model.HasNextPage = false;
			list.ScrollToEnd();
			Assert.Equal(1, model.Pages);
		}
	}
}
