using System;
using System.Collections.Generic;

namespace NM.NTRIP
{
    /// <summary>
    /// The STR records of a caster's source table. DataStreams is the grid's data source, so each
    /// public property of DataStream is one column, in the order of the record's fields.
    /// </summary>
    public class SourceTable
    {
        public List<DataStream> DataStreams = new List<DataStream>();

        /// <summary>
        /// Reads the body of a "SOURCETABLE 200 OK" reply; lines other than STR are skipped. Returns
        /// null when the reply is not a source table.
        /// </summary>
        public static SourceTable Parse(string reply)
        {
            string[] lines = reply.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            if (!lines[0].StartsWith("SOURCETABLE 200") && !(lines[0].StartsWith("HTTP/") && lines[0].Contains(" 200")))
                return null;

            SourceTable table = new SourceTable();
            foreach (string line in lines)
            {
                if (!line.StartsWith("STR;")) continue;
                string[] f = line.Split(';');
                Array.Resize(ref f, 19);
                table.DataStreams.Add(new DataStream
                {
                    mount_point = f[1], identifier = f[2], format = f[3], format_details = f[4],
                    carrier = f[5], nav_system = f[6], network = f[7], country = f[8],
                    latitude = f[9], longitude = f[10], nmea = f[11], solution = f[12],
                    generator = f[13], compr_encryp = f[14], authentication = f[15], fee = f[16],
                    bitrate = f[17], misc = f[18]
                });
            }
            return table;
        }
    }

    /// <summary>
    /// One STR record.
    /// </summary>
    public class DataStream
    {
        public string mount_point { get; set; }
        public string identifier { get; set; }
        public string format { get; set; }
        public string format_details { get; set; }
        public string carrier { get; set; }
        public string nav_system { get; set; }
        public string network { get; set; }
        public string country { get; set; }
        public string latitude { get; set; }
        public string longitude { get; set; }
        public string nmea { get; set; }
        public string solution { get; set; }
        public string generator { get; set; }
        public string compr_encryp { get; set; }
        public string authentication { get; set; }
        public string fee { get; set; }
        public string bitrate { get; set; }
        public string misc { get; set; }
    }
}
