/*
 * Supplies the rows of a cast-device list to a collection element. Count and UpdateView read from
 * DeviceList, which the owner replaces before asking the collection to reload. Every row uses one
 * view type: a fixed-height CastDeviceView whose name, icon and click action are rebound for each
 * position. Clicking a row passes that device's Id to OnDeviceSelected.
 */
using System;
using System.Collections.Immutable;
using Galaxie.Core.Cast;
using Galaxie.Core.Constant.UI;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.Component
{
	public class CastDeviceCollectionDelegate : ICollectionDelegate, IDisposable
	{
		/// <summary>
		/// Every row is 60 units tall and matches the parent's width; GetItemLayoutParams applies
		/// this to the single view type.
		/// </summary>
		private static readonly int CELL_HEIGHT = 60;

		/// <summary>
		/// A null DeviceList counts as empty, so no rows appear before the owner assigns a list.
		/// </summary>
		public int Count => DeviceList?.Count ?? 0;

		public int ItemViewTypeCount => 1;

		public IImmutableList<CastDeviceItem> DeviceList { get; set; }

		public Action<string> OnDeviceSelected { get; set; }

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public int GetItemId(int position)
		{
			// The row position is used as its id.
			return position;
		}

		public CollectionItemLayoutParams GetItemLayoutParams(int itemViewType)
		{
			return new CollectionItemLayoutParams
			{
				Height = CELL_HEIGHT,
				WidthMode = SizeMode.MATCH_PARENT
			};
		}

		public int GetItemViewType(int position)
		{
			// There is only one view type, matching ItemViewTypeCount of 1, and GetView and
			// GetItemLayoutParams ignore the itemViewType they receive.
			return 0;
		}

		public IUIElement GetView(int itemViewType)
		{
			return new CastDeviceView
			{
				HeightMode = SizeMode.MATCH_PARENT,
				WidthMode = SizeMode.MATCH_PARENT
			};
		}

		public void UpdateView(IUIElement view, int itemViewType, int position)
		{
			var castDeviceView = (CastDeviceView) view;
			// The position indexes DeviceList directly, so it must be below Count. The list is
			// read at bind time, so a replaced list shows up only on the next bind.
			var device = DeviceList[position];

			castDeviceView.CastDeviceName.Text = device.Name;
			// The lambda captures this row's device, so rebinding the same view to another
			// position replaces the action with that device's Id. OnDeviceSelected is invoked
			// directly, so it must be set before any click.
			castDeviceView.SetClickAction(() => OnDeviceSelected(device.Id), true);
			// This default device icon replaces the ButtonCast image that the constructor loads.
			castDeviceView.CastIcon.Image = Image.FromResource(Images.DefaultCastDeviceIcon);
		}

		/// <summary>
		/// This class holds nothing to release, and subclasses may override this method.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}

		private sealed class CastDeviceView : ConstraintContainer
		{
			public CastDeviceView()
			{
				CastDeviceName = new TextElement
				{
					Font = Fonts.NORMAL.WithSize(FontDimensions.LARGE_FONT_SIZE),
					TextColor = Colors.White,
					HeightMode = SizeMode.WRAP_CONTENT,
					WidthMode = SizeMode.MATCH_CONSTRAINT,
					TextAlignment = TextAlignment.LEFT
				};
				AddChild(CastDeviceName);

				CastIcon = new ImageElement
				{
					Width = 40,
					Height = 40,
					ContentMode = ContentMode.FIT_CENTER,
					Image = Image.FromResource(Images.ButtonCast)
				};
				AddChild(CastIcon);

				var constraintSet = new SCConstraintSet();
				constraintSet.Clone(this);

				constraintSet.Clone(this);
				constraintSet.ConstrainWidth(CastDeviceName, -1);
				// The icon is pinned to the top, 15 in from the left. The name sits 15 to the
				// right of the icon and 3 from the right edge, and is vertically centred on the
				// icon.
				constraintSet.CenterVertically(CastDeviceName, CastIcon);
				constraintSet.Connect(CastIcon, ConstraintSide.TOP, null, ConstraintSide.TOP);
				constraintSet.Connect(CastIcon, ConstraintSide.LEFT, null, ConstraintSide.LEFT, 15);
				constraintSet.Connect(CastDeviceName, ConstraintSide.LEFT, CastIcon, ConstraintSide.RIGHT, 15);
				constraintSet.Connect(CastDeviceName, ConstraintSide.RIGHT, null, ConstraintSide.RIGHT, 3);
				constraintSet.ApplyTo(this);
			}

			public ITextElement CastDeviceName { get; }

			public IImageElement CastIcon { get; }
		}
	}
}
