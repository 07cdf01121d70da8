/*
 * Converts a protobuf exclusivity into its model. It copies the id and name, then parses each
 * listed channel in received order with one shared Channel parser and appends it to Channels.
 */
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Model;

namespace Communication.Galaxie.Model.Parser {
    internal class Exclusivities
    {
        public virtual global::Communication.Galaxie.Model.Exclusivities Parse(GExclusivity proto)
        {
            Communication.Galaxie.Model.Exclusivities model = new Communication.Galaxie.Model.Exclusivities();
            model.Id = proto.id;
            model.Name = proto.name;

            Channel parser = new Channel();
            foreach (GChannel chan in proto.channels)
            {
                model.Channels.Add(parser.Parse(chan));
            }

            return model;
        }
    }
}
