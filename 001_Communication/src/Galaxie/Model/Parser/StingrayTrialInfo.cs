/*
 * Converts protobuf trial info into a model, mapping the access status and parsing end_date only
 * when it is non-empty.
 */
using System;
using System.Globalization;
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Request;

namespace Communication.Galaxie.Model.Parser
{
    internal class StingrayTrialInfo
    {
        public virtual Model.StingrayTrialInfo Parse( GTrialInfo trialInfo )
        {
            var model = new Model.StingrayTrialInfo { TrialStatus = trialInfo.trial_access_status.ToGalaxieTrialAccessStatus( ) };
            if ( !string.IsNullOrEmpty( trialInfo.end_date ) )
            {
                // Parsed with the device's current culture; text that does not fit that culture's
                // formats throws FormatException.
                model.EndDate = DateTime.Parse( trialInfo.end_date, CultureInfo.CurrentCulture );
            }
            return model;
        }
    }
}
