/*
 * Holds process-wide static state shared by forms and services: the unread, edit and order
 * counters, the window title, the session token, and the latest restaurant info and notification
 * result. Nothing here is saved, so every value resets when the program starts.
 */
namespace AlraTro
{
    static class Global
    {
        static int _UnreadCount = 0;
        static public int unreadCount { get { return _UnreadCount; } set { _UnreadCount = value; } }
        static public int EditCount = 0;
        static int _OrdersCount = 0;
        static public int ordersCount { get { return _OrdersCount; } set { _OrdersCount = value; } }
        static public string AppTitle = "AlraTro";
        static public Services.InfoResult RestaurantInfo;
        /// <summary>
        /// Set by IsLogin from the decrypted stored token. ChangeRestaurantOpenClose and
        /// GetRestaurantOpenClose send it, so it must be set before they are called.
        /// </summary>
        static public string token;
        static string _ConnectionString = "";
        static public string LiteDBConnectionString { get { return _ConnectionString; } set { _ConnectionString = value; } }
        static public Services.NotificationResult notificationResult { get; set; } = null;
    }
}
