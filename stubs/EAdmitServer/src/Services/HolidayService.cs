// Stand-in for the eADMIT server: WmHoliday (/axis/services/WmHoliday). The holiday calendar.
// Holidays travel as dates "yyyy-MM-dd"; other date forms are accepted on input
// (e.g. "2025-12-25T00:00:00", "12/25/2025") and stored as the date alone.

using System;
using System.Globalization;
using System.Linq;
using EAdmitServer.State;

namespace EAdmitServer.Services
{
    public sealed class HolidayService
    {
        public const string DateFormat = "yyyy-MM-dd";

        static readonly string[] InputFormats =
        {
            "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ssK", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK",
            "yyyy-MM-dd HH:mm:ss", "yyyyMMdd", "yyyy/MM/dd", "M/d/yyyy", "M/d/yyyy H:mm:ss", "M/d/yyyy h:mm:ss tt", "d MMM yyyy", "MMM d, yyyy",
        };

        readonly ServerState _s;

        public HolidayService(ServerState state) { _s = state; }

        public string[] getHolidays()
        {
            return _s.Holidays.Select(Format).ToArray();
        }

        public void addHolidays(string[] in0)
        {
            _s.Require("HolidayEdit");
            if (in0 == null) throw ServerFault.Missing("Holidays");
            var dates = in0.Select(Parse).ToList();   // all or nothing
            foreach (DateTime d in dates)
                _s.Holidays.Add(d);
        }

        public void removeHolidays(string[] in0)
        {
            _s.Require("HolidayEdit");
            if (in0 == null) throw ServerFault.Missing("Holidays");
            var dates = in0.Select(Parse).ToList();
            foreach (DateTime d in dates)
                if (!_s.Holidays.Contains(d))
                    throw new ServerFault("Holiday.notFound", "{0} is not a holiday", Format(d));
            foreach (DateTime d in dates)
                _s.Holidays.Remove(d);
        }

        public static string Format(DateTime d)
        {
            return d.ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        public static DateTime Parse(string text)
        {
            DateTime d;
            string t = (text ?? "").Trim();
            // An ISO date with a time part: the date as written, whatever the time zone.
            if (t.Length > 10 && (t[10] == 'T' || t[10] == ' ') &&
                DateTime.TryParseExact(t.Substring(0, 10), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d;
            if (DateTime.TryParseExact(t, InputFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d))
                return d.Date;
            throw new ServerFault("Holiday.invalid", "'{0}' is not a date (expected {1})", text, DateFormat);
        }
    }
}
