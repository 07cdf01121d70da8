using Galaxie.Core.Page.Controller;
using System;

namespace Galaxie.Core.Page.DeepLink
{
    /// <summary>
    /// Holds a deep link until InitCompleted is signalled, then it can be acted on.
    /// </summary>
    public interface IDeepLinker : IDisposable
    {
        /// <summary>
        /// Analyze the link to see if it is an actionable deep link.
        /// </summary>
        /// <param name="link">The link to be analyzed</param>
        void AnalyzeDeepLinkAction(string link);

        /// <summary>
        /// Signals that the initialization is completed.
        /// </summary>
        void InitCompleted();

        /// <summary>
        /// Reset state.
        /// </summary>
        void Reset();

        /// <summary>
        /// Checks if has a waiting deep link
        /// </summary>
        /// <returns></returns>
        bool HasWaitingDeepLink();

        /// <summary>
        /// Clears the waiting deep link
        /// </summary>
        void ClearWaitingDeepLink();
    }
}
