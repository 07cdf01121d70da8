using Galaxie.Core.Data.Model;
using System.Collections.Generic;
using System.Linq;

namespace Galaxie.Core.Service
{
	/// <summary>
	/// This class holds state for the MixManager to function.
	/// 
	/// It was split off from the MixManager to make the creation of a new MixManager
	/// as light as possible.
	/// </summary>
	public class MixManagerData
	{
		/// <summary>
		///	Gets the mix by channel so long as that mix is loaded
		/// </summary>
		/// <param name="channel">Channel</param>
		internal ChannelMix GetMixByChannel(Channel channel)
		{
			// Matches on the mix's Mix id against the channel id; returns null when no mix for
			// that channel has been loaded.
			return ChannelMixes.FirstOrDefault(mix => mix.Mix.Id == channel.Id);
		}
		
		/// <summary>
		/// Never replaced, only mutated, so callers may keep a reference to this list.
		/// </summary>
		public List<ChannelMix> ChannelMixes { get; } = new List<ChannelMix>();
		
		/// <summary>
		/// Used whenever the mix manager has disposed of UI elements.
		/// </summary>
		public bool IsDisposed { get; set; }
	}
}
