using System;
using AirComixPCL;
using Xunit;

namespace AirComix.Tests
{
    public class LibraryRuleTests
    {
        [Fact]
        public void TokenIsRefreshedFiveMinutesBeforeItExpiresAndRemovedTokensAreGone()
        {
            var fresh = new OAuthToken { token_type = "bearer", expires_in = 3600, access_token = "a", refresh_token = "r" };
            var due = new OAuthToken { token_type = "bearer", expires_in = 3600, created = DateTime.Now.AddSeconds(-3301) };
            Assert.False(fresh.TimeToRefresh());
            Assert.True(due.TimeToRefresh());

            TokenStorage.Add("user", fresh);
            Assert.Same(fresh, TokenStorage.Get("user"));
            Assert.False(TokenStorage.NeedRefreshToken("user"));
            TokenStorage.Remove("user");
            Assert.Null(TokenStorage.Get("user"));
            Assert.True(TokenStorage.NeedRefreshToken("user"));
        }
    }
}
