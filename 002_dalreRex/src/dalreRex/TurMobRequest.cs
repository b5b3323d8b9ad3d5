/*
 * Looks up a taxpayer by tax or identity number on a remote identity service. GetTurMob returns
 * the taxpayer record, and GetGibUser returns the account with its aliases. Both send the bearer
 * token held in the shared LastToken, which GetToken fills through a password-grant token request.
 * On a 401 or 403 reply, a lookup calls GetToken and then repeats itself once with tokenYenilendi
 * set, so the token is renewed only when refused. On failure GetTurMob throws a wrapped exception,
 * while GetGibUser returns an empty GibUser.
 */
using System;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net;
using System.Collections.Generic;

namespace dalreRex
{
    public static class TurMobRequest
    {


        /// <summary>
        /// Every failure surfaces as a new Exception whose message is the prefix plus the inner
        /// message, without the inner exception attached. This includes a non-success status after
        /// the one retry and a JSON error.
        /// </summary>
        public static async Task<TurMobModel.TurMobUser> GetTurMob(string vknTckn, bool tokenYenilendi = false)
        {
            try
            {
                using (var client = new HttpClient())
                using (var request = new HttpRequestMessage(HttpMethod.Get, $"https://identity.posvendor.example/api/app/turmob/tax-payer-by-vkn-tckn?vknTckn={vknTckn}"))
                {
                    request.Headers.Add("accept", "text/plain");
                    // access_token is null until GetToken succeeds, so the first call sends
                    // "Bearer " alone and relies on a 401 or 403 reply to obtain a token.
                    request.Headers.Add("Authorization", "Bearer " + LastToken.access_token);
                    request.Headers.Add("X-Requested-With", "XMLHttpRequest");

                    var response = await client.SendAsync(request);


                    // A new token is fetched and the whole lookup repeats, once. If fetching fails,
                    // EnsureSuccessStatusCode below throws for the original status.
                    if (response.StatusCode == HttpStatusCode.Unauthorized || response.StatusCode == HttpStatusCode.Forbidden)
                    {
                        if (!tokenYenilendi && await GetToken())
                            return await GetTurMob(vknTckn, true);
                    }

                    response.EnsureSuccessStatusCode();

                    var responseBody = await response.Content.ReadAsStringAsync();



                    // A JSON body of null yields a null result rather than an exception.
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<TurMobModel.TurMobUser>(responseBody);
                }
            }
            catch (Exception E)
            {

                throw new Exception("Sorgulamada Hata :" + E.Message);
            }

        }

        /// <summary>
        /// Never throws for lookup failures. An empty or null number, any HTTP or parse error, and
        /// a 401 or 403 that outlasts the one retry all return a new GibUser whose status and data
        /// are null, so callers must check data for null.
        /// </summary>
        public static async Task<GibUserModel.GibUser> GetGibUser(string vknTckn, bool tokenYenilendi = false)
        {
            try
            {
                if (string.IsNullOrEmpty(vknTckn)) return new GibUserModel.GibUser();
                using (var client = new HttpClient())
                using (var request = new HttpRequestMessage(HttpMethod.Get, $"https://identity.posvendor.example/api/app/gib-user/by-vkn-tckn?vknTckn={vknTckn}"))
                {
                    request.Headers.Add("accept", "text/plain");
                    request.Headers.Add("Authorization", "Bearer " + LastToken.access_token);
                    request.Headers.Add("X-Requested-With", "XMLHttpRequest");

                    var response = await client.SendAsync(request);


                    // This is the same one-time renewal as in GetTurMob. If GetToken fails,
                    // EnsureSuccessStatusCode throws and the catch turns that into an empty
                    // GibUser.
                    if (response.StatusCode == HttpStatusCode.Unauthorized || response.StatusCode == HttpStatusCode.Forbidden)
                    {
                        if (!tokenYenilendi && await GetToken())
                            return await GetGibUser(vknTckn, true);
                    }

                    response.EnsureSuccessStatusCode();

                    var responseBody = await response.Content.ReadAsStringAsync();



                    return Newtonsoft.Json.JsonConvert.DeserializeObject<GibUserModel.GibUser>(responseBody);
                }
            }
            catch (Exception)
            {

                return new GibUserModel.GibUser();
            }

        }
        /// <summary>
        /// Mirrors the gib-user response: GibUser wraps a status block and a data block, and data
        /// lists the account's aliases.
        /// </summary>
        public class GibUserModel
        {
            public class Alias
            {
                public string documentType { get; set; }
                public string alias { get; set; }
                public int aliasType { get; set; }
                public int aliasTypeInt { get; set; }
                public DateTime createdOn { get; set; }
                public object deletedOn { get; set; }
            }

