using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace VAST4
{
#pragma warning disable 1591

	[System.Serializable]
	[GeneratedCode("xsd", "4.6.1055.0")]
	[XmlTypeAttribute(AnonymousType=true)]
	public enum AdDefinitionBase_typePricingModel {
        CPC,
        CPM,
        CPE,
        CPV,
        cpc,
        cpm,
        cpe,
        cpv,
    }

	[System.Serializable]
	[GeneratedCode("xsd", "4.6.1055.0")]
	[XmlTypeAttribute(AnonymousType=true)]
	public enum CompanionAds_Collection_typeRequired {
        all,
        any,
        none,
    }

	[System.Serializable]
	[GeneratedCode("xsd", "4.6.1055.0")]
	[XmlTypeAttribute(AnonymousType=true)]
	public enum Linear_Inline_typeMediaFilesMediaFileDelivery {
        streaming,
        progressive,
    }
#pragma warning restore 1591
}
