/*
 * Converts a protobuf programmer, copying its id, name and biography and parsing only the first
 * picture as the model's Picture.
 */
using System;
using System.Linq;
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Model;

namespace Communication.Galaxie.Model.Parser {
    internal class Programmer
    {
        public virtual Communication.Galaxie.Model.Programmer Parse(GProgrammer proto)
        {
            Communication.Galaxie.Model.Programmer model = new Communication.Galaxie.Model.Programmer();
            model.Id = proto.id;
            model.Name = proto.name;
            model.Biography = proto.biography;

            // Pictures beyond the first are ignored. The parse is wrapped so that a null or bad
            // URI error names this programmer, for example ending in "for Programmer Id 7, Name =
            // X ".
            if (0 < proto.picture.Count)
            {
                model.Picture = global::Communication.Galaxie.Model.Parser.ParserExtension.CatchUriParseException(
                    proto.picture[0].uri,
                    param => "\nAdditional Infos : Uri " + param + " for Programmer Id " + model.Id + ", Name = " + model.Name + " ",
                    () => new Image().Parse(proto.picture[0])
                );
            }
            return model;
        }
    }
}
