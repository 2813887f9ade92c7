/*
 * OAuthToken holds the fields of a token response plus the time it was created. TokenStorage keeps
 * one token per user id in a dictionary that is loaded lazily through PCLSaver under a fixed key
 * and saved whole after each Add or Remove. A token counts as due for refresh 300 seconds before
 * its stated expiry.
 */
using Melvibex.PCLController;
using System;
using System.Collections.Generic;

namespace AirComixPCL
{
    public class OAuthToken
    {
        public string token_type;
        public int expires_in;
        public string scope;
        public string access_token;
        public string refresh_token;

        /// <summary>
        /// A response without token_type counts as empty, as does the shared Empty instance.
        /// </summary>
        public bool IsEmpty()
        {
            return token_type == null;
        }

        /// <summary>
        /// Defaults to the construction time, and expiry is measured from it.
        /// </summary>
        public DateTime created = DateTime.Now;

        public static readonly OAuthToken Empty = new OAuthToken();

        public bool TimeToRefresh()
        {
            // Example: expires_in 3600 makes the token due 3300 seconds after created.
            var d = created.Add(TimeSpan.FromSeconds(expires_in - 300));    //5分前かどうか)
            return DateTime.Now >= d;
        }
    }

    public static class TokenStorage
    {
        /// <summary>
        /// Filled on first access from saved storage, or with an empty dictionary when nothing is
        /// saved.
        /// </summary>
        private static Dictionary<string, OAuthToken> _table = null;
        private static Dictionary<string, OAuthToken> table
        {
            get
            {
                if (_table == null)
                {
                    _table = PCLSaver.LoadObject<Dictionary<string, OAuthToken>>("NewAirComixTokenStorage");
                    if (_table == null)
                    {
                        _table = new Dictionary<string, OAuthToken>();
                    }
                }
                return _table;
            }
        }

        public static void Add(string id, OAuthToken token)
        {
            table[id] = token;
            PCLSaver.SaveObject("NewAirComixTokenStorage", table);
        }

        /// <summary>
        /// Null for an unknown id.
        /// </summary>
        public static OAuthToken Get(string id)
        {
            table.TryGetValue(id, out var token);
            return token;
        }

        public static void Remove(string id)
        {
            table.Remove(id);
            PCLSaver.SaveObject("NewAirComixTokenStorage", table);
        }

        /// <summary>
        /// An unknown id returns true, so the first use of a bookmark triggers a refresh with its
        /// stored refresh token.
        /// </summary>
        public static bool NeedRefreshToken(string id)
        {
            OAuthToken token = null;
            table.TryGetValue(id, out token);
            if (token == null)
            {
                return true;
            }
            var d = token.created.Add(TimeSpan.FromSeconds(token.expires_in - 300));    //5分前かどうか)
            return DateTime.Now >= d;
        }

        /// <summary>
        /// Returns null when the id is unknown or its token has no access token.
        /// </summary>
        public static string GetAccessToken(string id)
        {
            OAuthToken token = null;
            table.TryGetValue(id, out token);
            string accessToken = token?.access_token;
            if (accessToken == null)
            {
                accessToken = null;
            }
            return accessToken;
        }
    }
}
