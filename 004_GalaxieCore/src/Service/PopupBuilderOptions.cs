/*
 * Flag bits for popup building: Premium | Vibes gives 3, and None is 0.
 */
using System;

namespace Galaxie.Core.Service
{
	[Flags]
	public enum PopupBuilderOptions
	{
		None = 0,
		Premium = 1,
		Vibes = 2
	}
}
