/*
 * Parses a like-status response into a SetLikeStatusAnswer with two optional parts: the channels
 * affected by the change and the profile's favorites summary.
 */
using System;
using System.Linq;
using Communication.Galaxie.Model;
using Communication.Galaxie.Model.Parser;
using com.cyrodor.galaxie.api.proto;
using Communication.Parser;

namespace Communication.Galaxie.Request.Parser
{
    internal class SetLikeStatus : ProtoParser<SetLikeStatusResponse>
    {
        protected override DataModel Parse(SetLikeStatusResponse response)
        {
            SetLikeStatusAnswer setLikeStatusAnswer = new SetLikeStatusAnswer();
            // AffectedChannels is set only when the response lists at least one channel. With
            // none, it keeps its default rather than receiving an empty collection.
            if (0 < response.affected_channel.Count)
            {
                ChannelCollection affectedChannels = new ChannelCollection();
                Model.Parser.Channel channelParser = new Model.Parser.Channel();
                foreach (GChannel iterator in response.affected_channel)
                {
                    affectedChannels.Channels.Add(channelParser.Parse(iterator));
                }
                setLikeStatusAnswer.AffectedChannels = affectedChannels;
            }

            // The summary is parsed only when the response includes one. Otherwise
            // FavoritesSummary keeps its default.
            if (null != response.profile_favorites_summary)
            {
                setLikeStatusAnswer.FavoritesSummary = new Model.Parser.FavoritesSummary().Parse(response.profile_favorites_summary);   
            }

            return setLikeStatusAnswer;
        }
    }
}
