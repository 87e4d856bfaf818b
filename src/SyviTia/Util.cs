/*
 * Static helpers used across the program. They cover struct and byte-array marshalling, additive,
 * Fletcher, XOR and table-driven CRC-16 checksums, and GPS arithmetic on a spherical earth. They
 * also convert between ddmm.mmmm and decimal degrees, build NMEA RMC sentences, log to text boxes,
 * make hex dumps and look up Bluetooth and USB serial ports. Most methods are static and keep no
 * state, except crc_table: CalcCrc16 reads it, but only the instance constructor fills it, so a
 * Util must be constructed before any CRC is computed. BuildNmeaRmc chains DDD2DMM for its
 * coordinates and CalcByteXor for its checksum, and GetUsbPortName and CheckUsbPortConnected both
 * filter GetUsbPortNames against the ports the system currently lists.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;

using System.Runtime.InteropServices;
using System.Text;
using System.Management; // for USB VID, PID
using Microsoft.Win32;
using System.Diagnostics;
using System.IO.Ports; // for SerialPort (static method GetPortNames)

namespace SyviTia
{
    public class Util
    {
        /// <summary>
        /// Scroll-bar selectors for the nBar argument of GetScrollPos and GetScrollRange: the
        /// window's horizontal bar, its vertical bar, or a scroll-bar control itself.
        /// </summary>
        const int SB_HORZ = 0;
        const int SB_VERT = 1;
        const int SB_CTL = 2;

        /// <summary>
        /// Pi/180 and 180/pi, for converting between degrees and radians.
        /// </summary>
        private const double DEG2RAD = 0.01745329252;
        private const double RAD2DEG = 57.295779513;
        private const double MILE_TO_KM = 1.609344;
        /// <summary>
        /// Equatorial and polar radii in kilometres; the distance and position methods below use
        /// EARTH_RADIUS_FORMULA, a single mean radius, so they treat the earth as a sphere.
        /// </summary>
        private const double EARTH_RADIUS_LONG = 6378.137;
        private const double EARTH_RADIUS_SHORT = 6356.752;
        private const double EARTH_RADIUS_FORMULA = 6371.0;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int GetScrollPos(IntPtr hWnd, int nBar);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool GetScrollRange(
           IntPtr hWnd,       // handle of window with scroll bar
           int nBar,         // scroll bar flag 
           out int lpMinPos, // address of variable to get minimum position
           out int lpMaxPos  // address of variable to get maximum position
        );

        [DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        static extern Int32 GetWindowThreadProcessId(IntPtr handle, out Int32 processId);

        /// <summary>
        /// Filling the static table here means every CalcCrc16 result depends on at least one Util
        /// having been created first; later instances rebuild the same values.
        /// </summary>
        public Util()
        {
            BuildCrc16CcittTable();
        }

        public static byte[] StructureToByteArray(object obj)
        {
            // Marshal.SizeOf gives the unmanaged layout size, which can differ from the managed
            // size, so the array matches what StructureToPtr writes.
            int len = Marshal.SizeOf(obj);
            byte[] arr = new byte[len];
            IntPtr ptr = Marshal.AllocHGlobal(len);
            // The buffer is freshly allocated, so there is no old structure to destroy, hence
            // false.
            Marshal.StructureToPtr(obj, ptr, false);
            Marshal.Copy(ptr, arr, 0, len);
            Marshal.FreeHGlobal(ptr);
            return arr;
        }

        public static object ByteArrayToStructure(byte[] bytearray, Type type)
        {
            // PtrToStructure reads the unmanaged size of type from the buffer, so the array must
            // hold at least that many bytes.
            int len = bytearray.Length;
            IntPtr i = Marshal.AllocHGlobal(len);
            Marshal.Copy(bytearray, 0, i, len);
            object obj = Marshal.PtrToStructure(i, type);
            Marshal.FreeHGlobal(i);
            return obj;
        }

        /// <summary>
        /// Same as ByteArrayToStructure but marshals only length bytes starting at startIndex,
        /// letting a structure be read from the middle of a larger packet.
        /// </summary>
        public static object ByteArrayToStructureEx(byte[] bytearray, int startIndex, int length, Type type)
        {
            IntPtr i = Marshal.AllocHGlobal(length);
            Marshal.Copy(bytearray, startIndex, i, length);
            object obj = Marshal.PtrToStructure(i, type);
            Marshal.FreeHGlobal(i);
            return obj;
        }

        public static byte CalcByteChecksum(byte[] data, byte cs_init, int offset, int size)
        {
            int i;
            byte cs = cs_init;
            // size is the exclusive end index, not a count: offset 2 and size 5 sum bytes 2, 3 and
            // 4. The byte sum wraps modulo 256.
            for(i = offset;i < size;i++) {
                cs += data[i];
            }
            return cs;
        }

        public static char CalcByteChecksum(char[] data, char cs_init, int offset, int size)
        {
            int i;
            char cs = cs_init;
            for (i = offset; i < size; i++) {
                cs += data[i];
            }
            // char is 16 bits, so the sum wraps at 65536 and only its low byte is returned; 'A'
            // (65) plus 'B' (66) with init 0 gives 131, 0x83.
            return (char)((int)cs & 0xFF);
        }

        /// <summary>
        /// Same byte sum, but kept in 16 bits so it wraps at 65536 instead of 256.
        /// </summary>
        public static ushort CalcByteChecksum(byte[] data, ushort cs_init, int offset, int size)
        {
            int i;
            ushort cs = cs_init;
            for (i = offset; i < size; i++) {
                cs += data[i];
            }
            return cs;           
        }

        public static ushort CalcFletcherChecksum(byte[] data, ushort cs_init, int offset, int size)
        {
            int i;
            ushort csum = cs_init;
            // The initial value is split so its low byte seeds the first running sum and its high
            // byte the second, letting a checksum continue over several calls.
            byte csum1 = (byte)(csum & 0xFF);
            byte csum2 = (byte)((csum >> 8)&0xFF);
            for (i = offset; i < size;i++) {
                csum  += data[i];
                csum1 += data[i];
                csum2 += csum1;
            }
            // Result packs the second sum high and the first low; bytes {1,2} from init 0 give
            // sums 1 then 3, and 1 then 4, so 0x0403.
            csum =(ushort)( csum2 << 8 | csum1);

            return csum;
        }

        public static byte CalcByteXor(byte[] data,byte cs_init ,int offset,int size)
        {
            int i;
            byte cs = cs_init;
            for(i = offset;i < size;i++) {
                cs ^= data[i];
            }
            return cs;
        }

        /// <summary>
        /// Unlike the char checksum, the XOR is not masked, so all 16 bits of each char take part.
        /// </summary>
        public static char CalcCharXor(char[] data, char cs_init, int offset, int size)
        {
            int i;
            char cs = cs_init;
            for (i = offset; i < size; i++) {
                cs ^= data[i];
            }
            return cs;
        }

        private const ushort crc_poly = 0x1021; // Q(16) = X16 + X12 + X5 + X0
        /// <summary>
        /// Static, so it is shared by all instances and read by the static CalcCrc16.
        /// </summary>
        private static ushort[] crc_table = new ushort[256];

        public void BuildCrc16CcittTable()
        {
            ushort remainder;
            int d;
            for(d = 0;d < crc_table.Length;++d) {
                remainder = 0;
                // Each byte value is placed in the top eight bits and divided by the polynomial
                // bit by bit; the eight-step remainder is that byte's table entry.
                ushort dividend = (ushort)(d << 8);
                for(byte bit = 0;bit < 8;++bit) {
                    // When the top bit is set the polynomial is subtracted (XORed) after the
                    // shift; otherwise the shift alone continues the division.
                    if(((remainder^dividend)& 0x8000) != 0) {
                        remainder = (ushort)((remainder << 1) ^ crc_poly);
                    }
                    else {
                        remainder <<= 1;
                    }
                    dividend <<= 1;
                }
                crc_table[d] = remainder;
            }
        }

        public static ushort CalcCrc16(string strBuffer) // 16bit CCITT 
        {
            ushort remainder = 0;
            int i;
            byte[] data = Encoding.GetEncoding(51949).GetBytes(strBuffer);
            for(i = 0;i < data.Length;++i) {
                // Table-driven step: the high byte of the remainder XOR the next data byte picks
                // the entry, which is XORed with the remainder shifted left by one byte. An empty
                // string leaves the remainder 0.
                remainder = (ushort)((remainder << 8) ^ crc_table[((remainder >> 8) ^ data[i]) & 0xFF]);
            }

            return remainder;
        }

        public static double GpsTimeDiffDouble(double dTime1, double dTime2)
        {
            // Times are hhmmss.ss; multiplying by 100 makes an integer hhmmsscc so the fields can
            // be split with integer division.
            ulong utime1 = (ulong)(dTime1 * 100);
            ulong utime2 = (ulong)(dTime2 * 100);

            // A second time earlier than the first is taken as the next day. 235959.50 to
            // 000001.00 gives 23595950 and 24000100, which become 86399.5 s and 86401 s, a 1.5 s
            // difference.
            if (utime2 < utime1) {
                utime2 += 24000000; // 24 hours
            }

            double time1, time2;
            time1 = (double)(utime1 / 1000000) * 3600; // hours
            time1 += utime1 / 10000 % 100 * 60;
            time1 += (double)utime1 % 10000 / 100;

            time2 = (double)(utime2 / 1000000) * 3600; // hours
            time2 += utime2 / 10000 % 100 * 60;
            time2 += (double)utime2 % 10000 / 100;            
            
            return time2 - time1; // unit:seconds
        }

        public static double CalcDist(double lat1, double lon1, double lat2, double lon2)
        {
            double fLat1 = lat1 * DEG2RAD;
            double fLon1 = lon1 * DEG2RAD;
            double fLat2 = lat2 * DEG2RAD;
            double fLon2 = lon2 * DEG2RAD;
            double dfLon = fLon2 - fLon1;
            // Spherical law of cosines gives the central angle in radians. For equal or nearly
            // equal points rounding can push the Acos argument past 1, making NaN, which is
            // returned as 0.
            double dDist = Math.Acos(Math.Sin(fLat1) * Math.Sin(fLat2) + Math.Cos(fLat1) * Math.Cos(fLat2) * Math.Cos(dfLon));

            if (double.IsNaN(dDist)) {
                return 0;
            }


            double dCalcDist = dDist * EARTH_RADIUS_FORMULA * 1000; // meter
            return dCalcDist;
        }

        public static double CalcAngle(double lat1, double lon1, double lat2, double lon2)
        {
            double fLat1 = lat1 * DEG2RAD;
            double fLon1 = lon1 * DEG2RAD;
            double fLat2 = lat2 * DEG2RAD;
            double fLon2 = lon2 * DEG2RAD;
            double dfLon = fLon2 - fLon1;
            // Initial great-circle bearing measured clockwise from north; Atan2 returns -180 to
            // 180 degrees, and the next step maps that to 0 to 360, so -90 becomes 270.
            double dAngle = (Math.Atan2(Math.Sin(dfLon) * Math.Cos(fLat2),
                Math.Cos(fLat1) * Math.Sin(fLat2) - Math.Sin(fLat1) * Math.Cos(fLat2) * Math.Cos(dfLon)) * RAD2DEG);

            return (dAngle + 360) % 360;
        }

        public static void CalcGeoPos(double lat1, double lon1, double dist_meter, double angle, ref double lat2, ref double lon2)
        {
            double fLat1 = lat1 * DEG2RAD;
            double fLon1 = lon1 * DEG2RAD;

            // Distance becomes an angle on the sphere, so dist_meter and angle (bearing in degrees
            // from north) give the destination by the usual spherical formulas; lat2 and lon2
            // return it in degrees.
            double fDist = dist_meter / 1000 / EARTH_RADIUS_FORMULA; // meter to km, then radians
            double fAngle = angle * DEG2RAD;

            double fLat2 = Math.Asin(Math.Sin(fLat1) * Math.Cos(fDist) + Math.Cos(fLat1) * Math.Sin(fDist) * Math.Cos(fAngle));
            double fLon2 = fLon1 + Math.Atan2(Math.Sin(fAngle) * Math.Sin(fDist) * Math.Cos(fLat1), Math.Cos(fDist) - Math.Sin(fLat1) * Math.Sin(fLat2));

            // Normalises longitude to -180 to 180. C# % keeps the sign of the dividend, so the sum
            // is first made positive.
            fLon2 = (fLon2 + 3 * Math.PI) % (2 * Math.PI) - Math.PI;

            lat2 = fLat2 * RAD2DEG;
            lon2 = fLon2 * RAD2DEG;
        }




        /*
         * DMM(°): Degree and Decimal Minutes
   3722.3313    : 37°  22.3313'
        * DDD(°): Decimal Degree decimals
   37.372189    : 37°  22' 19.88''
        * DMS(°): Degree Minute Second
37° 22' 19.88'' :  37  22  19.88

   1°(deg) = 60'(min), 1'(min) = 60''(second)

position: 37°22'19.88'', 126°59'17.77'' ==> DMM: 3722.3313333, 12659.2961666667
         */
        public static double DMM2DDD(double dmm)
        {
            // The integer division splits degrees from minutes: 12659.2961666667 gives 126 and
            // 59.2961666667, and 126 + 59.296/60 is about 126.988269. The int cast truncates
            // toward zero, so negative input keeps its sign in both parts.
            int integerValue = (int)(dmm / 100);
            double decimalValue = dmm - integerValue * 100;
            double ddd = integerValue + decimalValue / 60.0;
            return ddd;
        }

        public static double DDD2DMM(double ddd)
        {
            // Inverse of DMM2DDD: 37.372189 gives 37 and 0.372189 * 60 = 22.33134, so 3722.33134.
            // A negative input gives a negative result, which BuildNmeaRmc turns into a hemisphere
            // letter.
            int intergerValue = (int)ddd;
            double decimalValue = (ddd - intergerValue) * 60.0;
            double dmm = intergerValue * 100 + decimalValue;
            return dmm;
        }

        public static string BuildNmeaRmc(bool isFixed, double dLat, double dLon, double dSpeedKm, double dCourse)
        {
            string strTime, strDate, strRmc;
            double dLatm, dLonm, dSpeedKt, dCourseM;
            byte byCs = 0;

            System.DateTime now = System.DateTime.UtcNow;
            strDate = now.ToString("ddMMyy");
            strTime = now.ToString("HHmmss");
            dLatm = DDD2DMM(dLat);
            dLonm = DDD2DMM(dLon);
            if (dSpeedKm > 0) {
                // Divides km/h by 1.852 to get knots, the unit RMC uses; zero or negative speeds
                // become 0.
                dSpeedKt = dSpeedKm / 1.852; // KT/KM
            }
            else {
                dSpeedKt = 0;
            }
            dCourseM = dCourse;

            if (isFixed) {
                // South and west are given by their hemisphere letters, with the values unsigned.
                // The sentence ends with '*' so the checksum can be appended.
                strRmc = String.Format("$GPRMC,{0:d6}.00,A,{1:f5},{6},{2:f5},{7},{3:f2},{4:f2},{5:d6},,E,A*",
                    strTime, Math.Abs(dLatm), Math.Abs(dLonm), dSpeedKt, dCourseM, strDate, dLat < 0 ? "S" : "N", dLon < 0 ? "W" : "E");
            }
            else {
                // Without a fix the status is V and the position, speed and course fields are left
                // empty; only time and date are filled.
                strRmc = String.Format("$GPRMC,{0:d6}.00,V,,,,,,,{1:d6},,,V*",
                    strTime, strDate);

            }

            byte[] utf8 = Encoding.UTF8.GetBytes(strRmc);
            // Start index 1 and end index Length - 1 leave out the leading '$' and the trailing
            // '*', so the XOR covers exactly the characters NMEA checksums.
            byCs = CalcByteXor(utf8, 0, 1, utf8.Length - 1);

            // The checksum goes after '*' as two uppercase hex digits, and CRLF ends the sentence.
            strRmc += byCs.ToString("X2");
            strRmc += "\r\n";

            return strRmc;
        }

        public static void WriteLog(TextBox txtBox, string strLog, bool isAutoScroll = true, FileStream fileLog = null) 
        {
            // Controls can only be touched on their UI thread; from another thread the update is
            // queued with BeginInvoke and runs later, while the file write below runs at once on
            // the caller's thread.
            if (txtBox.InvokeRequired) {
                txtBox.BeginInvoke(new MethodInvoker(delegate {
                    // When the new text would exceed MaxLength, the first tenth of MaxLength
                    // characters is dropped; with MaxLength 32767 that is 3276. Math.Min keeps
                    // Substring in range when the box holds less.
                    if ((txtBox.TextLength + strLog.Length) > txtBox.MaxLength) {
                        string StringText = txtBox.Text;
                        txtBox.Text = StringText.Substring(Math.Min(StringText.Length, (int)(txtBox.MaxLength * 0.1f)));
                    }
                    // AppendText adds at the end and scrolls to it; assigning Text replaces the
                    // whole content and does not keep the view at the end.
                    if (isAutoScroll) {
                        txtBox.AppendText(strLog);
                    }
                    else {
                        txtBox.Text += strLog;
                    }
                }));
            }
            else {
                if ((txtBox.TextLength + strLog.Length) > txtBox.MaxLength) {
                    string StringText = txtBox.Text;
                    txtBox.Text = StringText.Substring(Math.Min(StringText.Length, (int)(txtBox.MaxLength * 0.1f)));
                }
                if (isAutoScroll) {
                    txtBox.AppendText(strLog);
                }
                else {
                    txtBox.Text += strLog;
                }
            }
            if (fileLog != null) {
                // The file gets the same UTF-8 text as the box, written straight away; the stream
                // is not flushed here.
                Byte[] info = Encoding.UTF8.GetBytes(strLog);

                fileLog.Write(info, 0, info.Length);
            }

        }

        public static void WriteLogT(TextBox txtBox, string strLog, bool isAutoScroll = true, FileStream fileLog = null)
        {
            // Same trimming and threading as WriteLog, but each box entry starts with local time
            // to hundredths of a second. The length check and the file write use strLog without
            // that prefix.
            string strTimeStamp = string.Format("[{0}] ", DateTime.Now.ToString("HH:mm:ss.ff"));
        
            if (txtBox.InvokeRequired) {
                txtBox.BeginInvoke(new MethodInvoker(delegate {
                    if ((txtBox.TextLength + strLog.Length) > txtBox.MaxLength) {
                        string StringText = txtBox.Text;
                        txtBox.Text = StringText.Substring(Math.Min(StringText.Length, (int)(txtBox.MaxLength * 0.1f)));
                    }
                    if (isAutoScroll) {
                        txtBox.AppendText(strTimeStamp + strLog);
                    }
                    else {
                        txtBox.Text += strTimeStamp + strLog;
                    }
                }));
            }
            else {
                if ((txtBox.TextLength + strLog.Length) > txtBox.MaxLength) {
                    string StringText = txtBox.Text;
                    txtBox.Text = StringText.Substring(Math.Min(StringText.Length, (int)(txtBox.MaxLength * 0.1f)));
                }
                if (isAutoScroll) {
                    txtBox.AppendText(strTimeStamp + strLog);
                }
                else {
                    txtBox.Text += strTimeStamp + strLog;
                }
            }
            if (fileLog != null) {
                Byte[] info = Encoding.UTF8.GetBytes(strLog);

                fileLog.Write(info, 0, info.Length);
            }
        }

        public static void StrCpy(ref byte[] dest, string str_src)
        {
            // The UTF-8 bytes overwrite the start of dest, and bytes past them are left as they
            // were, with no terminator added. dest must be at least as long as the encoded string
            // or Array.Copy throws.
            byte[] temp = Encoding.UTF8.GetBytes(str_src);
            Array.Copy(temp, 0, dest, 0, temp.Length);
            return;
        }

        public static string GetNextString(string strSource, string strSearch)
        {
            // Returns what follows the first match, or "" when strSearch does not occur.
            int index = strSource.IndexOf(strSearch);

            if (index < 0) return "";
            return strSource.Substring(index + strSearch.Length);
        }

        public static string ByteArrayToHexString(byte[] buffer, int size)
        {
            // size is clamped to the buffer, so a larger size dumps the whole array; {0x1A, 0x2B}
            // gives "1A2B".
            int data_size = size > buffer.Length ? buffer.Length : size;
            int i;
            string str_hexdump = "";

            for (i = 0; i < data_size; i++) {
                str_hexdump += buffer[i].ToString("X2");
            }
            return str_hexdump;
        }

        public static string ByteArrayToHexDumpString(byte[] buffer, int size)
        {
            int data_size = size > buffer.Length ? buffer.Length : size;
            int i;
            string str_hexdump = "";

            for (i = 0; i < data_size; i++) {
                str_hexdump += buffer[i].ToString("X2");
                // A space follows every fourth byte, so five bytes give "01020304 05", and a
                // multiple of four ends with a space.
                if ((i + 1) % 4 == 0) str_hexdump += " ";
            }
            return str_hexdump;
        }

        public static List<String> GetBtPortNames()
        {
            List<String> ports = new List<String>();
            RegistryKey rk1 = Registry.LocalMachine;

            RegistryKey rk2 = rk1.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\BTHENUM");
            // A machine without Bluetooth has no such key, and so no Bluetooth ports.
            if (rk2 == null) return ports;
            // Walks BTHENUM device keys, then their instance keys, reading PortName from each
            // instance's Device Parameters; every key opened is closed before moving on.
            foreach (String skName in rk2.GetSubKeyNames()) {
                RegistryKey rk3 = rk2.OpenSubKey(skName);

                foreach (String skName2 in rk3.GetSubKeyNames()) {
                    RegistryKey rk4 = rk3.OpenSubKey(skName2);
                    // A device key without a "Device Parameters" subkey has no port.
                    RegistryKey rk5 = rk4.OpenSubKey("Device Parameters");
                    String portName = rk5 == null ? null : (String)rk5.GetValue("PortName");
                    if (portName != null) {
                        ports.Add(portName);
                    }
                    if (rk5 != null) rk5.Close();
                    rk4.Close();
                }
                rk3.Close();
            }
            rk2.Close();
            rk1.Close();
            return ports;
        }

        public static List<String> GetUsbPortNames(string VID, string PID)
        {
            List<string> ports = new List<string>();
            try {
                // Queries WMI for all Plug and Play devices; serial ports are those whose caption
                // contains "(COM".
                var searcher = new ManagementObjectSearcher(@"root\CIMV2",
                    "SELECT * FROM Win32_PnPEntity");

                foreach (ManagementObject queryObj in searcher.Get()) {
                    if (queryObj["Caption"] == null) {
                        continue;
                    }
                    if (queryObj["Caption"].ToString().Contains("(COM")) {
                        String name = queryObj["Caption"].ToString();
                        int index = name.IndexOf("(COM");
                        // From a caption such as "USB Serial Device (COM5)" this takes "COM5)" and
                        // trims the ')' to leave "COM5".
                        String comPort = name.Substring(index + 1).TrimEnd(')');
                        string devId = queryObj["deviceid"].ToString();

                        // Win2000: USB\VID_10C4&PID_EA60\M007RHRPA\
                        // in above example, vid=10C4, pid=EA60
                        int vidIndex = devId.IndexOf("VID_");
                        int pidIndex = devId.IndexOf("PID_");
                        string pidVal = "";
                        string vidVal = "";

                        // The four characters after "VID_" and "PID_" are compared exactly, so VID
                        // and PID must be passed as four hex digits in the same case as the device
                        // ID; a device ID without both tags never matches.
                        if (vidIndex != -1 && pidIndex != -1) {
                            String substring1 = devId.Substring(vidIndex + 4);
                            vidVal = substring1.Substring(0, 4);
                            String substring2 = devId.Substring(pidIndex + 4);
                            pidVal = substring2.Substring(0, 4);
                        }
                        if (vidVal == VID && pidVal == PID)
                            ports.Add(comPort);
                    }
                }
            }
            catch (ManagementException e) {
                // A WMI failure is only written to the console; the ports found before it are
                // still returned.
                System.Console.WriteLine("GetUsbPortNames" + e.Message);
            }
            return ports;
        }

        public static string GetUsbPortName(string VID, string PID)
        {
            // Keeps only matching ports that SerialPort.GetPortNames currently lists, taking the
            // first in that list's order; "" when none is present.
            List<String> mPortName = new List<string>(GetUsbPortNames(VID, PID));
            List<String> AvailablePorts = new List<string>(SerialPort.GetPortNames());
            String portname = "";
            foreach (String p in AvailablePorts) {
                if (mPortName.Contains(p)) {
                    portname = p;
                    break;
                }
            }
            mPortName.Clear();

            return portname;
        }
        public static bool CheckUsbPortConnected(string VID, string PID)
        {
            // Same matching as GetUsbPortName, but only reports whether any such port is present.
            List<String> mPortName = new List<string>(GetUsbPortNames(VID, PID));
            List<String> AvailablePorts = new List<string>(SerialPort.GetPortNames());
            bool isAvailable = false;
            foreach (String p in AvailablePorts) {
                if (mPortName.Contains(p)) {
                    isAvailable = true;
                    break;
                }
            }
            mPortName.Clear();

            return isAvailable;            
        }

        public static string FuncName()
        {
            StackTrace stackTrace = new StackTrace();           // get call stack  
            // Frame 0 is FuncName itself, so frame 1 is the method that called it, and that
            // caller's name is returned.
            string strName = stackTrace.GetFrame(1).GetMethod().Name;
        
            return strName;        
        }

        public static string ConvInet2IpStr(ulong ulInet)
        {
            string strIp = string.Format("{0}.{1}.{2}.{3}", (ulInet) & 0xFF,
                (ulInet >> 8) & 0xFF, (ulInet >> 16) & 0xFF, (ulInet >> 24) & 0xFF);

            return strIp;
        }

        public static bool ApplicationIsActivated()
        {
            // Compares the process owning the foreground window with this process, so the result
            // is true only when one of this application's windows has focus.
            var activatedHandle = GetForegroundWindow();
            if (activatedHandle == IntPtr.Zero) {
                return false;       // No window is currently activated
            }

            var procId = Process.GetCurrentProcess().Id;
            int activeProcId;
            GetWindowThreadProcessId(activatedHandle, out activeProcId);

            return activeProcId == procId;
        }
    }
}
