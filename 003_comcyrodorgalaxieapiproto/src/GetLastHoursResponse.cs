/*
 * Defines a protobuf-net message carrying a repeated list of GPlayingDetails as field 1, with an
 * extension slot for fields it doesn't declare.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using global::System.ComponentModel;

namespace com.cyrodor.galaxie.api.proto
{
	[Serializable, ProtoContract(Name=@"GetLastHoursResponse")]
	public class GetLastHoursResponse : IExtensible
	{
		private IExtension extensionObject;
		
	  /// <summary>
	  /// The list is created up front and has no setter, so deserialization appends into it and it
	  /// is never null.
	  /// </summary>
	  private readonly List<GPlayingDetails> _playing_detail = new List<GPlayingDetails>();
		[ProtoMember(1, Name=@"playing_detail", DataFormat = DataFormat.Default)]
		public List<GPlayingDetails> playing_detail
		{
			get { return _playing_detail; }
		}
	  
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
