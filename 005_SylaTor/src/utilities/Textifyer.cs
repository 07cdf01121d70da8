/*
 * Splits one text between two TextViews: words taken from the front of Text fill the secondary
 * line, and the primary line keeps the rest. Widths are measured with each line's own paint.
 * Textify returns the split and the widths without touching the views. ApplyResult then fills and
 * measures each line, and hides any line whose text is empty. With SecondaryLineDisabled the whole
 * text stays primary.
 */
using System;
using Android.Widget;

namespace SylaTor.utilities
{
	public class TextifyerResult
	{
		public int PrimaryTextWidth { get; set; }
		public int SecondaryTextWidth { get; set; }
		public string PrimaryText { get; set; }
		public string SecondaryText { get; set; }
	}

	public class Textifyer
	{
		public void ApplyResult(TextifyerResult result)
		{
			if(!string.IsNullOrEmpty(result.PrimaryText))
			{
				PrimaryLine.Visibility = global::Android.Views.ViewStates.Visible;
				PrimaryLine.Text = result.PrimaryText;
				PrimaryLine.RequestLayout();
				// Measures at most PrimaryLineMaxWidth wide with unconstrained height, so the
				// line's measured size reflects the new text right away.
				PrimaryLine.Measure(global::Android.Views.View.MeasureSpec.MakeMeasureSpec(PrimaryLineMaxWidth, global::Android.Views.MeasureSpecMode.AtMost), global::Android.Views.View.MeasureSpec.MakeMeasureSpec(0, global::Android.Views.MeasureSpecMode.Unspecified));
			}
			else
			{
				PrimaryLine.Visibility = global::Android.Views.ViewStates.Gone;
			}

			if(!string.IsNullOrEmpty(result.SecondaryText))
			{
				SecondaryLine.Visibility = global::Android.Views.ViewStates.Visible;
				SecondaryLine.Text = result.SecondaryText;
				SecondaryLine.RequestLayout();
				SecondaryLine.Measure(global::Android.Views.View.MeasureSpec.MakeMeasureSpec(SecondaryLineMaxWidth, global::Android.Views.MeasureSpecMode.AtMost), global::Android.Views.View.MeasureSpec.MakeMeasureSpec(0, global::Android.Views.MeasureSpecMode.Unspecified));
			}
			else
			{
				SecondaryLine.Visibility = global::Android.Views.ViewStates.Gone;
			}
		}

		public TextifyerResult Textify()
		{
			global::Android.Graphics.Paint primaryPaint = null;
			global::Android.Graphics.Paint secondaryPaint = null;
			// A null Text is treated as empty, which yields empty primary and secondary text.
			var remain = Text ?? string.Empty;

			var secondaryText = string.Empty;
			int primaryTextWidth;
			var secondaryTextWidth = 0;

			while (true)
			{
				primaryTextWidth = ComputeTextWidth(ref primaryPaint, PrimaryLine, remain);
				if (SecondaryLineDisabled)
					break;

				// Once the rest fits on the primary line and some words were already moved, the
				// code keeps moving words to balance the widths; the added widths reserve extra
				// space on each line.
				if (primaryTextWidth <= PrimaryLineMaxWidth)
				{
					if (secondaryText.Length == 0)
						break;

					while (true)
					{
						var index = remain.IndexOf(' ');
						if (index < 0)
							break;

						var candidate = secondaryText;
						if (candidate.Length > 0)
							candidate += " ";
						candidate += remain.Substring(0, index);

						var candidateTextWidth = ComputeTextWidth(ref secondaryPaint, SecondaryLine, candidate);
						if (candidateTextWidth > SecondaryLineMaxWidth)
							break;

						var primaryCandidate = remain.Substring(index + 1);
						var primaryCandidateTextWidth = ComputeTextWidth(ref primaryPaint, PrimaryLine, primaryCandidate);
						// This word would make the secondary line wider than the primary, so it
						// moves only if the widths get closer; e.g. 120/60 (diff 60) against
						// 80/110 (diff 30) moves it.
						if (candidateTextWidth + SecondaryAddedWidth > primaryCandidateTextWidth + PrimaryAddedWidth)
						{
							var diffSum = Math.Abs(primaryTextWidth - secondaryTextWidth);
							var diffSubCandidate = Math.Abs(primaryCandidateTextWidth - candidateTextWidth);
							if (diffSubCandidate < diffSum)
							{
								secondaryText = candidate;
								secondaryTextWidth = candidateTextWidth;

								primaryTextWidth = primaryCandidateTextWidth;
								remain = primaryCandidate;
							}

							break;
						}

						secondaryText = candidate;
						secondaryTextWidth = candidateTextWidth;

						primaryTextWidth = primaryCandidateTextWidth;
						remain = primaryCandidate;
					}

					break;
				}
				// The rest overflows the primary line, so its first word joins the secondary line;
				// the loop stops when that word would overflow the secondary line or no space is
				// left.
				var firstSpaceIndex = remain.IndexOf(' ');
				if (firstSpaceIndex >= 0)
				{
					var secondaryCandidate = secondaryText;
					if (secondaryCandidate.Length > 0)
						secondaryCandidate += " ";
					secondaryCandidate += remain.Substring(0, firstSpaceIndex);

					var secondaryCandidateTextWidth = ComputeTextWidth(ref secondaryPaint, SecondaryLine, secondaryCandidate);
					if (secondaryCandidateTextWidth > SecondaryLineMaxWidth)
						break;

					secondaryText = secondaryCandidate;
					secondaryTextWidth = secondaryCandidateTextWidth;

					remain = remain.Substring(firstSpaceIndex + 1);
				}
				else
					break;
			}

			primaryPaint?.Dispose();
			secondaryPaint?.Dispose();

			var result = new TextifyerResult
			{
				PrimaryText = remain,
				PrimaryTextWidth = primaryTextWidth,
				SecondaryText = secondaryText,
				SecondaryTextWidth = secondaryTextWidth
			};

			return result;
		}

		public int PrimaryAddedWidth { get; set; }
		public global::Android.Widget.TextView PrimaryLine { get; set; }
		public int PrimaryLineMaxWidth { get; set; }
		public int SecondaryAddedWidth { get; set; }
		public global::Android.Widget.TextView SecondaryLine { get; set; }
		public bool SecondaryLineDisabled { get; set; }
		public int SecondaryLineMaxWidth { get; set; }
		public string Text { get; set; }

		/// <summary>
		/// Measures with the TextView's own Paint and rounds up to whole pixels; e.g. 87.2 becomes
		/// 88.
		/// </summary>
		private static int ComputeTextWidth(ref global::Android.Graphics.Paint paint, TextView textView, string text)
		{
			var textWidth = textView.Paint.MeasureText(text);

			return (int)Math.Ceiling(textWidth);
		}
	}
}
