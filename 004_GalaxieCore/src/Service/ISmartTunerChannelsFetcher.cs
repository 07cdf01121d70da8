/*
 * Asynchronously returns an immutable list of smart tuner channels and has a settable seed channel
 * id.
 */
using System.Collections.Immutable;
using System.Threading.Tasks;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Service
{
	public interface ISmartTunerChannelsFetcher
	{
		string SeedChannelId { get; set; }

		Task<ImmutableList<Channel>> GetSmartTunerChannels();
	}
}
