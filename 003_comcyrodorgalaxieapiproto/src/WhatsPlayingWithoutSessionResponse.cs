/*
 * Declares a protobuf-net message whose only declared field, number 1, is a repeated
 * GPlayingDetails list; undeclared incoming fields go to the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.cyrodor.galaxie.api.proto
{
	[Serializable, ProtoContract(Name=@"WhatsPlayingWithoutSessionResponse")]
	public class WhatsPlayingWithoutSessionResponse : IExtensible
	{
		private IExtension extensionObject;
		
	  private readonly List<GPlayingDetails> _playing_detail = new List<GPlayingDetails>();
		[ProtoMember(1, Name=@"playing_detail", DataFormat = DataFormat.Default)]
		public List<GPlayingDetails> playing_detail
		{
			get { return _playing_detail; }
		}
	  
		/// <summary>
		/// The extension store is created on demand only when createIfMissing is true; otherwise
		/// the current one, possibly null, is returned.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
