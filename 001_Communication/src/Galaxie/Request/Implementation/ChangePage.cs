/*
 * Builds a GetPaginatedListPagesRequest that moves through pages of a list. Callers add tokens to
 * PaginationTokens and set Action, then GetData converts the action through ProtobufUtil and
 * copies every token in order.
 */
using System.Collections.Generic;

namespace Communication.Galaxie.Request.Implementation
{
	internal class ChangePage : BaseRequest
	{
		public ChangePage()
		{
			// The list starts empty so callers can add to it without a null check; if nothing is
			// added, no token is sent.
			PaginationTokens = new List<string>();
		}

		public virtual IList<string> PaginationTokens { get; }

        public virtual ChangePageAction Action { private get; set; }

		public override Exclusivity Exclusivity => Request.Exclusivity.None;

		public override string Path => "GetPaginatedListPages";

		public override SequentialType SequentialType => Request.SequentialType.NotSequential;

		public override ProtoBuf.IExtensible GetData()
		{
            var proto = new com.cyrodor.galaxie.api.proto.GetPaginatedListPagesRequest
			{
				session_token = Token,
                action = ProtobufUtil.ToProtoPaginatedListPagesAction(Action)
			};

			foreach (string tok in PaginationTokens)
			{
				proto.pagination_token.Add(tok);
			}

			return proto;
		}
	}
}
