// Stand-in for the MD.PersianDateTime package (not served by NuGet): a date on the Persian
// calendar with the two texts the printouts use.
using System;
using System.Globalization;

namespace MD.PersianDateTime
{
    public class PersianDateTime
    {
        static readonly PersianCalendar calendar = new PersianCalendar();
        readonly DateTime dateTime;

        public PersianDateTime(DateTime dateTime)
        {
            this.dateTime = dateTime;
        }

        public string ToLongTimeString()
        {
            return dateTime.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public string ToShortDateString()
        {
            return string.Format("{0:0000}/{1:00}/{2:00}", calendar.GetYear(dateTime), calendar.GetMonth(dateTime), calendar.GetDayOfMonth(dateTime));
        }
    }
}
