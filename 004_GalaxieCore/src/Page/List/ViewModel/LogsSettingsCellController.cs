/*
 * Shows one log setting row with the log channel's name and its level, both bound from the LogItem
 * inside the cell's LogCellModel.
 */
using System.ComponentModel;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Page.View.Cells;
using Stingray.UI.Logging;
using Stingray.UI.Widget;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.List.ViewModel;

public class LogsSettingsCellController : StingrayCellController
{
    private readonly ILogSettingsCellView logSettingsCellView = new LogSettingsCellView();

    public override ICellNativeView CellView => logSettingsCellView.View;

    protected override ICellViewHolder CellViewHolder => logSettingsCellView;

    protected override void DoBinding(Binding bindingView)
    {
        bindingView.Bind<LogItem, string>(l => l.Channel, SetChannelText);
        bindingView.Bind<LogItem, Level?>(l => l.Level, SetLogText);
    }

    protected override void OnCellCreated()
    {
    }

    protected override void SetBindingSource(INotifyPropertyChanged source)
    {
        // The source must be a LogCellModel. The bindings then track its LogItem rather than the
        // cell model itself.
        Binding.BindingSource = ((LogCellModel)source).LogItem;
    }

    private void SetChannelText(string old, string channelname)
    {
        logSettingsCellView.LogChannelLabel.Text = channelname;
    }

    private void SetLogText(Level? old, Level? logValue)
    {
        // A null level gives an empty label, because a nullable value with no value formats as an
        // empty string.
        logSettingsCellView.LogLevelLabel.Text = logValue.ToString();
    }
}
