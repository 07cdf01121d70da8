using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace VAST4
{
#pragma warning disable 1591

	// XML-serializable classes for the part of the VAST 4 schema that the parser reads: ads,
	// inline and wrapper definitions, linear creatives with their media files and tracking
	// events, and companion banners.

	[System.Serializable]
	[GeneratedCode("xsd", "4.6.1055.0")]
	[XmlTypeAttribute(AnonymousType=true)]
	[XmlRootAttribute(Namespace="", IsNullable=false)]
	public partial class VAST {
		[XmlElementAttribute("Ad", typeof(VASTAD))]
		[XmlElementAttribute("Error", typeof(string), DataType="anyURI")]
		public object[] Items { get; set; }
	}

	[System.Serializable]
	[GeneratedCode("xsd", "4.6.1055.0")]
	[XmlTypeAttribute(AnonymousType=true)]
	public partial class VASTAD {
		[XmlElementAttribute("InLine", typeof(Inline_type))]
		[XmlElementAttribute("Wrapper", typeof(Wrapper_type))]
		public object Item { get; set; }
	}

	[System.Serializable]
	[GeneratedCode("xsd", "4.6.1055.0")]
	[XmlIncludeAttribute(typeof(Wrapper_type))]
	[XmlIncludeAttribute(typeof(Inline_type))]
	public partial class AdDefinitionBase_type {
		[XmlElementAttribute("Error")]
		public string[] Error { get; set; }

		[XmlElementAttribute("Impression")]
		public Impression_type[] Impression { get; set; }
	}

	[System.Serializable]
	[GeneratedCode("xsd", "4.6.1055.0")]
	public partial class Impression_type {
		[XmlTextAttribute(DataType="anyURI")]
		public string Value { get; set; }
	}

	[System.Serializable]
	[GeneratedCode("xsd", "4.6.1055.0")]
	public partial class Inline_type : AdDefinitionBase_type {
		[XmlArrayItemAttribute("Creative", IsNullable=false)]
		public Creative_Inline_type[] Creatives { get; set; }
	}

	[System.Serializable]
	[GeneratedCode("xsd", "4.6.1055.0")]
	public partial class Wrapper_type : AdDefinitionBase_type {
		[XmlElementAttribute(DataType="anyURI")]
		public string VASTAdTagURI { get; set; }

		[XmlArrayItemAttribute("Creative", IsNullable=false)]
		public Creative_Wrapper_type[] Creatives { get; set; }
	}

	[System.Serializable]
	[GeneratedCode("xsd", "4.6.1055.0")]
	public partial class Creative_Inline_type {
		public Linear_Inline_type Linear { get; set; }

		public CompanionAds_Collection_type CompanionAds { get; set; }
	}

	[System.Serializable]
	[GeneratedCode("xsd", "4.6.1055.0")]
	public partial class Creative_Wrapper_type {
		public Linear_Wrapper_type Linear { get; set; }
	}

	[System.Serializable]
	[GeneratedCode("xsd", "4.6.1055.0")]
	public partial class Linear_Inline_type {
		[XmlElementAttribute(DataType="time")]
		public System.DateTime Duration { get; set; }

		public Linear_Inline_typeMediaFiles MediaFiles { get; set; }

		[XmlArrayItemAttribute("Tracking", IsNullable=false)]
		public TrackingEvents_typeTracking[] TrackingEvents { get; set; }
	}

	[System.Serializable]
	[GeneratedCode("xsd", "4.6.1055.0")]
	public partial class Linear_Wrapper_type {
		[XmlArrayItemAttribute("Tracking", IsNullable=false)]
		public TrackingEvents_typeTracking[] TrackingEvents { get; set; }
	}

	[System.Serializable]
	[GeneratedCode("xsd", "4.6.1055.0")]
	[XmlTypeAttribute(AnonymousType=true)]
	public partial class Linear_Inline_typeMediaFiles {
		[XmlElementAttribute("MediaFile")]
		public Linear_Inline_typeMediaFilesMediaFile[] MediaFile { get; set; }
	}

	[System.Serializable]
	[GeneratedCode("xsd", "4.6.1055.0")]
	[XmlTypeAttribute(AnonymousType=true)]
	public partial class Linear_Inline_typeMediaFilesMediaFile {
		[XmlAttributeAttribute()]
		public string id { get; set; }

		[XmlAttributeAttribute()]
		public Linear_Inline_typeMediaFilesMediaFileDelivery delivery { get; set; }

		[XmlAttributeAttribute()]
		public string type { get; set; }

		[XmlAttributeAttribute(DataType="integer")]
		public string width { get; set; }

		[XmlAttributeAttribute(DataType="integer")]
		public string height { get; set; }

		[XmlAttributeAttribute()]
		public string codec { get; set; }

		[XmlAttributeAttribute(DataType="integer")]
		public string bitrate { get; set; }

		[XmlAttributeAttribute(DataType="integer")]
		public string minBitrate { get; set; }

		[XmlAttributeAttribute(DataType="integer")]
		public string maxBitrate { get; set; }

		[XmlAttributeAttribute()]
		public bool scalable { get; set; }

		[XmlAttributeAttribute()]
		public bool maintainAspectRatio { get; set; }

		[XmlTextAttribute(DataType="anyURI")]
		public string Value { get; set; }
	}

	[System.Serializable]
	[GeneratedCode("xsd", "4.6.1055.0")]
	public partial class TrackingEvents_typeTracking {
		[XmlAttributeAttribute()]
		public string @event { get; set; }

		[XmlTextAttribute(DataType="anyURI")]
		public string Value { get; set; }
	}

	[System.Serializable]
	[GeneratedCode("xsd", "4.6.1055.0")]
	public partial class CompanionAds_Collection_type {
		[XmlElementAttribute("Companion")]
		public Companion_type[] Companion { get; set; }
	}

	[System.Serializable]
	[GeneratedCode("xsd", "4.6.1055.0")]
	public partial class Companion_type {
		[XmlElementAttribute("StaticResource")]
		public Companion_typeStaticResource[] StaticResource { get; set; }

		[XmlElementAttribute(DataType="anyURI")]
		public string CompanionClickThrough { get; set; }

		[XmlArrayItemAttribute("Tracking", IsNullable=false)]
		public TrackingEvents_typeTracking[] TrackingEvents { get; set; }

		[XmlAttributeAttribute(DataType="integer")]
		public string width { get; set; }

		[XmlAttributeAttribute(DataType="integer")]
		public string height { get; set; }
	}

	[System.Serializable]
	[GeneratedCode("xsd", "4.6.1055.0")]
	[XmlTypeAttribute(AnonymousType=true)]
	public partial class Companion_typeStaticResource {
		[XmlTextAttribute(DataType="anyURI")]
		public string Value { get; set; }
	}
#pragma warning restore 1591
}
