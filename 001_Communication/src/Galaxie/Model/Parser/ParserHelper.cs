/*
 * Joins highlight coordinate strings into one comma-separated string.
 */
using System.Collections.Generic;
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Model;

namespace Communication.Galaxie.Model.Parser {
    public static class ParserHelper
    {
        public static string RetrieveHighlightCoordinates(IList<string> nameHighlightCoordinates)
        {
            string result = "";
            foreach (string nameHighlightCoordinate in nameHighlightCoordinates)
            {
                // The comma is skipped while result is still empty. So ["", "a", "", "b"] gives
                // "a,,b", and an empty list gives an empty string.
                if (!string.IsNullOrEmpty(result))
                {
                    result = result + ",";
                }
                result += nameHighlightCoordinate;
            }
            return result;
        }
    }
}
