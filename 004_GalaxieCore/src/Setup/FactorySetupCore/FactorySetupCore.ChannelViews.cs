/*
 * Binds the channel info, channel filter and smart tuner view interfaces to their classes without
 * a scope. Only the mixer view goes through a lambda, which chooses its class by device type.
 */
using Galaxie.Core.Page.Controller.ChannelFilterController;
using Galaxie.Core.Page.Controller.ChannelInfoController;
using Galaxie.Core.Page.List.ViewModel;
using Galaxie.Core.Page.View.Cells;
using Galaxie.Core.Page.View.ChannelFilterViews;
using Galaxie.Core.Page.View.ChannelInfoViews;
using Galaxie.Core.Page.View.Player;
using Stingray.UI.Device;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// The views of the channel info and channel filter pages, and the cells (a new one each time); the channel
		/// filter mixer's is the tablet one on tablets.
		/// </summary>
		static partial void RegisterChannelViews(IContainer container)
		{
			container.Register<IChannelCellView, ChannelCellView>();
			container.Register<IChannelFilterCategoryTagListView, ChannelFilterCategoryTagsListView>();
			// DeviceUtils.IsTablet is read each time the lambda runs, not at registration. The
			// cast on the phone branch makes the conditional's type IChannelFilterMixerView, so
			// both branches convert to it.
			container.Register<IChannelFilterMixerView>(() => DeviceUtils.IsTablet
				? new ChannelFilterMixerTabletView()
				: (IChannelFilterMixerView)new ChannelFilterMixerView());
			container.Register<IChannelFilterSelectorView, ChannelFilterSelectorView>();
			container.Register<IChannelFilterTagListView, ChannelFilterTagListView>();
			container.Register<IChannelInfoDescriptionView, ChannelInfoDescriptionView>();
			container.Register<IChannelInfoFineTuneCategoryView, ChannelInfoFineTuneCategoryView>();
			container.Register<IChannelInfoFineTuneView, ChannelInfoFineTuneView>();
			// Phone and tablet info views are bound under separate interfaces, so the choice
			// between them is made by whoever resolves them, not here.
			container.Register<IChannelInfoPhoneView, ChannelInfoViewPhone>();
			container.Register<IChannelInfoTabletView, ChannelInfoTabletView>();
			container.Register<IChannelProgrammerView, ChannelInfoProgrammerView>();
			container.Register<ISmartTunerView, SmartTunerView>();
		}
	}
}
