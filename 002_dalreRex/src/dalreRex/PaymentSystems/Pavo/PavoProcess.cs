/*
 * Sends each device operation as an HTTP POST of a JSON body to baseUrl plus a fixed path, and
 * turns the JSON reply into the matching response type. All six methods take the same path: create
 * a new HttpClient with the timeout field in seconds, serialize the model with Newtonsoft, send
 * it, require a success status, then deserialize only when the status is exactly 200 OK. Any
 * failure along the way is rethrown as a plain Exception that carries only the original message.
 * This covers network errors, timeouts, a non-success status and unreadable JSON. The class
 * enforces no order between calls.
 */
using System;
using System.Net.Http;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace dalreRex.PaymentSystems.Pavo
{
    public class PavoProcess
    {
        /// <summary>
        /// Static, so every instance shares one value and changing it redirects all later calls.
        /// Each method appends its path (for example "/Login") directly, so a trailing slash here
        /// would produce "//Login".
        /// </summary>
        public static string baseUrl = "http://192.168.137.219:4568";

        /// <summary>
        /// Seconds. It is read at the start of each call, so a change affects only calls made
        /// afterwards. With 60, a request that takes longer than one minute is cancelled and ends
        /// in the catch block.
        /// </summary>
        public int timeout = 60;

        /// <summary>
        /// Posts the invoice to /CompleteSale and returns the parsed reply. It is the only method
        /// that also sends Connection: close, which asks the server to drop the connection after
        /// replying.
        /// </summary>
        public async Task<PavoSendInvoiceResponse.InvoiceResponse> CompleteSale(PavoSendInvoiceModel.Invoice pavoSendInvoiceModel)
        {
            try
            {
                // A new client per call, so no headers or settings carry over between methods. The
                // timeout must be set before the first send, because HttpClient refuses changes to
                // it once a request has started.
                HttpClient client = new HttpClient();
                client.Timeout = TimeSpan.FromSeconds(timeout);
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, baseUrl + "/CompleteSale");
                request.Headers.Add("Connection", "close");
                string Json = JsonConvert.SerializeObject(pavoSendInvoiceModel);
                // A null encoding makes StringContent use UTF-8, and the media type sets
                // Content-Type to application/json.
                var content = new StringContent(Json, null, "application/json");
                request.Content = content;
                var response = await client.SendAsync(request);
                // Throws HttpRequestException for any status outside 200–299, so the branch below
                // is reached only with a 2xx status.
                response.EnsureSuccessStatusCode();
                // A 2xx status other than 200 (for example 204) skips deserialization and returns
                // null. Callers must therefore handle a null result as well as exceptions.
                if(response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    string JsonReturnData = await response.Content.ReadAsStringAsync();
                    // An empty body deserializes to null. Unknown JSON keys are ignored, and
                    // missing ones keep their default values.
                    PavoSendInvoiceResponse.InvoiceResponse SendInvoiceResponse = JsonConvert.DeserializeObject<PavoSendInvoiceResponse.InvoiceResponse>(JsonReturnData);
                    return SendInvoiceResponse;
                }
                return null;
            }
            catch(Exception E)
            {
                // Wraps whatever was thrown in a new Exception with the same message. The original
                // type (for example TaskCanceledException on a timeout) and its stack trace are
                // not kept, so callers can tell failures apart only by the message text.
                throw new Exception(E.Message);
            }
        }

        /// <summary>
        /// Follows the same steps as CompleteSale but posts to /Pairing and sends no Connection
        /// header.
        /// </summary>
        public async Task<PavoPairResponse.PairResponse> Pairing(PavoPairModel.Pair pavoPairModel)
        {
            try
            {
                HttpClient client = new HttpClient();
                client.Timeout = TimeSpan.FromSeconds(timeout);
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, baseUrl + "/Pairing");
                string Json = JsonConvert.SerializeObject(pavoPairModel);
                var content = new StringContent(Json, null, "application/json");
                request.Content = content;
                var response = await client.SendAsync(request);
                response.EnsureSuccessStatusCode();
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    string JsonReturnData = await response.Content.ReadAsStringAsync();
                    PavoPairResponse.PairResponse pairResponse = JsonConvert.DeserializeObject<PavoPairResponse.PairResponse>(JsonReturnData);
                    return pairResponse;
                }
                return null;
            }
            catch (Exception E)
            {
                throw new Exception(E.Message);
            }
        }

        /// <summary>
        /// Posts to /CreateReport. In the reply, Data can nest further Data entries through its
        /// datas list.
        /// </summary>
        public async Task<PavoReportResponse.ReportRespons> PavoReport(PavoReportModel.Report pavoReportModel)
        {
            try
            {
                HttpClient client = new HttpClient();
                client.Timeout = TimeSpan.FromSeconds(timeout);
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, baseUrl + "/CreateReport");
                string Json = JsonConvert.SerializeObject(pavoReportModel);
                var content = new StringContent(Json, null, "application/json");
                request.Content = content;
                var response = await client.SendAsync(request);
                response.EnsureSuccessStatusCode();
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    string JsonReturnData = await response.Content.ReadAsStringAsync();
                    PavoReportResponse.ReportRespons pairResponse = JsonConvert.DeserializeObject<PavoReportResponse.ReportRespons>(JsonReturnData);
                    return pairResponse;
                }
                return null;
            }
            catch (Exception E)
            {
                throw new Exception(E.Message);
            }
        }

        /// <summary>
        /// Posts the login model to /Login. The LoginLogout reply type is shared with PavoLogout,
        /// so both are checked through HasError and Data.Errors in the same way.
        /// </summary>
        public async Task<PavoLoginLogoutResponse.LoginLogout> PavoLogin(PavoLoginModel.Login pavoLoginModel)
        {
            try
            {
                HttpClient client = new HttpClient();
                client.Timeout = TimeSpan.FromSeconds(timeout);
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, baseUrl + "/Login");
                string Json = JsonConvert.SerializeObject(pavoLoginModel);
                var content = new StringContent(Json, null, "application/json");
                request.Content = content;
                var response = await client.SendAsync(request);
                response.EnsureSuccessStatusCode();
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    string JsonReturnData = await response.Content.ReadAsStringAsync();
                    PavoLoginLogoutResponse.LoginLogout pairResponse = JsonConvert.DeserializeObject<PavoLoginLogoutResponse.LoginLogout>(JsonReturnData);
                    return pairResponse;
                }
                return null;
            }
            catch (Exception E)
            {
                throw new Exception(E.Message);
            }
        }

        /// <summary>
        /// Posts the SaleResult model to /GetSaleResult and returns the full sale record, or null
        /// on a 2xx status other than 200.
        /// </summary>
        public async Task<PavoGetSaleResultResponse.GetSaleResult> PavoGetSaleResult(PavoGetSaleResultModel.SaleResult pavoLogoutModel)
        {
            try
            {
                HttpClient client = new HttpClient();
                client.Timeout = TimeSpan.FromSeconds(timeout);
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, baseUrl + "/GetSaleResult");
                string Json = JsonConvert.SerializeObject(pavoLogoutModel);
                var content = new StringContent(Json, null, "application/json");
                request.Content = content;
                var response = await client.SendAsync(request);
                response.EnsureSuccessStatusCode();
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    string JsonReturnData = await response.Content.ReadAsStringAsync();
                    PavoGetSaleResultResponse.GetSaleResult pairResponse = JsonConvert.DeserializeObject<PavoGetSaleResultResponse.GetSaleResult>(JsonReturnData);
                    return pairResponse;
                }
                return null;
            }
            catch (Exception E)
            {
                throw new Exception(E.Message);
            }
        }

        /// <summary>
        /// Posts to /Logout and returns the same LoginLogout shape as PavoLogin.
        /// </summary>
        public async Task<PavoLoginLogoutResponse.LoginLogout> PavoLogout(PavoLogoutModel.Logout pavoLogoutModel)
        {
            try
            {
                HttpClient client = new HttpClient();
                client.Timeout = TimeSpan.FromSeconds(timeout);
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, baseUrl + "/Logout");
                string Json = JsonConvert.SerializeObject(pavoLogoutModel);
                var content = new StringContent(Json, null, "application/json");
                request.Content = content;
                var response = await client.SendAsync(request);
                response.EnsureSuccessStatusCode();
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    string JsonReturnData = await response.Content.ReadAsStringAsync();
                    PavoLoginLogoutResponse.LoginLogout pairResponse = JsonConvert.DeserializeObject<PavoLoginLogoutResponse.LoginLogout>(JsonReturnData);
                    return pairResponse;
                }
                return null;
            }
            catch (Exception E)
            {
                throw new Exception(E.Message);
            }
        }
    }
}
