// Stand-in for the generated CxF3 XML bindings.
using System;
using System.Globalization;

namespace com.colorexchangeformat.CxF3RM200Matches
{
    public class c_datetime
    {
        public int year;
        public uint month;
        public uint day;
        public uint hours;
        public uint mins;
        public float secs;
        public bool is_utc;
        private int _offsetHours;
        private uint _offsetMins;

        public void set_offset(int offsetHours, uint offsetMins)
        {
            _offsetHours = offsetHours;
            _offsetMins = offsetMins;
        }

        public override string ToString()
        {
            var offset = is_utc ? "Z" : string.Format("{0}{1:00}:{2:00}", _offsetHours < 0 ? "-" : "+", Math.Abs(_offsetHours), _offsetMins);
            return string.Format(CultureInfo.InvariantCulture, "{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00.###}{6}",
                                 year, month, day, hours, mins, secs, offset);
        }
    }
}
