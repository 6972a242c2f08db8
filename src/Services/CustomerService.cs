/*
 * Wraps the restaurant ordering API and the SMS gateway as blocking RestSharp POST calls. Each
 * method builds a fresh client and request, executes it, and maps the JSON body to a result type
 * with Json.NET. No method throws to its caller: a non-OK status or an exception becomes a result
 * with a false status and a fixed message, or null or false for the methods returning those types.
 * Most calls send the token in an Authorization header; ValidateToken sends it as a form field and
 * SetDeliver as a token header.
 */
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Net;

namespace AlraTro.Services
{
    public static class CustomerService
    {
        /// <summary>
        /// Read once from the APIServer setting, which Program writes at startup, the first time
        /// this class is used. Later changes to that setting are not seen until the program
        /// restarts.
        /// </summary>
        static string APIServerUrl = GeneralService.GetConfigValue(ConstKeyService.APIServer);
      
        public static LoginResult Login(string UserName = "", string Password = "")
        {
            try
            {
                var client = new RestClient(APIServerUrl + "/api/ghasedak_app/login.php");
                var request = new RestRequest(Method.POST);
                request.AddParameter("username", UserName);
                request.AddParameter("password", Password);
                IRestResponse response = client.Execute(request);
                // Only a 200 status is parsed. A failed connection, which RestSharp reports
                // through a non-OK status rather than an exception, ends in the no-response
                // message below.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    var content = response.Content;
                    LoginResult loginResult = JsonConvert.DeserializeObject<LoginResult>(content);
                    // LoginToken is not read from the JSON; it copies Authorization. An empty body
                    // deserializes to null, and that null is returned as is.
                    if (loginResult != null) loginResult.LoginToken = loginResult.Authorization;
                    return loginResult;
                }
                return new LoginResult { status = false, message = "پاسخی از سرویس دهنده دریافت نشد." };
            }
            catch (Exception ) { }

            return new LoginResult { status = false, message = "خطایی رخ داده است" };
        }
        /// <summary>
        /// This is the second login step. It resends the user name and password together with the
        /// confirmation code to the confirm endpoint and maps the reply exactly as Login does.
        /// </summary>
        public static LoginResult TwoStepVerification(string code, string UserName, string Password)
        {
            try
            {
                var client = new RestClient(APIServerUrl + "/api/ghasedak_app/confirm.php");
                var request = new RestRequest(Method.POST);
                request.AddParameter("username", UserName);
                request.AddParameter("password", Password);
                request.AddParameter("confirm", code);
                IRestResponse response = client.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    var content = response.Content;
                    LoginResult loginResult = JsonConvert.DeserializeObject<LoginResult>(content);
                    if (loginResult != null) loginResult.LoginToken = loginResult.Authorization;

                    return loginResult;
                }
                return new LoginResult { status = false, message = "پاسخی از سرویس دهنده دریافت نشد." };
            }
            catch (Exception ) { }

