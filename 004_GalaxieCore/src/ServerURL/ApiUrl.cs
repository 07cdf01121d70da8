/*
 * Holds the API base host paths for test and production, without a scheme.
 */
namespace Galaxie.Core.ServerURL
{
    public static class ApiUrl
    {
        public const string API_BASE_URL_TEST = "test-vip-api.musicservice.example/api/";
        public const string API_BASE_URL_PROD = "vip-api.musicservice.example/api/";
    }
}
