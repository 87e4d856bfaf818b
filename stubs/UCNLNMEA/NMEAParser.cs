// Stand-in for the UCNLNMEA library: NMEAParser.BuildSentence for the one sentence the program
// builds, GGA, with its field formats and the NMEA XOR checksum.
using System;
using System.Globalization;
using System.Text;

namespace UCNLNMEA
{
    public enum TalkerIdentifiers { GP }

    public enum SentenceIdentifiers { GGA }

    public static class NMEAParser
    {
        /// <summary>
        /// GGA's fields: UTC time, latitude, N/S, longitude, E/W, fix quality, satellites, HDOP,
        /// altitude, M, geoid separation, M, age of correction, reference station.
        /// </summary>
        private static readonly string[] GGA_FORMAT = { "hhmmss.ss", "ddmm.mmmm", "c", "dddmm.mmmm", "c", "q", "x", "x.x", "x.x", "c", "x.x", "c", "x.x", "xxxx" };

        /// <summary>
        /// GGA's fix quality values, by the names callers give them.
        /// </summary>
        private static readonly string[] FIX_QUALITY = { "Fix not available", "GPS fix", "DGPS fix", "PPS fix", "RTK fixed", "RTK float", "Estimated", "Manual input", "Simulation" };

        /// <summary>
        /// Builds "$" + talker + sentence + ",fields" + "*hh\r\n"; a null parameter leaves its field
        /// empty.
        /// </summary>
        public static string BuildSentence(TalkerIdentifiers talker, SentenceIdentifiers sentence, params object[] parameters)
        {
            StringBuilder body = new StringBuilder(talker.ToString() + sentence);
            for (int i = 0; i < parameters.Length; i++)
                body.Append(',').Append(Format(parameters[i], GGA_FORMAT[i]));

            byte checksum = 0;
            foreach (char c in body.ToString()) checksum ^= (byte)c;
            return "$" + body + "*" + checksum.ToString("X2") + "\r\n";
        }

        private static string Format(object value, string format)
        {
            if (value == null) return "";
            CultureInfo inv = CultureInfo.InvariantCulture;
            switch (format)
            {
                case "hhmmss.ss":
                    return ((DateTime)value).ToString("HHmmss.ff", inv);
                case "ddmm.mmmm":
                case "dddmm.mmmm":
                    double degrees = Math.Abs(Convert.ToDouble(value, inv));
                    int whole = (int)degrees;
                    return whole.ToString(format.StartsWith("ddd") ? "000" : "00", inv) + ((degrees - whole) * 60).ToString("00.0000", inv);
                case "q":
                    int quality = Array.IndexOf(FIX_QUALITY, value.ToString());
                    return (quality < 0 ? value : quality).ToString();
                default:
                    return Convert.ToString(value, inv);
            }
        }
    }
}