            public class Data
            {
                public string identifier { get; set; }
                public string name { get; set; }
                public DateTime firstCreationTime { get; set; }
                public string accountType { get; set; }
                public List<Alias> aliases { get; set; }
                public bool isDisabled { get; set; }
            }

            public class GibUser
            {
                public Status status { get; set; }
                public Data data { get; set; }
            }

            public class Status
            {
                public bool success { get; set; }
                /// <summary>
                /// message and code are typed as object so any JSON value, including null,
                /// deserializes without a type mismatch.
                /// </summary>
                public object message { get; set; }
                public object code { get; set; }
            }
        }

        /// <summary>
        /// Mirrors the taxpayer response. isActive and the work dates stay strings as received, and
        /// taxPayerAddress entries are untyped objects.
        /// </summary>
        public class TurMobModel
        {
            public class Data
            {
                public string taxId { get; set; }
                public string tckn { get; set; }
                public string name { get; set; }
                public string surname { get; set; }
                public string title { get; set; }
                public string fathersName { get; set; }
                public string taxOfficeName { get; set; }
                public string taxOfficeCode { get; set; }
                public string companyType { get; set; }
                public string isActive { get; set; }
                public List<NaceDefinition> naceDefinition { get; set; }
                public List<object> taxPayerAddress { get; set; }
                public string startDateOfWork { get; set; }
                public string leaveDateOfWork { get; set; }
                public string identityTitle { get; set; }
            }

            public class NaceDefinition
            {
                public string activityName { get; set; }
                public string activityCode { get; set; }
                public string activityItemNo { get; set; }
            }

            public class TurMobUser
            {
                public Status status { get; set; }
                public Data data { get; set; }
            }

            public class Status
            {
                public bool success { get; set; }
                public object message { get; set; }
                public object code { get; set; }
            }
        }

        /// <summary>
        /// Returns true only when the endpoint answers 200, and LastToken then takes the parsed
        /// body. A 2xx status other than 200 returns false and leaves LastToken unchanged. Any
        /// exception, including a non-2xx status raised by EnsureSuccessStatusCode, resets
        /// LastToken to an empty Token and returns false.
        /// </summary>
        public static async Task<bool> GetToken()
        {
            try
            {
                string setPostUrlAndData = "grant_type=password&client_id=YOUR_CLIENT_ID&client_secret=YOUR_CLIENT_SECRET&scope=IdentificationServer&username=YOUR_USERNAME&password=YOUR_PASSWORD";
                using (var httpClient = new HttpClient())
                using (var request = new HttpRequestMessage(new HttpMethod("POST"), "https://identity.posvendor.example/connect/token"))
                {
                    // The content type is set explicitly because StringContent defaults to
                    // text/plain, while the form body needs application/x-www-form-urlencoded.
                    request.Content = new StringContent(setPostUrlAndData);
                    request.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/x-www-form-urlencoded");

                    var response = await httpClient.SendAsync(request);

                    response.EnsureSuccessStatusCode();

                    if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        string Data = await response.Content.ReadAsStringAsync();

                        LastToken = Newtonsoft.Json.JsonConvert.DeserializeObject<Token>(Data);
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception)
            {

                LastToken = new Token();
                return false;
            }
        }

        /// <summary>
        /// Shared by every lookup and replaced whole by GetToken rather than changed field by
        /// field.
        /// </summary>
        public static Token LastToken = new Token();
        public class Token
        {
            public string access_token { get; set; }
            public string token_type { get; set; }
            /// <summary>
            /// Holds the token lifetime in seconds, as in the OAuth token response. The code here
            /// never reads it and renews only after a 401 or 403.
            /// </summary>
            public int expires_in { get; set; }
        }
    }
}
