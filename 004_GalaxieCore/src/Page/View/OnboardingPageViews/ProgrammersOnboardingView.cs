/*
 * Runs the programmer slideshow with two ProgrammerOnboardingComponent instances registered as
 * ViewA and ViewB. Both share SlideIndex as a cursor into the page's Programmers list. Each
 * NextSlide loads the following programmer into whichever component has an opacity of zero or less
 * after the base step. OnPause steps the cursor back by one.
 */
using System.Collections.Generic;
using Galaxie.Core.Page.Model.Onboarding;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.OnboardingPageViews
{
    public class ProgrammersOnboardingView : BaseSlideshowOnboardingView
    {
        private ProgrammerOnboardingComponent programmerViewA;
        private ProgrammerOnboardingComponent programmerViewB;

        protected override int NextSlideDelay { get; } = 3500;

        private ProgrammersOnboardingPage ProgrammersOnboardingPage => OnboardingPage as ProgrammersOnboardingPage;

        public override void CreateView()
        {
            programmerViewA = new ProgrammerOnboardingComponent
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.MatchParent
            };
            programmerViewA.CreateView();
            AddChild(programmerViewA);
            ViewA = programmerViewA;

            programmerViewB = new ProgrammerOnboardingComponent
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.MatchParent
            };
            programmerViewB.CreateView();
            AddChild(programmerViewB);
            ViewB = programmerViewB;

            // The base CreateView runs only after ViewA and ViewB are set. The gradient is added
            // after it, so it comes last in child order.
            base.CreateView();

            AddChild(CreateGradientView());
        }

        protected override void NextSlide()
        {
            base.NextSlide();
            (programmerViewA.Opacity <= 0f ? programmerViewA : programmerViewB).SetProgrammer(GetNextProgrammer());
        }

        protected override void OnDataLoaded()
        {
            // GetNextProgrammer advances SlideIndex before reading, so view A gets the entry after
            // the current index.
            programmerViewA.SetProgrammer(GetNextProgrammer());

            // Separate CreateLineText calls give each component its own elements, because
            // OnDataLoaded adds the elements it receives as children of that component.
            var lineTextsA = new List<ITextElement>();
            var lineTextsB = new List<ITextElement>();
            foreach (var lineText in ProgrammersOnboardingPage.LineTextList)
            {
                lineTextsA.Add(CreateLineText(lineText));
                lineTextsB.Add(CreateLineText(lineText));
            }

            programmerViewA.OnDataLoaded(lineTextsA);
            programmerViewB.OnDataLoaded(lineTextsB);
        }

        protected override void OnPause()
        {
            // Undoes one advance, wrapping around: with three programmers, index 0 becomes 2.
            SlideIndex--;
            if (SlideIndex < 0)
            {
                SlideIndex = ProgrammersOnboardingPage.Programmers.Count - 1;
            }
        }

        private OnboardingProgrammer GetNextProgrammer()
        {
            // Wraps past the end: with three programmers the index goes from 2 to 0.
            SlideIndex++;
            if (SlideIndex >= ProgrammersOnboardingPage.Programmers.Count)
            {
                SlideIndex = 0;
            }

            return ProgrammersOnboardingPage.Programmers[SlideIndex];
        }
    }
}
