/*
 * Holds a log channel name and its Level as bindable properties. Each setter raises a change
 * notification only when the value actually differs, so assigning the same value again notifies
 * nothing.
 */
using Stingray.UI.Logging;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Model
{
  public class LogItem : NotifyProperty
  {
    #region Public properties

    public string Channel
    {
      get => channel;
      set
      {
        if(value == channel)
        {
          return;
        }

        channel = value;
        NotifyPropertyChanged(nameof(Channel));
      }
    }

    public Level Level
    {
      get => level;
      set
      {
        if(value == level)
        {
          return;
        }

        level = value;
        NotifyPropertyChanged(nameof(Level));
      }
    }

    #endregion

    #region Private fields

    private string channel;
    private Level level;

    #endregion
  }
}
