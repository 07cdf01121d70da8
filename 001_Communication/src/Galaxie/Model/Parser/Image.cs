/*
 * Parses a protobuf image into a model image. The image is identified by its converted data option
 * and gets a Uri built from the string when one is given.
 */
using System;
using Communication.Galaxie.Model;
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Request;

namespace Communication.Galaxie.Model.Parser {
    internal class Image
    {
        public virtual global::Communication.Galaxie.Model.Image Parse(GImage proto)
        {
            global::Communication.Galaxie.Model.Image model = new global::Communication.Galaxie.Model.Image();
            model.Id = ProtobufUtil.ToGalaxieDataOption(proto.data_option);
            // A null or empty uri leaves Uri unset. A malformed one makes the Uri constructor
            // throw UriFormatException, which callers wrap with added context.
            if (!string.IsNullOrEmpty(proto.uri))
            {
                model.Uri = new Uri(proto.uri);
            }
            return model;
        }
    }
}
