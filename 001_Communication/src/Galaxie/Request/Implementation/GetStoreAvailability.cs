using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks whether the store of this app (the Play Store) is available; no session is needed.
    /// </summary>
    internal class GetStoreAvailability : BaseRequest
    {
        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override bool IsSessionDependant => false;

        public override string Path => "GetStoreAvailability";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            return new GalaxieApi.GetStoreAvailabilityRequest
            {
                store = GalaxieApi.GStore.Enum.PLAY_STORE
            };
        }
    }
}
