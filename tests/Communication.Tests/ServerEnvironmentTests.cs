/*
 * Checks ServerEnvironmentParser.Parse on API bases with and without a scheme: a plain "vip-api"
 * host gives Production, "stage-" gives Staging, "test-" and "api-test" give Nonprod, and "dev01-"
 * gives Volatile.
 */
using Communication.AppServer;
using Xunit;

namespace Communication.Tests
{
    public class ServerEnvironmentTests
    {
        [Theory]
        [InlineData("vip-api.musicservice.example/api/", ServerEnvironment.Production)]
        [InlineData("https://stage-vip-api.media.example/api/", ServerEnvironment.Staging)]
        [InlineData("test-vip-api.musicservice.example/api/", ServerEnvironment.Nonprod)]
        [InlineData("api-test.example/api/", ServerEnvironment.Nonprod)]
        [InlineData("dev01-vip-api.media.example/api/", ServerEnvironment.Volatile)]
        public void TheEnvironmentComesFromTheApiHostsFirstLabel(string apiBase, ServerEnvironment expected)
        {
            Assert.Equal(expected, ServerEnvironmentParser.Parse(apiBase));
        }
    }
}
