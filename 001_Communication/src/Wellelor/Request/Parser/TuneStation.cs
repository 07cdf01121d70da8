/*
 * Parses a tune-station response into a TuneStationAnswer. Its TuneSession gets the parsed
 * playlist, the tuned token and the skip limits, and the current channel is added when the
 * response has one.
 */
using System;
using System.Globalization;
using Communication.Galaxie.Model;
using Communication.Galaxie.Model.Parser;
using com.cyrodor.galaxie.api.proto;
using Communication.Parser;

namespace Communication.Galaxie.Request.Parser
{
    internal class TuneStation : ProtoParser<TuneStationResponse>
    {
        protected override DataModel Parse(TuneStationResponse response)
        {
            var rep = response.playlist;
            var model = new TuneStationAnswer();
            model.TuneSession = new TuneSession();
            model.TuneSession.TrackLineup = new Model.Parser.Playlist().Parse(rep);
            model.TuneSession.Token = response.tuned_token;
            // When the skip count field is not set in the response, -1 is stored instead of a real
            // count.
            model.TuneSession.NbrAvailableSkip = response.num_skips_leftSpecified ? response.num_skips_left : -1;
            // An empty time gives DateTime.MaxValue. Any other value must match
            // yyyy-MM-ddTHH:mm:ss exactly, or ParseExact throws a FormatException.
            model.TuneSession.NextAvailableSkip = string.IsNullOrEmpty(response.next_available_skip_time) ? DateTime.MaxValue : DateTime.ParseExact(response.next_available_skip_time, "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);

            // Without a channel in the response, CurrentChannel keeps its default.
            if (response.channel != null)
            {
                model.CurrentChannel = new Model.Parser.Channel().Parse(response.channel);
            }

            return model;
        }
    }
}
