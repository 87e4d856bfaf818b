// Stand-in for the DFU firmware-update library (DFU_Example) and the modem in DFU mode. The .dfu
// file is checked for real (the USB DFU 1.1 suffix and its CRC, as dfu-suffix writes them); the
// device is not: each file in the folder named by the environment variable DFU_DEVICES is one
// device in DFU mode, and an update writes the image into the first one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace DFU_Example
{
    public delegate void FirmwareUpdateProgressEventHandler(object sender, FirmwareUpdateProgressEventArgs e);

    public class FirmwareUpdateProgressEventArgs : EventArgs
    {
        public string Message;
        public double Percentage;
        public bool Failed;

        public FirmwareUpdateProgressEventArgs(string message, double percentage, bool failed)
        {
            Message = message;
            Percentage = percentage;
            Failed = failed;
        }
    }

    public interface IFirmwareUpdate
    {
        event FirmwareUpdateProgressEventHandler OnFirmwareUpdateProgress;
        List<string> FindDFU();
        bool IsRunning();
        bool IsPending();
        void SetPend(bool pend);
        void Stop();
        void UpdateFirmware(string file, bool verify);
        void ParseDFU_File(string file, out ushort firmwareLength, out ushort crcValue, out ushort crc16);
        void Leave();
    }

    public class FirmwareUpdate : IFirmwareUpdate
    {
        private const int SUFFIX_LENGTH = 16;
        private const int BLOCK_SIZE = 1024;

        public event FirmwareUpdateProgressEventHandler OnFirmwareUpdateProgress;

        private volatile bool pending;
        private volatile bool stopping;
        private Thread worker;

        private static string DeviceFolder { get { return Environment.GetEnvironmentVariable("DFU_DEVICES"); } }

        /// <summary>
        /// The devices in DFU mode, by name.
        /// </summary>
        public List<string> FindDFU()
        {
            string folder = DeviceFolder;
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder)) return new List<string>();
            return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToList();
        }

        public bool IsRunning()
        {
            return worker != null && worker.IsAlive;
        }

        public bool IsPending()
        {
            return pending;
        }

        public void SetPend(bool pend)
        {
            pending = pend;
        }

        public void Stop()
        {
            stopping = true;
            pending = false;
        }

        /// <summary>
        /// Checks the file, then on a worker thread waits while the update is pending and writes
        /// the image into the first device block by block.
        /// </summary>
        public void UpdateFirmware(string file, bool verify)
        {
            ushort length, crcValue, crc16;
            byte[] data = ReadDFU_File(file, out length, out crcValue, out crc16);
            byte[] image = new byte[data.Length - SUFFIX_LENGTH];
            Array.Copy(data, image, image.Length);

            stopping = false;
            worker = new Thread(() => Download(image));
            worker.IsBackground = true;
            worker.Start();
        }

        private void Download(byte[] image)
        {
            while (pending && !stopping) Thread.Sleep(100);

            List<string> devices = FindDFU();
            if (stopping || devices.Count == 0)
            {
                Report(stopping ? "Firmware update is stopped." : "No DFU device is found.", 0, true);
                return;
            }

            string device = Path.Combine(DeviceFolder, devices[0]);
            try
            {
                using (FileStream target = new FileStream(device, FileMode.Create, FileAccess.Write))
                {
                    for (int offset = 0; offset < image.Length; offset += BLOCK_SIZE)
                    {
                        if (stopping)
                        {
                            Report("Firmware update is stopped.", 100.0 * offset / image.Length, true);
                            return;
                        }
                        int size = Math.Min(BLOCK_SIZE, image.Length - offset);
                        target.Write(image, offset, size);
                        target.Flush();
                        Report("Downloading " + (offset + size) + " / " + image.Length + " bytes", 100.0 * (offset + size) / image.Length, false);
                    }
                }
                Report("Firmware update is done.", 100, false);
            }
            catch (Exception ex)
            {
                Report("Firmware update failed: " + ex.Message, 0, true);
            }
        }

        private void Report(string message, double percentage, bool failed)
        {
            FirmwareUpdateProgressEventHandler handler = OnFirmwareUpdateProgress;
            if (handler != null) handler(this, new FirmwareUpdateProgressEventArgs(message, percentage, failed));
        }

        /// <summary>
        /// Reads the DFU suffix: the image length, and the stored and computed CRC (low 16 bits).
        /// Throws when the suffix is missing or the CRC differs.
        /// </summary>
        public void ParseDFU_File(string file, out ushort firmwareLength, out ushort crcValue, out ushort crc16)
        {
            ReadDFU_File(file, out firmwareLength, out crcValue, out crc16);
        }

        /// <summary>
        /// ParseDFU_File's check, returning the file's bytes.
        /// </summary>
        private static byte[] ReadDFU_File(string file, out ushort firmwareLength, out ushort crcValue, out ushort crc16)
        {
            byte[] data = File.ReadAllBytes(file);
            int s = data.Length - SUFFIX_LENGTH;
            if (s < 0 || data[s + 8] != 'U' || data[s + 9] != 'F' || data[s + 10] != 'D' || data[s + 11] != SUFFIX_LENGTH)
                throw new InvalidDataException(file + " has no DFU suffix.");

            uint stored = BitConverter.ToUInt32(data, data.Length - 4);
            uint computed = Crc32(data, data.Length - 4);
            firmwareLength = (ushort)s;
            crcValue = (ushort)stored;
            crc16 = (ushort)computed;
            if (stored != computed)
                throw new InvalidDataException(string.Format("CRC of {0} is 0x{1:X8}, not 0x{2:X8}.", file, computed, stored));
            return data;
        }

        /// <summary>
        /// The DFU suffix CRC: CRC-32 (reflected, polynomial 0xEDB88320) from 0xFFFFFFFF, without
        /// the final inversion.
        /// </summary>
        private static uint Crc32(byte[] data, int length)
        {
            uint crc = 0xFFFFFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return crc;
        }

        /// <summary>
        /// The device leaves DFU mode and runs its application, so it is no longer listed.
        /// </summary>
        public void Leave()
        {
            List<string> devices = FindDFU();
            if (devices.Count > 0) File.Delete(Path.Combine(DeviceFolder, devices[0]));
        }
    }
}
