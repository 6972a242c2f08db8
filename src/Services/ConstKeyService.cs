/*
 * Names the keys under which settings are stored and looked up in the config, and is used by
 * GeneralService, AuthenticationService and CustomerService. The literals Program writes at
 * startup, "APIServer" and "authtoken", equal APIServer and AuthenticationKey here, so both refer
 * to the same entries.
 */
namespace AlraTro.Services
{
    public class ConstKeyService
    {
        public const string NotificationSoundKey = "notificationsound";
        /// <summary>
        /// AuthenticationKey and LoginTokenKey are separate entries; AuthenticationService reads
        /// and writes each one independently.
        /// </summary>
        public const string AuthenticationKey = "authtoken";
        public const string LoginTokenKey = "logintoken";
        public const string AuthenticationUserNameKey = "authusername";
        public const string AuthenticationPasswordKey = "authpassword";
        public const string PrintPreview = "printerpreview";
        public const string PrinterCash = "printercash";
        public const string PrinterKitch = "printerkitch";
        public const string PrinterService = "printerservice";
        public const string PrinterService2 = "printerservice2";
        public const string PrinterService3 = "printerservice3";
        public const string PrinterCashNumber = "printercashnumber";
        public const string PrinterKitchNumber = "printerkitchnumber";
        public const string PrinterServiceNumber = "printerservicenumber";
        public const string PrinterServiceNumber2 = "printerservicenumber2";
        public const string PrinterServiceNumber3 = "printerservicenumber3";
        public const string OpenCloseRestaurant = "opencloserestaurant";
        public const string SleepSec = "sleepsec";
        public const string DeliveryModule = "deliverymodule";
        public const string PriceOnInvoice = "priceoninvoice";
        public const string DeliveryPriceOnInvoice = "deliverypriceoninvoice";
        public const string EnableSeeButton = "enableseebutton";
        /// <summary>
        /// This is a config key name, not a value sent as is. SendSMS looks up the setting stored
        /// under this name and sends that setting as the apikey header.
        /// </summary>
        public const string SMSApiKey = "11111111111111111111111";
        public const string APIServer = "APIServer";
        /// <summary>
        /// Base address of the SMS gateway; the public gateway when absent.
        /// </summary>
        public const string SMSServer = "smsserver";
    }
}
