/*
 * Shares a Channel, tagged with its ShareFrom origin, and is disposable.
 */
using System;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Service
{
	public interface IShareMusic : IDisposable
	{
		void ShareChannel(Channel channel, ShareFrom shareFrom);
	}
}
