/*
 * Builds a CreateStoreSubscriptionRequest with the session token and a request for the profile
 * list and profile info. StoreSubscriptionParameter.FillProto then writes the store-specific
 * purchase data into it.
 */
using Communication.Galaxie.Request.Parameters;
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
	internal class CreateStoreSubscription : BaseRequest
	{
		public override Exclusivity Exclusivity => Request.Exclusivity.None;

		public override string Path => "CreateStoreSubscription";

		public override SequentialType SequentialType => Request.SequentialType.Session;

		public virtual StoreSubscriptionParameter StoreSubscriptionParameter { private get; set; }

		public override ProtoBuf.IExtensible GetData()
		{
			var proto = new CreateStoreSubscriptionRequest
			{
				session_token = Token,
				get_profile_list = true,
			};
			proto.data_option.Add(GDataOption.Enum.PROFILE_INFO);

            // StoreSubscriptionParameter must be set before GetData runs, and FillProto throws
            // ArgumentException for any platform other than iOS or Android.
            StoreSubscriptionParameter.FillProto(ref proto);

			return proto;
		}
	}
}