            return new LoginResult { status = false, message = "خطایی رخ داده است" };
        }
        /// <summary>
        /// Polls the notification endpoint. On a non-empty 200 body it also saves the parsed open
        /// flag to config under OpenCloseRestaurant, as the text True or False, before returning
        /// the result.
        /// </summary>
        public static NotificationResult GetNotification(string token)
        {
            try
            {
                var client = new RestClient(APIServerUrl + "/api/ghasedak_app/win_notificationtest2.php");

                var request = new RestRequest(Method.POST);
                request.AddHeader("Authorization", token);
                IRestResponse response = client.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    var json = response.Content;
                    // Null and empty bodies get the same error message, one from each of the two
                    // checks.
                    if (json != null )
                    {
                        if (!string.IsNullOrEmpty(json))
                        {
                            NotificationResult obj = JsonConvert.DeserializeObject<NotificationResult>(json);
                            // A body holding the JSON literal null parses to null, so reading
                            // obj.open throws and the catch returns the generic error.
                            GeneralService.SetConfigValue(ConstKeyService.OpenCloseRestaurant, obj.open.ToString());
                            return obj;
                        }
                        return new NotificationResult { status = "false", message = "خطایی رخ داده است" };
                    }
                    return new NotificationResult { status = "false", message = "خطایی رخ داده است" };
                }
                return new NotificationResult { status = "false", message = "پاسخی از سرویس دهنده دریافت نشد،ارتباط اینترنت خود را بررسی نمائید" };
            }
            catch (Exception) {
                
            }
            return new NotificationResult { status = "false", message = "خطایی رخ داده است" };
        }
        /// <summary>
        /// Marks orders as seen. With the default "-1" the request carries no id field; any other
        /// value sends just that id.
        /// </summary>
        public static SeeOrderResult SeeOrders(string token, string OrderId = "-1")
        {
            try
            {
                var client = new RestClient(APIServerUrl + "/api/ghasedak_app/win_see.php");
                var request = new RestRequest(Method.POST);
                request.AddHeader("Authorization", token);
                if (OrderId != "-1")
                {
                    request.AddParameter("id", OrderId);
                }
                IRestResponse response = client.Execute(request);
                // The body is parsed before the status check. Content Json.NET cannot read
                // therefore throws and yields the generic error, even for a non-OK status.
                SeeOrderResult result = JsonConvert.DeserializeObject<SeeOrderResult>(response.Content);

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // The server's status is a string. When it is "false", the parsed result is
                    // kept but its message is replaced with a local one.
                    if (result.status =="false")
                    {
                        result.message = "خطایی رخ داده است. سفارشات به درستی تائید نشدند";
                    }
                        return result;
                }
                return new SeeOrderResult { status = "false", message = "پاسخی از سرویس دهنده دریافت نشد،ارتباط اینترنت خود را بررسی نمائید" };
            }
            catch (Exception ) { }

            return new SeeOrderResult { status = "false", message = "خطایی رخ داده است" };
        }

        /// <summary>
        /// Uses a different route shape, with the order id in the path and the token in a header
        /// named token. It returns true only for a 200 status and ignores the body.
        /// </summary>
        public static bool SetDeliver(string token, string OrderId, string DriverName)
        {
            try
            {
                var client = new RestClient(APIServerUrl+"/api/order/driver/"+OrderId);
                var request = new RestRequest(Method.POST);
                request.AddHeader("token", token);
                if (OrderId != "-1")
                {
                    // Sends a POST that carries a _method field set to PATCH, a form-based method
                    // override, along with the driver name.
                    request.AddParameter("_method", "PATCH");
                    request.AddParameter("driver_delivery", DriverName);
                }
                IRestResponse response = client.Execute(request);
                
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ) { }

            return false;
        }

        /// <summary>
        /// Follows the same flow as SeeOrders against the alarm endpoint, but sends the id as
        /// order_id and sets its own failure message.
        /// </summary>
        public static SeeOrderResult SeeDelays(string token, string OrderId = "-1")
        {
            try
            {
                var client = new RestClient(APIServerUrl + "/api/ghasedak_app/order_read_alarm.php");
                var request = new RestRequest(Method.POST);
                request.AddHeader("Authorization", token);
                if (OrderId != "-1")
                {
                    request.AddParameter("order_id", OrderId);
                }
                IRestResponse response = client.Execute(request);
                SeeOrderResult result = JsonConvert.DeserializeObject<SeeOrderResult>(response.Content);

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    if (result.status == "false")
                    {
                        result.message = "خطایی رخ داده است. تاخیرها به درستی تائید نشدند";
                    }
                    return result;
                }
                return new SeeOrderResult { status = "false", message = "پاسخی از سرویس دهنده دریافت نشد،ارتباط اینترنت خود را بررسی نمائید" };
            }
            catch (Exception ) { }

            return new SeeOrderResult { status = "false", message = "خطایی رخ داده است" };
        }

        /// <summary>
        /// Every failure becomes null: a non-OK status, a status of "false", or an exception.
        /// Callers therefore only test the result for null.
        /// </summary>
        public static InfoResult RestaurantInfo(string token)
        {
            try
            {
                var client = new RestClient(APIServerUrl+"/api/ghasedak_app/restaurant_info.php");
                var request = new RestRequest(Method.POST);
                request.AddHeader("Authorization", token);
                IRestResponse response = client.Execute(request);
                InfoResult result = JsonConvert.DeserializeObject<InfoResult>(response.Content);
                
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    if (result.status == "false")
                    {
                        return null;
                    }
                    return result;
                }
                return null;
            }
            catch (Exception ) { }

            return null;
        }
        /// <summary>
        /// Returns true only for a 200 response whose status field is exactly "true". A body that
        /// parses to null on 200 throws at obj.status, and the catch turns that into false.
        /// </summary>
        public static bool ValidateToken(string token)
        {
            try
            {
                var client = new RestClient(APIServerUrl+"/api/ghasedak_app/istoken.php");
                var request = new RestRequest(Method.POST);
                // The token goes as a form field here, not as an Authorization header as in the
                // other calls.
                request.AddParameter("token", token);
                IRestResponse response = client.Execute(request);
                var obj = JsonConvert.DeserializeObject<ValidateTokenResult>(response.Content);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    if (obj.status == "true") return true;
                }
            }
            catch (Exception ) { }

            return false;
        }
        /// <summary>
        /// On 200, the parsed object is returned even if it is null, and no open flag is saved,
        /// unlike GetNotification.
        /// </summary>
        public static NotificationResult GetDelays(string token)
        {
            try
            {
                var client = new RestClient(APIServerUrl + "/api/ghasedak_app/win_alarm_notification.php");
                var request = new RestRequest(Method.POST);
                request.AddHeader("Authorization", token);
                IRestResponse response = client.Execute(request);
                NotificationResult obj = JsonConvert.DeserializeObject<NotificationResult>(response.Content);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    return obj;
                }
                return new NotificationResult { status = "false", message = "پاسخی از سرویس دهنده دریافت نشد،ارتباط اینترنت خود را بررسی نمائید" };
            }
            catch (Exception ) {  }
            return new NotificationResult { status = "false", message = "خطایی رخ داده است" };
        }

        /// <summary>
        /// Sends the order id and the time as form fields. On 200 the parsed server result is
        /// returned, which is null for an empty body.
        /// </summary>
        public static ChangeOrderTimeResult ChangeOrderTime(string Token, long OrderId, int Time)
        {
            try
            {
                var client = new RestClient(APIServerUrl + "/api/ghasedak_app/order_receive.php");
                var request = new RestRequest(Method.POST);
                request.AddHeader("Authorization", Token);
                request.AddParameter("order_id", OrderId);
                request.AddParameter("time", Time);
                IRestResponse response = client.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    ChangeOrderTimeResult result = JsonConvert.DeserializeObject<ChangeOrderTimeResult>(response.Content);
                    return result;
                }
                return new ChangeOrderTimeResult { status = false, message = "پاسخی از سرویس دهنده دریافت نشد،ارتباط اینترنت خود را بررسی نمائید" };
            }
            catch (Exception ) { }

            return new ChangeOrderTimeResult { status = false, message = "خطایی رخ داده است" };
        }

        /// <summary>
        /// Authenticates with Global.token instead of a parameter, so Global.token must already be
        /// set, for example by IsLogin.
        /// </summary>
        public static ConditionResult ChangeRestaurantOpenClose(bool openclose)
        {
            try
            {
                var client = new RestClient(APIServerUrl + "/api/ghasedak_app/condition.php");
                var request = new RestRequest(Method.POST);
                request.AddHeader("Authorization", Global.token);
                request.AddParameter("open", openclose);
                IRestResponse response = client.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    var content = response.Content;
                    ConditionResult result = JsonConvert.DeserializeObject<ConditionResult>(content);
                    return result;
                }
                return new ConditionResult { status = false, message = "پاسخی از سرویس دهنده دریافت نشد." };
            }
            catch (Exception ) { }

            return new ConditionResult { status = false, message = "خطایی رخ داده است" };
        }
        /// <summary>
        /// Reads the current open state using Global.token. Any failure returns status false with
        /// open left false, so callers must check status before trusting open.
        /// </summary>
        public static OpenCloseResult GetRestaurantOpenClose()
        {
            try
            {
                var client = new RestClient(APIServerUrl + "/api/ghasedak_app/open_close.php");
                var request = new RestRequest(Method.POST);
                request.AddHeader("Authorization", Global.token);
                IRestResponse response = client.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    var content = response.Content;
                    OpenCloseResult result = JsonConvert.DeserializeObject<OpenCloseResult>(content);
                    return result;
                }
                return new OpenCloseResult { status = false, message = "پاسخی از سرویس دهنده دریافت نشد." };
            }
            catch (Exception ) { }

            return new OpenCloseResult { status = false, message = "خطایی رخ داده است" };
        }
        /// <summary>
        /// Sends an SMS from the delivery template with two parameters. The gateway address comes
        /// from the SMSServer setting or the public default, and success means only that the status
        /// was 200.
        /// </summary>
        public static bool SendSMS(string receptor,string param1,string param2)
        {
            try
            {
                var client = new RestClient((GeneralService.GetConfigValue(ConstKeyService.SMSServer) ?? "https://api.ghasedaksms.com") + "/v2/send/verify");
                var request = new RestRequest(Method.POST);
                // The header value is the setting stored under the SMSApiKey name.
                request.AddHeader("apikey", GeneralService.GetConfigValue(ConstKeyService.SMSApiKey));
                request.AddParameter("receptor", receptor);
                request.AddParameter("type" , 1);
                request.AddParameter("template", "delivery");
                request.AddParameter("param1", param1);
                request.AddParameter("param2", param2);
                IRestResponse response = client.Execute(request);
                var obj = JsonConvert.DeserializeObject<object>(response.Content);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    return true;
                }
            }
            catch (Exception ) {  }
            return false;
        }
        /// <summary>
        /// The one-parameter overload. It uses the ready template and is otherwise identical to the
        /// overload above.
        /// </summary>
        public static bool SendSMS(string receptor, string param1)
        {
            try
            {
                var client = new RestClient((GeneralService.GetConfigValue(ConstKeyService.SMSServer) ?? "https://api.ghasedaksms.com") + "/v2/send/verify");
                var request = new RestRequest(Method.POST);
                request.AddHeader("apikey", GeneralService.GetConfigValue(ConstKeyService.SMSApiKey));
                request.AddParameter("receptor", receptor);
                request.AddParameter("type", 1);
                request.AddParameter("template", "ready");
                request.AddParameter("param1", param1);
                IRestResponse response = client.Execute(request);
                var obj = JsonConvert.DeserializeObject<object>(response.Content);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    return true;
                }
            }
            catch (Exception ) {}
            return false;
        }
    }
}
