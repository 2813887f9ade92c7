/*
 * Checks when a one-hour bearer token says it is due for refresh.
 */
using System;
using AirComixPCL;
using Xunit;

namespace AirComix.Tests
{
    public class LibraryRuleTests
    {
        [Fact]
        public void TokenIsRefreshedFiveMinutesBeforeItExpires()
        {
            var fresh = new OAuthToken { token_type = "bearer", expires_in = 3600 };
            // Made 3301 s ago, 299 of its 3600 s remain, under five minutes.
            var due = new OAuthToken { token_type = "bearer", expires_in = 3600, created = DateTime.Now.AddSeconds(-3301) };
            Assert.False(fresh.TimeToRefresh());
            Assert.True(due.TimeToRefresh());
        }
    }
}
