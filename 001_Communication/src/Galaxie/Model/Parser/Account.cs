using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Model.Parser
{
    /// <summary>
    /// Turns the account of a session into an account model.
    /// </summary>
    internal class Account
    {
        public virtual Model.Account Parse(GAccount proto)
        {
            return new Model.Account
            {
                ProviderId = proto.operator_id
            };
        }
    }
}
