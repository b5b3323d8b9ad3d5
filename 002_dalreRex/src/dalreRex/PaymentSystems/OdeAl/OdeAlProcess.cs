/*
 * Talks to a payment service over HTTP in three blocking steps. GetToken posts credentials to an
 * auth host and stores the returned token in the shared static BearerToken. BasketTransfer and
 * GetBasketStatus then post JSON to a basket host and send that value as the Authorization header.
 * GetToken must succeed before either basket call, because BearerToken starts empty and only
 * GetToken sets it. BasketTransfer does not return the transfer reply: on success it asks
 * GetBasketStatus for the basket by its referenceCode and returns that result. Every failure is
 * rethrown as a new Exception that wraps the cause.
 */
using System;

namespace dalreRex.PaymentSystems.OdeAl
{
   public static class OdeAlProcess
   {
        /// <summary>
        /// Holds the full header value, prefix included, so a token abc is stored as "Bearer abc".
        /// It is shared by every caller of this static class, so a later GetToken replaces it for
        /// all basket calls.
        /// </summary>
        static internal string BearerToken = "";

        /// <summary>
        /// ODEALBASEURL, set by the caller; when not empty it replaces both service hosts.
        /// </summary>
        static public string baseUrl = "";

        /// <summary>
        /// Returns the bare token and stores the prefixed form in BearerToken. Only the three
        /// arguments vary; the other model fields are fixed.
        /// </summary>
        static public string GetToken(string VeMail, string Vpassrowd, string VcustomerIdentity )
        {
            try
            {
                basketModel.AccessToken model = new basketModel.AccessToken()
                {
                    customerIdentity = VcustomerIdentity,
                    eMail = VeMail,
                    password = Vpassrowd,
                    mobilePhone = "5000000000",
                    name = "Bellavex",
                    surname = "SYSPOS",
                    
                };

                System.Net.Http.HttpClient http = new System.Net.Http.HttpClient();
                System.Net.Http.HttpRequestMessage request = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, (string.IsNullOrEmpty(baseUrl) ? "https://authapitest.vuk507.com" : baseUrl) + "/v1/Auth/AccessToken");
                request.Headers.Add("accept", "text/plain");
                var content = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(model), null, "application/json");
                request.Content = content;
                var response = http.SendAsync(request).GetAwaiter().GetResult();
                // Any non-2xx status throws here and lands in the catch below, so BearerToken
                // keeps its earlier value.
                response.EnsureSuccessStatusCode();
                string body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                // If the body deserializes to null, reading accessToken throws and is wrapped like
                // any other failure.
                basketModel.AccessTokenResponseBody.Root Response = Newtonsoft.Json.JsonConvert.DeserializeObject<basketModel.AccessTokenResponseBody.Root>(body);
                BearerToken = "Bearer " + Response.accessToken;
                return Response.accessToken;
            }
            catch (Exception Ex)
            {
                throw new Exception("Token Alınamadı", Ex); 
            }
        }

        static public basketModel.Basket BasketTransfer(basketModel.Basket basket) 
        {
            // Declared outside the try so the catch can use any response text already read as its
            // message. It stays empty if sending itself fails.
            string body = "";
             try
            {

           


            System.Net.Http.HttpClient http = new System.Net.Http.HttpClient();
            System.Net.Http.HttpRequestMessage request = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, (string.IsNullOrEmpty(baseUrl) ? "https://odealapitest.vuk507.com" : baseUrl) + "/v1/Basket/BasketTransfer");
            request.Headers.Add("Authorization", BearerToken);
            var content = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(basket), null, "application/json");
            request.Content = content;
            
            var response = http.SendAsync(request).GetAwaiter().GetResult();


            // Only 200 counts as success. Any other status, including other 2xx codes, goes to the
            // else branch.
            if (response.StatusCode == System.Net.HttpStatusCode.OK) 
            {
                response.EnsureSuccessStatusCode();
                
                // The transfer reply is read but not parsed; the returned basket comes from the
                // status query.
                body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                // Uses the same BearerToken. If this call throws, the catch below rethrows with
                // the transfer body as its message.
                basketModel.Basket ResultObj = OdeAlProcess.GetBasketStatus( basket.referenceCode);

                return ResultObj;

            }
            else
            {
                body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                // The catch below catches this and wraps it again, so callers see the reply text
                // as both the outer and the inner message.
                throw new Exception(body);
            }
             }
            catch (Exception Ex)
            {
                throw new Exception(body, Ex);
            }
        }

        static public basketModel.Basket GetBasketStatus(string VreferenceCode)
        {
            try
            {
                basketModel.StatusReferenceCode objModel = new basketModel.StatusReferenceCode(){ referenceCode = VreferenceCode};

                System.Net.Http.HttpClient http = new System.Net.Http.HttpClient();
                System.Net.Http.HttpRequestMessage request = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, (string.IsNullOrEmpty(baseUrl) ? "https://odealapitest.vuk507.com" : baseUrl) + "/v1/Basket/GetBasketStatus");
                request.Headers.Add("accept", "text/plain");
                request.Headers.Add("Authorization", BearerToken);
                var content = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(objModel), null, "application/json");
                request.Content = content;
                var response = http.SendAsync(request).GetAwaiter().GetResult();
                string body;

                // As in BasketTransfer, only status 200 is accepted; for any other status the
                // reply body becomes the inner exception's message.
                if (response.StatusCode == System.Net.HttpStatusCode.OK) 
                {
                    response.EnsureSuccessStatusCode();
                    body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<basketModel.Basket>(body);
                }
                else
                {
                    body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    throw new Exception(body);

                }
            }
            catch (Exception Ex)
            {
                // The message is fixed; the cause, including any non-200 reply body, is in
                // InnerException.
                throw new Exception("Sorgulama Hata", Ex);

            }
        

        }

    }
}
