/*
 * Converts a protobuf resource, taking Id from its name and copying the version. Each resource
 * image is then parsed with one shared Image parser and appended in order.
 */
using System;
using Communication.Galaxie.Model;
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Model.Parser {
    internal class Resource
    {
        public virtual Communication.Galaxie.Model.Resource Parse(GResource proto)
        {
            Communication.Galaxie.Model.Resource model = new Communication.Galaxie.Model.Resource()
            {
                Id = proto.name,
                Version = proto.version
            };
            if (proto.resource_images.Count > 0)
            {
                Image parser = new Image();
                foreach (GImage image in proto.resource_images)
                {

                    // Each image parse is wrapped so that a null or malformed URI error ends with
                    // context, for example "\nAdditional Infos : Uri x badly formatted for
                    // Resource Id r, Version = 3 ".
                    model.Images.Add(
                        global::Communication.Galaxie.Model.Parser.ParserExtension.CatchUriParseException(image.uri,
                        param => string.Format("\nAdditional Infos : Uri {0} for Resource Id {1}, Version = {2} ", param, model.Id, model.Version),
                        () => parser.Parse(image)
                        )
                    );
                }
            }
            return model;
        }
    }
}
