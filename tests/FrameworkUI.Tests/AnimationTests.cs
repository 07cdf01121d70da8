using System;
using Stingray.UI.Animation.Implementation;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Xunit;

namespace FrameworkUI.Tests
{
	public class AnimationTests
	{
		[Fact]
		public void AnAnimationEndsAtOnceWithItsFinalValue()
		{
			var element = new UIElement { Opacity = 0f, Height = 10 };
			bool? cancelled = null;
			var set = new AnimationSet
			{
				new AlphaAnimation(element) { ToAlpha = 1f },
				new IntPropertyAnimation(element) { PropertyGetter = () => element.Height, PropertySetter = v => element.Height = v, ToValue = 80 },
			};
			set.OnAnimationEndAction = c => cancelled = c;

			set.Start();

			Assert.Equal(1f, element.Opacity);
			Assert.Equal(80, element.Height);
			Assert.False(cancelled);
		}

		[Fact]
		public void ADelayedAnimationCanBeCancelledBeforeItEnds()
		{
			var queue = new UIThreadQueue();
			var element = new UIElement { Opacity = 1f };
			bool? cancelled = null;
			var fade = new AlphaAnimation(element) { ToAlpha = 0f, StartDelay = 60000, ThreadQueue = queue, OnAnimationEndAction = c => cancelled = c };

			fade.Start();
			fade.Cancel();
			queue.RunPending();

			Assert.True(cancelled);
			Assert.Equal(1f, element.Opacity);
		}

		[Fact]
		public void ADelayedCallWaitsForBothTheDelayAndTheValue()
		{
			var queue = new UIThreadQueue();
			string got = null;
			var call = new DelayedCall<string>(v => got = v) { ThreadQueue = queue };

			call.StartDelay(0);
			call.DelayedAction("first");
			Assert.Null(got);

			queue.RunPending();
			Assert.Equal("first", got);
		}
	}
}
