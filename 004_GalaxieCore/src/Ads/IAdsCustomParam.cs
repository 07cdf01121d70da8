/*
 * The Add methods take the caller's dictionary and return nothing, so their output is whatever
 * they place in it. The two Create methods then take that dictionary with an ad URL and return the
 * URL to use.
 */
using System;
using System.Collections.Generic;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Ads
{
    /// <summary>
    /// Fills the targeting parameters sent with ad requests and puts them into ad URLs.
    /// </summary>
    public interface IAdsCustomParam : IDisposable
    {
        void AddAdsTrackingId(IDictionary<string, string> customParameters);

        /// <summary>
        /// Takes the channel explicitly; the overload below receives only the dictionary to fill.
        /// </summary>
        void AddChannelAndGenre(Channel channel, IDictionary<string, string> customParameters);

        void AddChannelAndGenre(IDictionary<string, string> customParameters);

        void AddIpAddress(IDictionary<string, string> customParameters);

        void AddLanguage(IDictionary<string, string> customParameters);

        void AddOperator(IDictionary<string, string> customParameters);

        /// <summary>
        /// Hands back a new string rather than changing adsUrl, since strings are immutable.
        /// </summary>
        string CreateNewUrlWithCustomTargetingParameters(string adsUrl, IDictionary<string, string> customParameters);

        string CreateNewUrlWithCustomParametersAndRdid(string adsUrl, IDictionary<string, string> customParameters);
    }
}
