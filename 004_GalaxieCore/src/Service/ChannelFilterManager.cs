using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Galaxie.Core.Data.Model;
using Galaxie.Core.ServerLogs;

namespace Galaxie.Core.Service
{
  /// <summary>
  /// Represents a manager in charge of keeping track of
  /// currently active ChannelFilterTag
  /// </summary>
  public class ChannelFilterManager : IChannelFilterManager
  {
    private readonly ILogEvents logEvents;
    private readonly List<ChannelFilterTag> currentTags = new List<ChannelFilterTag>();
    /// <summary>
    /// Never null, so SetCurrentTags can invoke it directly.
    /// </summary>
    private Action<IImmutableList<ChannelFilterTag>>  tagsChanged = delegate { };

    public ChannelFilterManager(ILogEvents logEvents)
    {
      this.logEvents = logEvents ?? throw new ArgumentNullException("logEvents");
    }

    /// <summary>
    /// Gets the selected <see cref="ChannelFilterTag"/>
    /// </summary>
    public IImmutableList<ChannelFilterTag> Tags { get; set; }

    public void RemoveTag(ChannelFilterTag tag)
    {
      // Removes only the first match; when the tag is absent the event still fires and the removal
      // is still logged.
      currentTags.Remove(tag);
      SetCurrentTags();
      logEvents.MakeChannelFilterTagActionEvent("ChannelFilterTagAction","Remove", null, new List<ChannelFilterTag>{ tag },currentTags);
    }

    public void SetTags(IImmutableList<ChannelFilterTag> newTags)
    {
      currentTags.Clear();
      // A null list clears all tags.
      if (newTags != null)
      {
        currentTags.AddRange(newTags);
      }
      SetCurrentTags();
    }

    /// <summary>
    /// Gets fired when the Tags property changes
    /// </summary>
    public event Action<IImmutableList<ChannelFilterTag>> TagsChanged
    {
      add
      {
        //Need to make sure to not add the same listener twice,
        //otherwise event will not work correctly.
        if (!tagsChanged.GetInvocationList().Contains(value))
        {
          tagsChanged += value;
        }
      }
      remove { tagsChanged -= value; }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(Boolean disposing)
    {
      if (disposing)
      {
        // Drops every listener while keeping the delegate invocable.
        tagsChanged = delegate { };
      }
    }

    private void SetCurrentTags()
    {
      // Listeners get a snapshot, so later edits to currentTags do not change what they received.
      // Tags stays null until the first SetTags or RemoveTag.
      Tags = currentTags.ToImmutableList();
      tagsChanged(Tags);
    }
  }
}
