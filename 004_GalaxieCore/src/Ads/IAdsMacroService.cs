using System;

namespace Galaxie.Core.Ads
{
    /// <summary>
    /// Replaces the [MACRO] markers of an ad URL with their current values.
    /// </summary>
    public interface IAdsMacroService : IDisposable
    {
        string ApplyMacro(string value);
    }
}
