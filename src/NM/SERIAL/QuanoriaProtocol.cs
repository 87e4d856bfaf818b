using System;
using System.Linq;
using System.Windows.Forms;
using NM.CONFIG;
using SyviTia;

namespace NM.SERIAL
{
    /// <summary>
    /// Frame parser. All state is static, so every port shares one in-progress frame.
    /// </summary>
    class QuanoriaProtocol
    {
        /// <summary>
        /// Frame layout is STX, length low, length high, command, payload, XOR, ETX. Length counts
        /// the command plus the payload, so length 3 carries 2 payload bytes in an 8-byte frame.
        /// </summary>
        public const byte STX = 0xaa;
        public const byte ETX = 0x55;
        public const byte STX_IDX = 0;
        public const byte LEN_IDX = 1;
        public const byte CMD_IDX = 3;
        public const byte DATA_IDX = 4;

        static byte[] buffer = null;
        static int offset ;
        static int length ;

        static byte command;
        static bool bNmea = false;
        public static void Init()
        {
            // Leaves buffer and the NMEA flag as they are. While a frame is under way, a leading '$'
            // is not taken as NMEA.
            offset = length = 0;
        }
        public static byte CMD()
        {
            return command;
        }
        public static bool Parse(SerialPort obj, byte [] data,long timeGap)
        {
            // timeGap is in milliseconds. A pause of 800 ms or more abandons any half-read frame.
            if( timeGap >= 800)
            {
                buffer = null;
                offset = 0;
                length = 0;
            }

            int max = data.Length;
            int i = 0;

            try
            {
                // Empty data throws here and the exception is swallowed. The loop below then runs
                // zero times and true is returned.
                if ((data[0] == '$') && (buffer == null) && (offset == 0))
                {
                    offset = 0;
                    length = 0;
                    bNmea = true;
                    i++;
                }

                // NMEA mode lasts across calls until a 0xaa byte appears. Until then, returning
                // false reports the chunk as text.
                if (bNmea)
                {
                    while (i < max)
                    {
                        if(data[i] == STX)
                        {
                            max -= i;
                            bNmea = false;
                            break;
                        }
                        i++;
                    }

                    if (bNmea) return false;
                }
            }
            catch (Exception)
            {
            }

            while (max-- > 0)
            {
                switch (offset)
                {
                    case 0:     // check Start of Text
                        // Offset is back at 0 after the increment below, so junk is skipped byte
                        // by byte until an STX arrives.
                        if (data[i] != STX) offset--;   // same as offset = offset - 1
                        break;
                    case 1:     // Lengh of Packet
                        length = data[i];
                        break;
                    case 2:     // High Part of Packet Length
                        length |= (data[i] << 8);
                        buffer = new byte[length + 2];
                        break;
                    case 3:     // Command Code
                        // With length 0 the command is kept from the previous frame and the XOR
                        // step is never reached. The frame ends at offset 4, as in the beacon.
                        if (length != 0)
                            command = data[i];
                        buffer[offset - 3] = data[i];
                        break;
                    default:
                        if (offset == (length+3))
                        {   // check XOR Value
                            // The XOR runs over the whole buffer. The still-zero trailing bytes do
                            // not change it.
                            byte bc = SyviTia.Util.CalcByteXor(buffer, 0, 0, buffer.Length);
                            if (bc != data[i])
                            {
                                offset = 0;
                                length = 0;
                                buffer = null;
                                // The failing byte is not consumed. It is examined again at offset
                                // 0 as a possible STX, so it is counted again.
                                max++;
                                continue;
                            }
                        }
                        else if (offset == (length + 3+1))    
                        {   // ETX
                            if (data[i] == ETX)
                            {
                                // The payload excludes the command byte held in buffer[0].
                                obj.FireEvent((DeviceEventType)command, buffer.Skip(1).Take(length-1).ToArray());
                              }
                            offset = 0;
                            length = 0;
                            buffer = null;
                            i++;
                            continue;
                        }

                        if (buffer!= null && (offset - 3) < (length + 2))
                            buffer[offset - 3] = data[i];
                        break;
                }

                i++;
                offset++;
            }

            return true;
        }

        public static bool Send(byte[] data)
        {
            return true;
        }
    }
}
