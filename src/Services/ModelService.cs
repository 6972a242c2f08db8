/*
 * Declares the types that API responses are deserialized into. Property names mirror the JSON
 * field names, and Json.NET skips fields it cannot match, so a renamed property quietly keeps its
 * default value. Status is a bool in some types and a string compared with "true" or "false" in
 * others, matching how CustomerService checks each one.
 */
using System.Collections.Generic;
namespace AlraTro.Services
{
    public class ConditionResult
    {
        public bool status { get; set; }
        public string message { get; set; }
    }
    public class OpenCloseResult
    {
        public bool status { get; set; }
        public bool open { get; set; }
        public string message { get; set; }
    }
    /// <summary>
    /// Returned by RestaurantInfo, which treats a status of "false" as failure. Here open is a
    /// string, unlike the bool in OpenCloseResult.
    /// </summary>
    public class InfoResult
    {
        public string status { get; set; }
        public string open { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public string perfix { get; set; }
        public string tel { get; set; }
        public string address { get; set; }
        public string discount_ghasedak { get; set; }
        public string discount_customer { get; set; }
        public string token { get; set; }
    }
    public class LoginResult
    {
        public bool status { get; set; }
        public string Authorization { get; set; }
        public string message { get; set; }
        /// <summary>
        /// Not set from the response; CustomerService copies Authorization into it after parsing.
        /// </summary>
        public string LoginToken { get; set; }
    }
    public class ValidateTokenResult
    {
        public string status { get; set; }
    }
    /// <summary>
    /// GetNotification saves open to config, so a missing field is stored as False.
    /// </summary>
    public class NotificationResult
    {
        public string status { get; set; }
        public string result { get; set; }
        public string message { get; set; }
        public string url { get; set; }
        public bool read_status { get; set; }
        public bool open { get; set; }
        public List<ReviewItem> review { get; set; }
    }
    public class ReviewItem
    {
        public string id { get; set; }
        public string name { get; set; }
        public string tel { get; set; }
        public string address { get; set; }
        public string date { get; set; }
        public string time { get; set; }
        public string created_at { get; set; }
        public string updated_at { get; set; }
        public string peyk { get; set; }
        public string amount { get; set; }
        public List<Order> order { get; set; }
        /// <summary>
        /// A JSON value that cannot convert to long or int makes the whole parse throw, and the
        /// calling service method turns that into its generic error.
        /// </summary>
        public long discount { get; set; }
        public string description { get; set; }
        public bool read_status { get; set; }
        public string order_receive { get; set; }
        public int bank { get; set; }
        public string delivery_driver { get; set; }
        public string deliveredAt { get; set; }
    }
    public class Order
    {
        public string foodname { get; set; }
        public string some { get; set; }
        public string price { get; set; }
        public string sumprice { get; set; }
    }
    public class SeeOrderResult
    {
        /// <summary>
        /// SeeOrders and SeeDelays compare status with "false" and may replace message with their
        /// own text.
        /// </summary>
        public string status { get; set; }
        public string message { get; set; }
    }
    public class ChangeOrderTimeResult
    {
        public bool status { get; set; }
        public string result { get; set; }
        public string message { get; set; }
    }
}
