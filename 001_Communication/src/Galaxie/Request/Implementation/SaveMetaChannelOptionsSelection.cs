/*
 * Builds the selection request: the session token, the channel id and one selection entry per
 * category, each pairing the category id with the id of its selected option. Categories are sent
 * in enumeration order, and duplicates are not merged.
 */
using System.Collections.Generic;
using Communication.Galaxie.Model;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Saves the option selected in each category of a meta channel; the answer is the channel.
    /// </summary>
    internal class SaveMetaChannelOptionsSelection : BaseRequest
    {
        public virtual string ChannelId { private get; set; }
        public virtual IEnumerable<MetaChannelCategory> Categories { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "SaveMetaChannelOptionsSelection";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.SaveMetaChannelOptionsSelectionRequest
            {
                session_token = Token,
                channel_id = ChannelId
            };
            foreach (var category in Categories)
            {
                // Every category must have a SelectedOption, because a null one throws
                // NullReferenceException here; a null Categories throws in the foreach.
                proto.selection.Add(new GalaxieApi.GMetaChannelCategorySelection
                {
                    category_id = category.Id,
                    option_id = category.SelectedOption.Id
                });
            }
            return proto;
        }
    }
}
