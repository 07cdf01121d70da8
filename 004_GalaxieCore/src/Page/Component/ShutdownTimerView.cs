/*
 * Shows a one-line summary of a ShutdownTimer: the shutdown time, a comma-separated list of
 * abbreviated weekday names below it, and an arrow icon at the right. CreateView must run first to
 * create and constrain the elements. UpdateTimerInfo can then refill the two text elements from a
 * timer as often as needed.
 */
using System;
using System.Collections.Generic;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Service;
using Stingray.UI.Graphic;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;
using Stingray.UI.Property.Interface;
using Strings = Galaxie.Core.Resources.Strings;

namespace Galaxie.Core.Page.Component
{
    public class ShutdownTimerView : ConstraintContainer
    {
        #region Properties

        /// <summary>
        /// Null until CreateView runs; UpdateTimerInfo writes into this element and the one below.
        /// </summary>
        public ITextElement ShutdownTime { get; private set; }
        public ITextElement ShutdownRepeatDays { get; private set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Builds the elements and pins them: the time sits at the top left, the repeat days sit
        /// below it, and both stretch right up to the arrow, which is anchored to the right edge.
        /// </summary>
        public void CreateView()
        {
            //Time
            this.ShutdownTime = new TextElement
            {
                TextColor = Colors.StingrayBlue,
                TextAlignment = TextAlignment.Middle,
                Font = Fonts.NORMAL.WithSize(FontDimensions.XXLARGE_FONT_SIZE),
                PaddingLeft = PaddingDimensions.SIDE_PADDING,
                PaddingRight = PaddingDimensions.SIDE_PADDING
            };
            AddChild(ShutdownTime);

            //Repeat days
            this.ShutdownRepeatDays = new TextElement
            {
                Font = Fonts.THIN.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                TextAlignment = TextAlignment.Middle,
                PaddingLeft = PaddingDimensions.SIDE_PADDING,
                PaddingRight = PaddingDimensions.SIDE_PADDING
            };
            AddChild(ShutdownRepeatDays);

            //Arrow
            ImageElement arrow = new ImageElement
            {
                Image = Image.FromResource(Images.IconArrow),
                WidthMode = SizeMode.Wrap,
                HeightMode = SizeMode.Wrap,
                PaddingRight = PaddingDimensions.SIDE_PADDING,
                HorizontalLayoutGravity = LayoutGravity.End,
                VerticalLayoutGravity = LayoutGravity.CenterVertical
            };
            AddChild(arrow);


            //Constraint
            SCConstraintSet cset = new SCConstraintSet();

            //Time
            cset.Clone(this);
            cset.Connect(this.ShutdownTime, ConstraintSide.Top, null, ConstraintSide.Top, 0);
            cset.Connect(this.ShutdownTime, ConstraintSide.Left, null, ConstraintSide.Left, 0);
            cset.ConstrainWidth(this.ShutdownTime, -1);

            cset.Connect(this.ShutdownRepeatDays, ConstraintSide.Top, this.ShutdownTime, ConstraintSide.Bottom, 0);
            cset.Connect(this.ShutdownRepeatDays, ConstraintSide.Left, null, ConstraintSide.Left, 0);
            cset.ConstrainWidth(this.ShutdownRepeatDays, -1);

            // The arrow is connected first so the two text elements can use its left side as their
            // right bound.
            cset.Connect(arrow, ConstraintSide.Right, null, ConstraintSide.Right, 0);
            cset.Connect(this.ShutdownTime, ConstraintSide.Right, arrow, ConstraintSide.Left, 0);
            cset.Connect(this.ShutdownRepeatDays, ConstraintSide.Right, arrow, ConstraintSide.Left, 0);

            cset.ApplyTo(this);
        }

        /// <summary>
        /// Each enabled day adds its name plus ", " in the order ActiveDays enumerates its keys.
        /// The trailing two characters are then cut, so Monday and Friday give their short names
        /// joined by one ", ".
        /// </summary>
        public void UpdateTimerInfo(ShutdownTimer shutdownTimer)
        {
            // The quoted colon is a literal separator between the hour and minute fields.
            this.ShutdownTime.Text = shutdownTimer.ShutdownTime.ToString("hh\':\'mm");

            // Clearing first keeps repeated calls from appending to the previous summary.
            this.ShutdownRepeatDays.Text = "";

            foreach (DayOfWeek day in shutdownTimer.ActiveDays.Keys)
            {
                if (shutdownTimer.ActiveDays[day])
                {
                    this.ShutdownRepeatDays.Text += GetDayString(day);
                }
            }

            // The length check skips trimming when no day is enabled, so the line stays empty
            // instead of failing on a negative index.
            if (ShutdownRepeatDays.Text.Length >= 2)
            {
                ShutdownRepeatDays.Text = ShutdownRepeatDays.Text.Remove(ShutdownRepeatDays.Text.Length - 2);
            }
        }

        /// <summary>
        /// Returns the culture-specific abbreviated day name ("ddd") followed by ", ". Any value
        /// outside the seven enum members returns an empty string.
        /// </summary>
        static string GetDayString(DayOfWeek day)
        {
            string dayString = "";
            // This base date falls on a Sunday, which DayOfWeek numbers 0. Adding the enum's
            // numeric value as days therefore lands on the matching weekday; Friday adds 5.
            var date = new DateTime(2015, 2, 1);

            switch (day)
            {
                case DayOfWeek.Friday:
                    {
                        dayString = (date.AddDays((int)DayOfWeek.Friday).ToString("ddd") + ", ");
                        break;
                    }
                case DayOfWeek.Monday:
                    {
                        dayString = (date.AddDays((int)DayOfWeek.Monday).ToString("ddd") + ", ");
                        break;
                    }
                case DayOfWeek.Saturday:
                    {
                        dayString = (date.AddDays((int)DayOfWeek.Saturday).ToString("ddd") + ", ");
                        break;
                    }
                case DayOfWeek.Sunday:
                    {
                        dayString = (date.ToString("ddd") + ", ");
                        break;
                    }
                case DayOfWeek.Thursday:
                    {
                        dayString = (date.AddDays((int)DayOfWeek.Thursday).ToString("ddd") + ", ");
                        break;
                    }
                case DayOfWeek.Tuesday:
                    {
                        dayString = (date.AddDays((int)DayOfWeek.Tuesday).ToString("ddd") + ", ");
                        break;
                    }
                case DayOfWeek.Wednesday:
                    {
                        dayString = (date.AddDays((int)DayOfWeek.Wednesday).ToString("ddd") + ", ");
                        break;
                    }
            }

            return dayString;
        }

        #endregion Methods
    }
}
