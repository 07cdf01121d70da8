/*
 * Key name handed to marketing cloud initialization as its OpenDirectKey.
 */
namespace SylaTor
{
    public class AndroidConstants
    {
        public const string MARKETINGCLOUD_OPENDIRECT_KEY = "MarketingCloudOpenDirectKey";
    }
}
