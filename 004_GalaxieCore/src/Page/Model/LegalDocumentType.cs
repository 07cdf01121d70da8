/*
 * Names the two legal document types: privacy policies and the EULA.
 */
namespace Galaxie.Core.Page.Model
{
	public enum LegalDocumentType
	{
		PrivacyPolicies,
		EULA
	}
}
