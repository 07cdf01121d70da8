/*
 * Shows the listening history as a category of channels, where each entry is identified by its
 * TuneEventDetailId rather than by the channel. Channel popup menus are offered only for entries
 * that have a tune event detail id. That id is passed on to the menu only for premium accounts.
 */
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Service;
using Stingray.UI.Menu;
using Stingray.UI.Threading;
using Stingray.UI.Widget;
using System.Collections.Generic;
using Communication.Segment.SegmentLogs;

namespace Galaxie.Core.Page.Model
{
  public class MyHistoryModel : PseudoCategoryModel
  {
    private readonly IAccount account;

    #region Constructor

    public MyHistoryModel(IUIThreadQueue uiThread, IRemoteQuery remoteQuery, IAccount account, IAlertMessage alertMessage, IPlayerTuner playerTuner, IPlayerCommands playerCommands, 
                          PopupMenuBuilder popupMenuBuilder) : base(uiThread, remoteQuery, alertMessage, playerTuner, playerCommands, popupMenuBuilder)
    {
      CategoryId = "MyHistory";
      this.account = InstanceHolder.Hold(account);
    }

    #endregion

    #region Protected properties

    protected override bool AddTuneEventDetail { get; } = true;

    #endregion

    #region Public methods

    public override IList<PopupMenuItem> GetChannelInfoMenuOptions(Channel channel)
    {
      bool canBypassRestriction = account.IsPremium();

      var tuneEventDetailId = channel?.TuneEventDetailId;

      // With no channel, or no TuneEventDetailId, there is no menu and null is returned.
      // Non-premium accounts still get a menu, but it is built with a null id.
      return tuneEventDetailId != null
             ? PopupMenuBuilder.GetChannelMenuOptions(channel, true, 
                                                      canBypassRestriction ? tuneEventDetailId : null, PlayChannel, StopChannel, ChannelMenuFrom.History)
             : null;
    }

    #endregion

    #region Protected methods

    protected override bool CellModelDataIsTheSameAsData(object data, IListItemData cellModel, bool keepIfNotSameCellModelType)
    {
      Channel channel = data as Channel;
      ChannelCellModel channelCellModel = cellModel as ChannelCellModel;
      if(channelCellModel != null)
      {
        // Two history entries for the same channel stay distinct, because matching uses the tune
        // event detail id and not the channel.
        return channel != null && channel.TuneEventDetailId == channelCellModel.Channel.TuneEventDetailId;
      }
      return keepIfNotSameCellModelType;
    }

    private void StopChannel()
    {
      PlayerCommands.Stop();
    }

    #endregion
  }
}
