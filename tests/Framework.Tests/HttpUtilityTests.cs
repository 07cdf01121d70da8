using System;
using Stingray.UI.Network;
using Xunit;

namespace Framework.Tests
{
	public class HttpUtilityTests
	{
		[Fact]
		public void ALinksQueryGivesItsRawValues_ATextWithoutQuestionMarkLosesItsFirstPiece()
		{
			var link = HttpUtility.ParseQueryString(new Uri("app://operator/42?token=a%3Db&flag&token=c"));
			Assert.Equal("c", link["token"]);
			Assert.Equal("", link["flag"]);

			var escaped = HttpUtility.ParseQueryString("?cust_params=a%3D1%26b%3D2");
			Assert.Equal("a%3D1%26b%3D2", escaped["cust_params"]);

			var bare = HttpUtility.ParseQueryString("a=1&b=2");
			Assert.False(bare.ContainsKey("a"));
			Assert.Equal("2", bare["b"]);
		}
	}
}
