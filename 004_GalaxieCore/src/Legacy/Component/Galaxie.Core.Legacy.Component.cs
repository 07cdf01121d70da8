/*
 * Interfaces for legacy UI widgets. IStingrayVisibility carries the enabled flag and visibility
 * state, and every other interface here builds on it, adding an element id, text, click handling
 * or a timer picker. Most of them also require both the local IStingrayDisposable and
 * System.IDisposable.
 */
using System;
using Stingray.UI.Property.Interface;

namespace Galaxie.Core.Legacy.Component;

/// <summary>
/// Has two SetClickAction overloads: this one passes sender and EventArgs, and the inherited one
/// takes a plain Action.
/// </summary>
public interface IStingrayButton : IStingrayClickable, IStingrayUIElement, IStingrayVisibility, Galaxie.Core.Legacy.Component.IStingrayDisposable, System.IDisposable, IStingrayText
{
	void SetClickAction(Action<object, EventArgs> clickActionWithArgs);
}
public interface IStingrayClickable : IStingrayUIElement, IStingrayVisibility, Galaxie.Core.Legacy.Component.IStingrayDisposable, System.IDisposable
{
	bool Clickable { get; set; }

	void SetClickAction(Action clickAction);
}
public interface IStingrayText : IStingrayUIElement, IStingrayVisibility, Galaxie.Core.Legacy.Component.IStingrayDisposable, System.IDisposable
{
	string TextValue { get; set; }
}
public interface IStingrayTimerPicker : IStingrayVisibility, Galaxie.Core.Legacy.Component.IStingrayDisposable, System.IDisposable
{
	Action<TimeSpan> TimerSetDelegate { get; set; }

	void AddToParent(object container);

	void SetTime(TimeSpan timeSpan);

	void SetTitle(string title);
}
public interface IStingrayUIElement : IStingrayVisibility
{
	string ElementId { get; set; }
}
public interface IStingrayVisibility
{
	bool Enabled { get; set; }

	Stingray.UI.Property.Interface.Visibility VisibilityState { get; set; }
}
