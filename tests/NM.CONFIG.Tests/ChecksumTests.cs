/*
 * Checks two helpers in Util: the XOR checksum over a slice of a frame, as bytes and as chars, and
 * the list of Bluetooth serial port names read from the registry under BTHENUM.
 */
using Microsoft.Win32;
using SyviTia;
using NM.UBLOX;
using Xunit;

namespace NM.CONFIG.Tests
{
    public class ChecksumTests
    {
        [Fact]
        public void XorChecksumsCoverTheCommandAndPayloadOnly()
        {
            // A frame AA len len cmd payload..: the modem's XOR starts at the command byte.
            byte[] frame = { 0xAA, 0x03, 0x00, 0x11, 0x41, 0x42 };
            // Start index 3 skips AA and the two length bytes, and 0 is the starting value: 0x41 ^
            // 0x42 = 0x03, and 0x11 ^ 0x03 = 0x12.
            Assert.Equal((byte)(0x11 ^ 0x41 ^ 0x42), Util.CalcByteXor(frame, 0, 3, frame.Length));
            char[] chars = { 'ª', (char)3, (char)0, (char)0x11, 'A', 'B' };
            Assert.Equal((char)(0x11 ^ 0x41 ^ 0x42), Util.CalcCharXor(chars, (char)0, 3, chars.Length));
            // An empty range gives the initial value back.
            Assert.Equal((byte)0x5A, Util.CalcByteXor(frame, 0x5A, 4, 4));
        }

        [Fact]
        public void BluetoothPortsComeFromTheDevicesThatHaveParameters()
        {
            const string BTHENUM = @"SYSTEM\CurrentControlSet\Enum\BTHENUM";
            bool hadSystem = Registry.LocalMachine.OpenSubKey("SYSTEM") != null;
            // The key must be absent at first, so the empty list is the baseline for what the test
            // adds.
            Assert.Null(Registry.LocalMachine.OpenSubKey(BTHENUM));
            Assert.Empty(Util.GetBtPortNames());
            try
            {
                // An instance without Device Parameters must not add a name.
                Registry.LocalMachine.CreateSubKey(BTHENUM + @"\Dev_1\Inst_1").Close();
                using (RegistryKey parameters = Registry.LocalMachine.CreateSubKey(BTHENUM + @"\Dev_1\Inst_2\Device Parameters"))
                    parameters.SetValue("PortName", "COM7");
                Assert.Equal(new[] { "COM7" }, Util.GetBtPortNames());
            }
            finally
            {
                // Removes only what the test created: BTHENUM when SYSTEM already existed,
                // otherwise the whole SYSTEM key.
                Registry.LocalMachine.DeleteSubKeyTree(hadSystem ? BTHENUM : "SYSTEM", false);
            }
        }
    }
}
