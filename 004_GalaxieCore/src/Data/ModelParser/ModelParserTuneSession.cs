/*
 * Builds the skip state of a tune session and reads the current time from the injected time
 * provider.
 */
using Galaxie.Core.Data.Model;
using Stingray.UI.Core.API.Utils.Time;
using Stingray.UI.Utils;
using System;

namespace Galaxie.Core.Data.ModelParser
{
    internal class ModelParserTuneSession : ModelParserNotStorable<TuneSession, Communication.Galaxie.Model.TuneSession>
    {
        private readonly ISystemTimeProvider timeProvider;

        public ModelParserTuneSession(ISystemTimeProvider timeProvider, IModelParserFactory modelParserFactory) :
            base(modelParserFactory)
        {
            this.timeProvider = timeProvider ?? throw new ArgumentNullException(nameof(timeProvider));
        }

        protected override void OnParse(TuneSession model, Communication.Galaxie.Model.TuneSession communicationModel)
        {
            // Once NextAvailableSkip is at or before now, one skip is added and the next time
            // becomes DateTime.MaxValue. For 0 skips due at 10:00, a read at 10:05 gives 1 skip
            // and MaxValue. A read at 9:55 gives 0 skips and keeps 10:00.
            bool hasTimePassed = (communicationModel.NextAvailableSkip - timeProvider.Now() <= TimeSpan.Zero);
            model.NbrAvailableSkip = hasTimePassed ? communicationModel.NbrAvailableSkip + 1 : communicationModel.NbrAvailableSkip;
            model.NextAvailableSkip = hasTimePassed ? DateTime.MaxValue : communicationModel.NextAvailableSkip;
        }
    }
}
