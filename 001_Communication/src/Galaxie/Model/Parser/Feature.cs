/*
 * Turns a protobuf feature into its model. Parse creates the model and hands it to FillModel,
 * which copies the name and adds every map entry as a key and value pair.
 */
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Model;

namespace Communication.Galaxie.Model.Parser {
    internal class Feature
    {
        public virtual Communication.Galaxie.Model.Feature Parse(GFeature proto)
        {
            Communication.Galaxie.Model.Feature model = new Communication.Galaxie.Model.Feature();
            FillModel(proto, model);
            return model;
        }

        /// <summary>
        /// Because it is protected and static, derived parsers can call it on a model instance they
        /// created themselves.
        /// </summary>
        protected static void FillModel(GFeature proto, Communication.Galaxie.Model.Feature model)
        {

            model.Name = proto.name;
            foreach (GMapEntry mapEntry in proto.map_entry)
            {
                model.MapEntry.Add(mapEntry.key, mapEntry.value);
            }
        }
    }
}
