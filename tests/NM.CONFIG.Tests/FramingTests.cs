/*
 * Feeds byte arrays straight into QuanoriaProtocol.Parse, with a private SerialPort as sender, and
 * records each packet raised. The frame layout is AA, a two-byte length counting command and
 * payload, the command, the payload, an XOR of command and payload, then 55. Other jobs cover
 * opening a missing port and SerialHandler's reader thread. The last job captures the bytes
 * send_packet writes by swapping MainForm.DEVICE for a handler whose port is a temporary file.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using NM.SERIAL;
using Xunit;

namespace NM.CONFIG.Tests
{
    /// <summary>
    /// The frame rules the modem jobs rest on. The parser's state is shared with the running
    /// form, so these run in its collection with the port closed.
    /// </summary>
    [Collection("App")]
    public class FramingTests
    {
        private readonly AppFixture app;
        /// <summary>
        /// Never opened; it only serves as the sender on which Parse raises NewPacket.
        /// </summary>
        private readonly NM.SERIAL.SerialPort port = new NM.SERIAL.SerialPort();
        private readonly List<KeyValuePair<DeviceEventType, byte[]>> frames = new List<KeyValuePair<DeviceEventType, byte[]>>();

        public FramingTests(AppFixture app)
        {
            this.app = app;
            app.Disconnect();
            // Its finalizer would report the running form's port closed.
            System.GC.SuppressFinalize(port);
            port.NewPacket += (s, e) => frames.Add(new KeyValuePair<DeviceEventType, byte[]>(e.TypeOfEvent, e.packet));
            // A whole frame after an 800 gap clears any half-read frame the running form left in
            // the shared parser; whatever it raises is discarded.
            QuanoriaProtocol.Parse(port, new byte[] { 0xAA, 0x00, 0x00, 0x00, 0x55 }, 800);
            frames.Clear();
        }

        /// <summary>
        /// xor overrides the computed check byte. For payload "LTE" the length bytes are 04 00,
        /// since the command is counted.
        /// </summary>
        private static byte[] Frame(byte cmd, string payload, byte? xor = null)
        {
            List<byte> body = new List<byte> { cmd };
            body.AddRange(payload.Select(c => (byte)c));
            byte x = 0;
            foreach (byte b in body) x ^= b;
            return new byte[] { 0xAA, (byte)body.Count, 0 }.Concat(body).Concat(new byte[] { xor ?? x, 0x55 }).ToArray();
        }

        [Fact]
        public void AFrameSplitAcrossReadsIsRaisedOnceWhole()
        {
            byte[] frame = Frame((byte)DeviceEventType.LTE_INFO, "LTE,SKT");
            // The two leading zeros come before AA and raise nothing; five bytes stop inside the
            // payload, so no packet is raised yet.
            Assert.True(QuanoriaProtocol.Parse(port, new byte[] { 0, 0 }.Concat(frame.Take(5)).ToArray(), 10));
            Assert.Empty(frames);
            Assert.True(QuanoriaProtocol.Parse(port, frame.Skip(5).ToArray(), 10));
            Assert.Single(frames);
            Assert.Equal(DeviceEventType.LTE_INFO, frames[0].Key);
            // The packet holds the payload only; the command comes back as the event type.
            Assert.Equal("LTE,SKT", new string(frames[0].Value.Select(b => (char)b).ToArray()));
        }

        [Fact]
        public void ABadXorIsDroppedAndTheNextFrameStillParsed()
        {
            byte[] bad = Frame((byte)DeviceEventType.ACK, "ACK,\u0017", 0x00);
            byte[] good = Frame((byte)DeviceEventType.NACK, "NAK,\u0014");
            // Both frames arrive in one read: the first, with its check byte forced to zero, is
            // dropped without losing the second.
            QuanoriaProtocol.Parse(port, bad.Concat(good).ToArray(), 10);
            Assert.Single(frames);
            Assert.Equal(DeviceEventType.NACK, frames[0].Key);
            // Index 4 is the byte after "NAK,", so the payload arrives unchanged.
            Assert.Equal(0x14, frames[0].Value[4]);
        }

        [Fact]
        public void AGapOf800MsDropsAHalfReadFrame()
        {
            byte[] frame = Frame((byte)DeviceEventType.LTE_INFO, "LTE");
            QuanoriaProtocol.Parse(port, frame.Take(4).ToArray(), 10);
            // The last argument is the gap since the previous read; at 800 the four held bytes are
            // dropped, so this tail is not taken as a frame.
            QuanoriaProtocol.Parse(port, frame.Skip(4).ToArray(), 800);
            Assert.Empty(frames);
            QuanoriaProtocol.Parse(port, frame, 10);
            Assert.Single(frames);
        }

        [Fact]
        public void NmeaTextIsReportedAsTextUntilAFrameStarts()
        {
            // Plain NMEA text returns false and raises nothing.
            Assert.False(QuanoriaProtocol.Parse(port, "$GPGGA,1,2*00\r\n".Select(c => (byte)c).ToArray(), 10));
            Assert.False(QuanoriaProtocol.Parse(port, "$GPRMC,3*00\r\n".Select(c => (byte)c).ToArray(), 10));
            byte[] mixed = "$GPGSA*00\r\n".Select(c => (byte)c).Concat(Frame((byte)DeviceEventType.DEVICES_LOAD, "MCU")).ToArray();
            Assert.True(QuanoriaProtocol.Parse(port, mixed, 10));
            Assert.Single(frames);
            Assert.Equal(DeviceEventType.DEVICES_LOAD, frames[0].Key);
        }

        [Fact]
        public void OpenGivesUpAfterTenFailedTries()
        {
            NM.SERIAL.SerialPort missing = new NM.SERIAL.SerialPort("/dev/ttyUSB-missing", 115200);
            System.GC.SuppressFinalize(missing);
            // A port path that does not exist ends in ApplicationException instead of an open
            // port.
            Assert.Throws<System.ApplicationException>(() => missing.Open());
        }

        [Fact]
        public void StartTakesItsPortAndDisposeEndsTheReaderThread()
        {
            SerialHandler handler = new SerialHandler();
            System.GC.SuppressFinalize(handler.DevicePort);
            // Baud 1 keeps the reader thread waiting to open, as at the program's start.
            handler.Start("/dev/ttyUSB-test", 1);
            Assert.Equal("/dev/ttyUSB-test", handler.DevicePort.Port);
            // The reader thread is private, so it is fetched by reflection to check that it runs
            // and that Dispose ends it within 5 s.
            Thread reader = (Thread)typeof(SerialHandler).GetField("_clThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(handler);
            Assert.True(reader.IsAlive);
            handler.Dispose();
            Assert.True(reader.Join(5000), "the reader thread outlived Dispose");
        }

        [Fact]
        public void SendPacketFramesLengthXorAndPadding()
        {
            // A temporary file serves as the port, so every byte send_packet writes can be read
            // back.
            string file = Path.GetTempFileName();
            SerialHandler saved = MainForm.DEVICE;
            SerialHandler capture = new SerialHandler();
            capture.DevicePort.Port = file;
            capture.DevicePort.BaudRate = 115200;
            capture.DevicePort.Open();
            try
            {
                // send_packet writes through the static DEVICE, so DEVICE is swapped here and
                // restored in finally whatever happens.
                MainForm.DEVICE = capture;
                MethodInfo send = typeof(MainForm).GetMethod("send_packet", BindingFlags.NonPublic | BindingFlags.Instance);
                app.Ui(() => send.Invoke(app.Form, new object[] { DeviceEventType.APN_INFO, "abc".ToCharArray(), 3 }));
                // A null payload with length 0 gives a frame of the command alone.
                app.Ui(() => send.Invoke(app.Form, new object[] { DeviceEventType.RESET, null, 0 }));
            }
            finally
            {
                MainForm.DEVICE = saved;
                capture.DevicePort.Stop();
                System.GC.SuppressFinalize(capture);
                System.GC.SuppressFinalize(capture.DevicePort);
            }
            byte[] written = File.ReadAllBytes(file);
            File.Delete(file);

            // AA, length 4 (command and payload, low byte first), command, payload, XOR, 55, then as
            // many zero bytes as the frame length modulo 64.
            byte[] apn = { 0xAA, 0x04, 0x00, 20, (byte)'a', (byte)'b', (byte)'c', 20 ^ 'a' ^ 'b' ^ 'c', 0x55 };
            byte[] reset = { 0xAA, 0x01, 0x00, 23, 23, 0x55 };
            // The APN frame is 9 bytes, so 9 mod 64 = 9 zero bytes follow it; the reset frame is 6
            // bytes and gets 6.
            Assert.Equal(apn.Concat(new byte[9]).Concat(reset).Concat(new byte[6]).ToArray(), written);
        }
    }
}
