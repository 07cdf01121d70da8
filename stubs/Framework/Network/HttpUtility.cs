// Stands in for the maker's framework query-string helper (Stingray.UI.Network.HttpUtility): splits the query of a
// link into its names and values. Values are kept as they are written (callers unescape them where they need to).
using System;
using System.Collections.Generic;

namespace Stingray.UI.Network
{
	public static class HttpUtility
	{
		/// <summary>The parameters of the link's query; a name given twice keeps its last value.</summary>
		public static Dictionary<string, string> ParseQueryString(Uri uri)
		{
			return ParseQueryString(uri.Query);
		}

		/// <summary>
		/// The parameters after the '?': the text is split at '?' and '&amp;' and its first piece is the part before the
		/// query, so a text without a leading '?' loses its first parameter. A parameter without '=' has an empty value.
		/// </summary>
		public static Dictionary<string, string> ParseQueryString(string query)
		{
			var parameters = new Dictionary<string, string>();
			var pieces = (query ?? string.Empty).Split('?', '&');
			for (var i = 1; i < pieces.Length; i++)
			{
				if (pieces[i].Length == 0)
				{
					continue;
				}
				var equals = pieces[i].IndexOf('=');
				if (equals < 0)
				{
					parameters[pieces[i]] = string.Empty;
				}
				else
				{
					parameters[pieces[i].Substring(0, equals)] = pieces[i].Substring(equals + 1);
				}
			}
			return parameters;
		}
	}
}
