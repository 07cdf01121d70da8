/*
 * Builds a StoreAccount from a store-account response, filling in the nested account record's
 * edit, billing-info and invoice URLs when the response includes that record.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetStoreAccount : ProtoParser<GalaxieApi.GetStoreAccountResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetStoreAccountResponse response)
		{
			var account = new StoreAccount();

			// Without that nested record, the account's nested part is never assigned and keeps
			// its starting value.
			if (response.store_account.recurly_account != null)
			{
				var recurlyResponse = response.store_account.recurly_account;
				account.Recurly = new StoreAccount.RecurlyAccount
				{
					EditAccountUrl = recurlyResponse.edit_account_url,
					EditBillingInfoUrl = recurlyResponse.edit_billing_info_url,
					ViewInvoicesUrl = recurlyResponse.view_invoices_url
				};
			}
			return account;
		}
	}
}
