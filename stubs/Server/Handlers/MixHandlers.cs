// Stands in for the backend's mix calls: a profile's mixes of channels are created, edited,
// listed and tuned like channels (see TuneHandlers).
using System.Collections.Generic;
using System.Linq;
using com.cyrodor.galaxie.api.proto;

namespace Server
{
    public partial class Handlers
    {
        public const int MinMixChannels = 2;
        public const int MaxMixChannels = 10;

        private Mix FindMix(string id) => Profile.Mixes.FirstOrDefault(m => m.Id == id)
            ?? throw new ApiError(GError.Type.Enum.ERROR_INVALID_CHANNEL_ID, "Unknown mix " + id) { ChannelId = id };

        private GChannel BuildMixChannel(Mix mix) => new GChannel
        {
            id = mix.Id,
            name = mix.Name,
            type = GChannelType.Enum.MIX,
            description = string.Join(", ", mix.ChannelIds.Select(id => Catalog.Channel(id).Name)),
            like_status = LikeStatusOf(GLikeableType.Enum.CHANNEL, mix.Id)
        };

        private GMixChannelInfo BuildMixInfo(Mix mix)
        {
            var info = new GMixChannelInfo { mix_channel = BuildMixChannel(mix) };
            info.mixed_channels.AddRange(mix.ChannelIds.Select(id => BuildChannel(Catalog.Channel(id))));
            return info;
        }

        private void FillMix(Mix mix, string name, List<string> channelIds)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw Error(GError.Type.Enum.ERROR_BAD_PARAMETER, "A mix needs a name");
            }

            // A mix may hold fewer channels than it needs to play (the app starts with an empty default mix);
            // tuning it is refused until it has enough (TuneStation).
            var ids = channelIds.Distinct().ToList();
            if (ids.Count > MaxMixChannels)
            {
                throw Error(GError.Type.Enum.ERROR_TOO_MANY_CHANNELS, "A mix takes at most " + MaxMixChannels + " channels");
            }

            foreach (var id in ids)
            {
                FindChannel(id);
            }

            mix.Name = name;
            mix.ChannelIds.Clear();
            mix.ChannelIds.AddRange(ids);
        }

        public CreateMixChannelResponse CreateMixChannel(CreateMixChannelRequest request)
        {
            var mix = new Mix { Id = store.NewId(MixPrefix) };
            FillMix(mix, request.name, request.mixed_channel_ids);
            Profile.Mixes.Add(mix);
            return new CreateMixChannelResponse { mix_channel_info = BuildMixInfo(mix) };
        }

        public EditMixChannelResponse EditMixChannel(EditMixChannelRequest request)
        {
            // An edit without a name sets the channels (none clears the mix); a rename without channels keeps them.
            var mix = FindMix(request.mix_channel_id);
            var rename = !string.IsNullOrEmpty(request.name);
            FillMix(mix, rename ? request.name : mix.Name,
                rename && request.mixed_channel_ids.Count == 0 ? mix.ChannelIds.ToList() : request.mixed_channel_ids);
            return new EditMixChannelResponse { mix_channel_info = BuildMixInfo(mix) };
        }

        public GetMixChannelsResponse GetMixChannels(GetMixChannelsRequest request)
        {
            var response = new GetMixChannelsResponse();
            response.mix_channels.AddRange(Profile.Mixes.Select(BuildMixInfo));
            return response;
        }

        public GetChannelsForMixChannelIdResponse GetChannelsForMixChannelId(GetChannelsForMixChannelIdRequest request)
        {
            var response = new GetChannelsForMixChannelIdResponse();
            response.channels.AddRange(FindMix(request.mix_channel_id).ChannelIds.Select(id => BuildChannel(Catalog.Channel(id))));
            return response;
        }
    }
}
