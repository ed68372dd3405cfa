using System;
using System.Globalization;

namespace EVMETOR.AutoMess_SOLDABEX.Comm
{
    /// <summary>
    /// The lunar (Chinese) date of a day, for the lunar birthday notices.
    /// </summary>
    public class ChineseCalendar
    {
        private static readonly ChineseLunisolarCalendar Calendar = new ChineseLunisolarCalendar();

        public ChineseCalendar(DateTime date)
        {
            ChineseYear = Calendar.GetYear(date);
            int month = Calendar.GetMonth(date);
            int leapMonth = Calendar.GetLeapMonth(ChineseYear);
            // In a year with a leap month the months after it count one higher; the leap month
            // takes the number of the month before it.
            if (leapMonth > 0 && month >= leapMonth)
                month--;
            ChineseMonth = month;
            ChineseDay = Calendar.GetDayOfMonth(date);
        }

        public int ChineseYear { get; private set; }
        public int ChineseMonth { get; private set; }
        public int ChineseDay { get; private set; }
    }
}
