using System;

namespace Galaxie.Core.Legacy.Component
{
    /// <summary>
    /// Marks a legacy component whose native view is disposed with the view tree that holds it.
    /// </summary>
    public interface IStingrayDisposable : IDisposable
    {
    }
}
