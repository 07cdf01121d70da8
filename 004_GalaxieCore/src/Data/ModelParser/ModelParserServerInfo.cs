/*
 * Copies the server's name, version and current time onto the model field by field, with no nested
 * parsing.
 */
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Data.ModelParser
{
    class ModelParserServerInfo : ModelParserNotStorable<Galaxie.Core.Data.Model.ServerInfo, Communication.Galaxie.Model.ServerInfo>
    {
        public ModelParserServerInfo ( IModelParserFactory modelParserFactory ) : base ( modelParserFactory )
        {
        }

        protected override void OnParse ( Galaxie.Core.Data.Model.ServerInfo model, Communication.Galaxie.Model.ServerInfo communicationModel )
        {
            model.Name = communicationModel.Name;
            model.Version = communicationModel.Version;
            model.ServerNow = communicationModel.ServerNow;
        }
    }
}
