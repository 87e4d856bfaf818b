/*
 * Checks the static UBXCFG builder: rate indexes turning into per-message rate bytes and back, the
 * measurement period set by the top rate, the checksum, backslash-escape decoding, and the order
 * in which WriteNMEAFreq joins the frames. The set calls write shared static buffers that the get
 * calls and WriteNMEAFreq read afterwards, so each test sets what it checks first.
 */
using System.Linq;
using NM.UBLOX;
using Xunit;

namespace NM.CONFIG.Tests
{
    public class UbxCfgTests
    {
        /// <summary>
        /// The expected rate byte depends on the top rate as well as the index, so different pairs
        /// can give the same byte, such as Hz30 with index 2 and Hz1 with index 5.
        /// </summary>
        [Theory]
        [InlineData(TOPFREQ.Hz30, 2, 30)]
        [InlineData(TOPFREQ.Hz10, 4, 10)]
        [InlineData(TOPFREQ.Hz1, 5, 30)]
        [InlineData(TOPFREQ.Sec2, 3, 30)]
        public void RateIndexBecomesRateByteAndComesBack(TOPFREQ top, int index, int rateByte)
        {
            UBXCFG.setGGAFreq(NMEAPORT.USB, index, top);
            char[] gga = UBXCFG.getGGAFreq();
            // The first four chars are the message-id prefix, and char 4 is the rate byte.
            Assert.Equal(UBXCFG.cNMEA_ID_GGA_USB, gga.Take(4).ToArray());
            Assert.Equal(rateByte, (int)gga[4]);
            Assert.Equal(index, UBXCFG.getRetrnFreq(gga[4], top));
            // Off, and a byte the top rate does not list, read back as index 0.
            Assert.Equal(0, UBXCFG.getRetrnFreq(0, top));
            Assert.Equal(0, UBXCFG.getRetrnFreq(7, top));
        }

        [Theory]
        [InlineData(TOPFREQ.Hz30, 33)]
        [InlineData(TOPFREQ.Hz20, 50)]
        public void TopRateSetsTheMeasurementPeriod(TOPFREQ top, int milliseconds)
        {
            UBXCFG.setRATEFreq(top);
            Assert.Equal(UBXCFG.cRATE_MEAS, UBXCFG.RATE_FREQ.Take(4).ToArray());
            // The period is little-endian in chars 4 and 5. The expected values match 1000 ms over
            // the rate: 1000/20 = 50, and 30 Hz gives 33.
            Assert.Equal(milliseconds, UBXCFG.RATE_FREQ[4] | UBXCFG.RATE_FREQ[5] << 8);
        }

        [Fact]
        public void TopRateOffTurnsEveryMessageOff()
        {
            // Index 2 would give a non-zero byte at another top rate, but OFF still gives 0.
            UBXCFG.setRMCFreq(NMEAPORT.UART1, 2, TOPFREQ.OFF);
            Assert.Equal(0, (int)UBXCFG.getRMCFreq()[4]);
        }

        [Fact]
        public void ChecksumSkipsTheTwoSyncChars()
        {
            // The sum runs from index 2 up to the given length: A = 0x06 + 0x8B = 0x91, and B =
            // 0x06 + 0x91 = 0x97. With length 2 only the sync chars are covered, so both sums stay
            // 0.
            char[] frame = { 'µ', 'b', (char)0x06, (char)0x8B };
            Assert.Equal(new[] { (char)0x91, (char)0x97 }, UBXCFG.calCRC(frame, frame.Length));
            Assert.Equal(new[] { (char)0, (char)0 }, UBXCFG.calCRC(frame, 2));
        }

        [Fact]
        public void DecodeUndoesTheBackslashEscape()
        {
            // 5C F6 is an escaped AA, 5C 00 an escaped 5C; the byte after it stays data.
            byte[] escaped = { 0x01, 0x5C, 0xF6, 0x5C, 0x00, 0x5C, 0x09 };
            // Each escape pair shrinks to one byte, so 7 bytes come out as 4.
            Assert.Equal(new byte[] { 0x01, 0xAA, 0x5C, 0x55 }, UBXCFG.decodePacket(escaped));
        }

        [Fact]
        public void WriteNmeaFreqJoinsRateThenEightMessagesInOrder()
        {
            UBXCFG.setRATEFreq(TOPFREQ.Hz5);
            UBXCFG.setGGAFreq(NMEAPORT.UART2, 1, TOPFREQ.Hz5);
            UBXCFG.setGSAFreq(NMEAPORT.UART2, 0, TOPFREQ.Hz5);
            UBXCFG.setGSTFreq(NMEAPORT.UART2, 0, TOPFREQ.Hz5);
            UBXCFG.setGSVFreq(NMEAPORT.UART2, 0, TOPFREQ.Hz5);
            UBXCFG.setRMCFreq(NMEAPORT.UART2, 2, TOPFREQ.Hz5);
            UBXCFG.setVTGFreq(NMEAPORT.UART2, 0, TOPFREQ.Hz5);
            UBXCFG.setGLLFreq(NMEAPORT.UART2, 0, TOPFREQ.Hz5);
            UBXCFG.setGNSFreq(NMEAPORT.UART2, 3, TOPFREQ.Hz5);

            // 46 chars is the 6-char rate frame plus eight 5-char message frames. GGA starts at 6,
            // RMC at 26 and GNS at 41, with no checksum appended.
            char[] packet = UBXCFG.WriteNMEAFreq();
            Assert.Equal(46, packet.Length);
            Assert.Equal(UBXCFG.cRATE_MEAS, packet.Take(4).ToArray());
            // 0xC8 is 200 ms, the period for 5 Hz.
            Assert.Equal(new[] { (char)0xC8, (char)0x00 }, packet.Skip(4).Take(2).ToArray());
            Assert.Equal(UBXCFG.cNMEA_ID_GGA_UART2, packet.Skip(6).Take(4).ToArray());
            Assert.Equal(1, (int)packet[10]);
            Assert.Equal(UBXCFG.cNMEA_ID_RMC_UART2, packet.Skip(26).Take(4).ToArray());
            Assert.Equal(5, (int)packet[30]);
            Assert.Equal(UBXCFG.cNMEA_ID_GNS_UART2, packet.Skip(41).Take(4).ToArray());
            Assert.Equal(10, (int)packet[45]);
        }
    }
}
