/*
 * Builds the payload of UBX configuration key-value pairs for a u-blox receiver: one measurement
 * period value and one rate value for each NMEA sentence on UART1, UART2 or USB. Each 32-bit key
 * is split once, at type load, into four little-endian chars. A set call copies one of those key
 * arrays into a shared static buffer and appends its value: 2 chars for the period and 1 char for
 * each sentence. WriteNMEAFreq then joins the nine buffers in a fixed order, so every setter
 * should run before it, or the unset buffers still hold their zero fill. getFreqTxt and
 * getRetrnFreq let a UI turn stored values back into list positions and labels, while decodePacket
 * and calCRC handle escaping and the checksum on the wire.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NM.UBLOX {
	/// <summary>
	/// Every member is static, so all callers in the process share the same buffers, and each set
	/// call replaces what the previous call for that setting wrote.
	/// </summary>
	class UBXCFG {
		/// <summary>
		/// Configuration keys as 32-bit ints. They are never sent in this form; they are converted
		/// below into little-endian char arrays. RATE_MEAS pairs with the 2-char period written by
		/// setRATEFreq.
		/// </summary>
		public const int RATE_NAV_PRIO = 0x20210004;
		public const int RATE_MEAS = 0x30210001;		

		/// <summary>
		/// Sentence rate keys, three per sentence type with consecutive values in the order UART1,
		/// UART2, USB. For GGA these are 0x209100BB, 0x209100BC and 0x209100BD. Mixed-case hex
		/// digits such as 0x209100Bd are the same numbers.
		/// </summary>
		public const int NMEA_ID_GGA_UART1 = 0x209100BB;
		public const int NMEA_ID_GGA_UART2 = 0x209100BC;
		public const int NMEA_ID_GGA_USB = 0x209100Bd;
		public const int NMEA_ID_GSA_UART1 = 0x209100C0;
		public const int NMEA_ID_GSA_UART2 = 0x209100C1;
		public const int NMEA_ID_GSA_USB = 0x209100C2;
		public const int NMEA_ID_GST_UART1 = 0x209100D4;
		public const int NMEA_ID_GST_UART2 = 0x209100D5;
		public const int NMEA_ID_GST_USB = 0x209100D6;
		public const int NMEA_ID_GSV_UART1 = 0x209100C5;
		public const int NMEA_ID_GSV_UART2 = 0x209100C6;
		public const int NMEA_ID_GSV_USB = 0x209100C7;
		public const int NMEA_ID_RMC_UART1 = 0x209100Ac;
		public const int NMEA_ID_RMC_UART2 = 0x209100AD;
		public const int NMEA_ID_RMC_USB = 0x209100AE;
		public const int NMEA_ID_VTG_UART1 = 0x209100B1;
		public const int NMEA_ID_VTG_UART2 = 0x209100B2;
		public const int NMEA_ID_VTG_USB = 0x209100B3;
		public const int NMEA_ID_GLL_UART1 = 0x209100CA;
		public const int NMEA_ID_GLL_UART2 = 0x209100CB;
		public const int NMEA_ID_GLL_USB = 0x209100CC;
		public const int NMEA_ID_GNS_UART1 = 0x209100B6;
		public const int NMEA_ID_GNS_UART2 = 0x209100B7;
		public const int NMEA_ID_GNS_USB = 0x209100B8;

		/// <summary>
		/// Labels for the sentence-rate choices. Entry 0 of each row is "Off", and position i is
		/// the _freq index the set methods accept. The rows line up with the mappings: in
		/// "Off","10Hz","5Hz","2Hz","1Hz", positions 1 to 4 pair with the values 1, 2, 5 and 10
		/// written under TOPFREQ.Hz10. So the written value acts as a divisor of the measurement
		/// rate, for example 10 Hz / 5 = 2 Hz.
		/// </summary>
		private static string[][] NMEA_TXT_FREQ = new string[][] {
			new string[] { "Off" },
			new string[] { "Off", "30Hz", "1Hz" },
			new string[] { "Off", "20Hz", "1Hz" },
			new string[] { "Off", "10Hz", "5Hz", "2Hz", "1Hz" },
			new string[] { "Off", "5Hz", "1Hz", "2Sec" },
			new string[] { "Off", "2Hz", "1Hz", "5Sec" },
			new string[] { "Off", "1Hz", "2Sec", "5Sec", "10Sec", "30Sec", "1min" },
			new string[] { "Off", "2Sec", "10Sec", "1min" },
			new string[] { "Off", "1Hz" }
		};

		/// <summary>
		/// Each c* array holds a key in wire order, least significant byte first; for RATE_MEAS
		/// that gives {0x01, 0x00, 0x21, 0x30}. The set methods copy from these arrays into the
		/// output buffers rather than handing them out.
		/// </summary>
		public static char[] cRATE_NAV_PRIO = { rshMecro(RATE_NAV_PRIO, 0), rshMecro(RATE_NAV_PRIO, 8), rshMecro(RATE_NAV_PRIO, 16), rshMecro(RATE_NAV_PRIO, 24) };
		public static char[] CFG_ID_VALGET = { (char)0x06, (char)0x8B };
		public static char[] cRATE_MEAS = { rshMecro(RATE_MEAS, 0), rshMecro(RATE_MEAS, 8), rshMecro(RATE_MEAS, 16), rshMecro(RATE_MEAS, 24) };

		public static char[] cNMEA_ID_GGA_UART1 = { rshMecro(NMEA_ID_GGA_UART1, 0), rshMecro(NMEA_ID_GGA_UART1, 8), rshMecro(NMEA_ID_GGA_UART1, 16), rshMecro(NMEA_ID_GGA_UART1, 24) };
		public static char[] cNMEA_ID_GGA_UART2 = { rshMecro(NMEA_ID_GGA_UART2, 0), rshMecro(NMEA_ID_GGA_UART2, 8), rshMecro(NMEA_ID_GGA_UART2, 16), rshMecro(NMEA_ID_GGA_UART2, 24) };
		public static char[] cNMEA_ID_GGA_USB = { rshMecro(NMEA_ID_GGA_USB, 0), rshMecro(NMEA_ID_GGA_USB, 8), rshMecro(NMEA_ID_GGA_USB, 16), rshMecro(NMEA_ID_GGA_USB, 24) };
		public static char[] cNMEA_ID_GSA_UART1 = { rshMecro(NMEA_ID_GSA_UART1, 0), rshMecro(NMEA_ID_GSA_UART1, 8), rshMecro(NMEA_ID_GSA_UART1, 16), rshMecro(NMEA_ID_GSA_UART1, 24) };
		public static char[] cNMEA_ID_GSA_UART2 = { rshMecro(NMEA_ID_GSA_UART2, 0), rshMecro(NMEA_ID_GSA_UART2, 8), rshMecro(NMEA_ID_GSA_UART2, 16), rshMecro(NMEA_ID_GSA_UART2, 24) };
		public static char[] cNMEA_ID_GSA_USB = { rshMecro(NMEA_ID_GSA_USB, 0), rshMecro(NMEA_ID_GSA_USB, 8), rshMecro(NMEA_ID_GSA_USB, 16), rshMecro(NMEA_ID_GSA_USB, 24) };
		public static char[] cNMEA_ID_GST_UART1 = { rshMecro(NMEA_ID_GST_UART1, 0), rshMecro(NMEA_ID_GST_UART1, 8), rshMecro(NMEA_ID_GST_UART1, 16), rshMecro(NMEA_ID_GST_UART1, 24) };
		public static char[] cNMEA_ID_GST_UART2 = { rshMecro(NMEA_ID_GST_UART2, 0), rshMecro(NMEA_ID_GST_UART2, 8), rshMecro(NMEA_ID_GST_UART2, 16), rshMecro(NMEA_ID_GST_UART2, 24) };
		public static char[] cNMEA_ID_GST_USB = { rshMecro(NMEA_ID_GST_USB, 0), rshMecro(NMEA_ID_GST_USB, 8), rshMecro(NMEA_ID_GST_USB, 16), rshMecro(NMEA_ID_GST_USB, 24) };
		public static char[] cNMEA_ID_GSV_UART1 = { rshMecro(NMEA_ID_GSV_UART1, 0), rshMecro(NMEA_ID_GSV_UART1, 8), rshMecro(NMEA_ID_GSV_UART1, 16), rshMecro(NMEA_ID_GSV_UART1, 24) };
		public static char[] cNMEA_ID_GSV_UART2 = { rshMecro(NMEA_ID_GSV_UART2, 0), rshMecro(NMEA_ID_GSV_UART2, 8), rshMecro(NMEA_ID_GSV_UART2, 16), rshMecro(NMEA_ID_GSV_UART2, 24) };
		public static char[] cNMEA_ID_GSV_USB = { rshMecro(NMEA_ID_GSV_USB, 0), rshMecro(NMEA_ID_GSV_USB, 8), rshMecro(NMEA_ID_GSV_USB, 16), rshMecro(NMEA_ID_GSV_USB, 24) };
		public static char[] cNMEA_ID_RMC_UART1 = { rshMecro(NMEA_ID_RMC_UART1, 0), rshMecro(NMEA_ID_RMC_UART1, 8), rshMecro(NMEA_ID_RMC_UART1, 16), rshMecro(NMEA_ID_RMC_UART1, 24) };
		public static char[] cNMEA_ID_RMC_UART2 = { rshMecro(NMEA_ID_RMC_UART2, 0), rshMecro(NMEA_ID_RMC_UART2, 8), rshMecro(NMEA_ID_RMC_UART2, 16), rshMecro(NMEA_ID_RMC_UART2, 24) };
		public static char[] cNMEA_ID_RMC_USB = { rshMecro(NMEA_ID_RMC_USB, 0), rshMecro(NMEA_ID_RMC_USB, 8), rshMecro(NMEA_ID_RMC_USB, 16), rshMecro(NMEA_ID_RMC_USB, 24) };
		public static char[] cNMEA_ID_VTG_UART1 = { rshMecro(NMEA_ID_VTG_UART1, 0), rshMecro(NMEA_ID_VTG_UART1, 8), rshMecro(NMEA_ID_VTG_UART1, 16), rshMecro(NMEA_ID_VTG_UART1, 24) };
		public static char[] cNMEA_ID_VTG_UART2 = { rshMecro(NMEA_ID_VTG_UART2, 0), rshMecro(NMEA_ID_VTG_UART2, 8), rshMecro(NMEA_ID_VTG_UART2, 16), rshMecro(NMEA_ID_VTG_UART2, 24) };
		public static char[] cNMEA_ID_VTG_USB = { rshMecro(NMEA_ID_VTG_USB, 0), rshMecro(NMEA_ID_VTG_USB, 8), rshMecro(NMEA_ID_VTG_USB, 16), rshMecro(NMEA_ID_VTG_USB, 24) };
		public static char[] cNMEA_ID_GLL_UART1 = { rshMecro(NMEA_ID_GLL_UART1, 0), rshMecro(NMEA_ID_GLL_UART1, 8), rshMecro(NMEA_ID_GLL_UART1, 16), rshMecro(NMEA_ID_GLL_UART1, 24) };
		public static char[] cNMEA_ID_GLL_UART2 = { rshMecro(NMEA_ID_GLL_UART2, 0), rshMecro(NMEA_ID_GLL_UART2, 8), rshMecro(NMEA_ID_GLL_UART2, 16), rshMecro(NMEA_ID_GLL_UART2, 24) };
		public static char[] cNMEA_ID_GLL_USB = { rshMecro(NMEA_ID_GLL_USB, 0), rshMecro(NMEA_ID_GLL_USB, 8), rshMecro(NMEA_ID_GLL_USB, 16), rshMecro(NMEA_ID_GLL_USB, 24) };
		public static char[] cNMEA_ID_GNS_UART1 = { rshMecro(NMEA_ID_GNS_UART1, 0), rshMecro(NMEA_ID_GNS_UART1, 8), rshMecro(NMEA_ID_GNS_UART1, 16), rshMecro(NMEA_ID_GNS_UART1, 24) };
		public static char[] cNMEA_ID_GNS_UART2 = { rshMecro(NMEA_ID_GNS_UART2, 0), rshMecro(NMEA_ID_GNS_UART2, 8), rshMecro(NMEA_ID_GNS_UART2, 16), rshMecro(NMEA_ID_GNS_UART2, 24) };
		public static char[] cNMEA_ID_GNS_USB = { rshMecro(NMEA_ID_GNS_USB, 0), rshMecro(NMEA_ID_GNS_USB, 8), rshMecro(NMEA_ID_GNS_USB, 16), rshMecro(NMEA_ID_GNS_USB, 24) };

		/// <summary>
		/// Output buffers, one per setting, overwritten in place by the set methods and returned by
		/// reference from the get methods. Each holds 4 key chars plus the value: 2 chars (a
		/// little-endian 16-bit period) for RATE_FREQ and 1 char for each sentence. Until its
		/// setter runs, a buffer is all zero chars, and WriteNMEAFreq copies those zeros unchanged.
		/// </summary>
		public static char[] RATE_FREQ = new char[6];
		public static char[] GGA_FREQ = new char[5];
		public static char[] GSA_FREQ = new char[5];
		public static char[] GST_FREQ = new char[5];
		public static char[] GSV_FREQ = new char[5];
		public static char[] RMC_FREQ = new char[5];
		public static char[] VTG_FREQ = new char[5];
		public static char[] GLL_FREQ = new char[5];
		public static char[] GNS_FREQ = new char[5];

		public static int prevRATEFreq = 0;
		public static int curRATEFreq = 0;

		//TOPFREQ _freq : at main UI
		public static void setRATEFreq(TOPFREQ _freq) {
			
			// Each case first copies the 4 key chars, then writes the period in milliseconds as a
			// 16-bit little-endian value into the last 2 chars. Hz10 gives 100 → 0x64, 0x00, and
			// Sec2 gives 2000 → 0xD0, 0x07; OFF writes 0. A TOPFREQ value with no case leaves
			// RATE_FREQ exactly as the previous call left it, which is all zeros on first use.
			switch (_freq) {
				case TOPFREQ.OFF://disable port
					cRATE_MEAS.CopyTo(RATE_FREQ, 0);
					RATE_FREQ[RATE_FREQ.Length - 2] = (char)(0);//freq_miilisec
					RATE_FREQ[RATE_FREQ.Length - 1] = (char)(0);//freq_miilisec
					break;
				case TOPFREQ.Hz30:
					cRATE_MEAS.CopyTo(RATE_FREQ, 0);
					// 33 ms is 1000/30 with the fraction dropped, so the period set here is
					// slightly longer than a true 30 Hz.
					RATE_FREQ[RATE_FREQ.Length - 2] = rshMecro(33, 0);//freq_miilisec
					RATE_FREQ[RATE_FREQ.Length - 1] = rshMecro(33, 8);//freq_miilisec
					break;
				case TOPFREQ.Hz20:
					cRATE_MEAS.CopyTo(RATE_FREQ, 0);
					RATE_FREQ[RATE_FREQ.Length - 2] = rshMecro(50, 0);//freq_miilisec
					RATE_FREQ[RATE_FREQ.Length - 1] = rshMecro(50, 8);//freq_miilisec
					break;
				case TOPFREQ.Hz10:
					cRATE_MEAS.CopyTo(RATE_FREQ, 0);
					RATE_FREQ[RATE_FREQ.Length - 2] = rshMecro(100, 0);//freq_miilisec
					RATE_FREQ[RATE_FREQ.Length - 1] = rshMecro(100, 8);//freq_miilisec
					break;
				case TOPFREQ.Hz5:
					cRATE_MEAS.CopyTo(RATE_FREQ, 0);
					RATE_FREQ[RATE_FREQ.Length - 2] = rshMecro(200, 0);//freq_miilisec
					RATE_FREQ[RATE_FREQ.Length - 1] = rshMecro(200, 8);//freq_miilisec
					break;
				case TOPFREQ.Hz2:
					cRATE_MEAS.CopyTo(RATE_FREQ, 0);
					RATE_FREQ[RATE_FREQ.Length - 2] = rshMecro(500, 0);//freq_miilisec
					RATE_FREQ[RATE_FREQ.Length - 1] = rshMecro(500, 8);//freq_miilisec
					break;
				case TOPFREQ.Hz1:
					cRATE_MEAS.CopyTo(RATE_FREQ, 0);
					RATE_FREQ[RATE_FREQ.Length - 2] = rshMecro(1000, 0);//freq_miilisec
					RATE_FREQ[RATE_FREQ.Length - 1] = rshMecro(1000, 8);//freq_miilisec
					break;
				case TOPFREQ.Sec2:
					cRATE_MEAS.CopyTo(RATE_FREQ, 0);
					RATE_FREQ[RATE_FREQ.Length - 2] = rshMecro(2000, 0);//freq_miilisec
					RATE_FREQ[RATE_FREQ.Length - 1] = rshMecro(2000, 8);//freq_miilisec
					break;
			}
		}
		
		/// <summary>
		/// Turns a list position _freq (0 = Off) under the measurement rate _topFreq into the rate
		/// value stored with the GGA key for one port. OFF or position 0 gives 0; otherwise the
		/// nested switch looks up the value, so Hz1 position 5 gives 30 and Hz10 position 3 gives
		/// 5. A position outside the table for that rate also leaves output at 0.
		/// </summary>
		public static void setGGAFreq(NMEAPORT _port, int _freq, TOPFREQ _topFreq) {
			int output = 0;

			if ((_topFreq == TOPFREQ.OFF) || (_freq == 0)) {
				output = 0;
			} else {
				switch (_topFreq) {
					case TOPFREQ.Hz30:
						// Under Hz30, position 1 gives 1 and position 2 gives 30. With the divisor
						// reading, these pair with the labels "30Hz" and "1Hz" in the text table.
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 30; break;
						}
						break;
					case TOPFREQ.Hz20:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 20; break;
						}
						break;
					case TOPFREQ.Hz10:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 2; break;
							case 3: output = 5; break;
							case 4: output = 10; break;
						}
						break;
					case TOPFREQ.Hz5:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 5; break;
							case 3: output = 10; break;
						}
						break;
					case TOPFREQ.Hz2:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 2; break;
							case 3: output = 10; break;
						}
						break;
					case TOPFREQ.Hz1:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 2; break;
							case 3: output = 5; break;
							case 4: output = 10; break;
							case 5: output = 30; break;
							case 6: output = 60; break;
						}
						break;
					case TOPFREQ.Sec2:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 5; break;
							case 3: output = 30; break;
						}
						break;
				}
			}

			// The port chooses which of the three keys is copied, and the value goes into the
			// fifth char. The largest value produced is 60, so it fits in one byte. The buffer
			// holds one port's key at a time, so another port needs another call. An NMEAPORT
			// value with no case leaves GGA_FREQ unchanged.
			switch (_port) {
				case NMEAPORT.UART1:
					cNMEA_ID_GGA_UART1.CopyTo(GGA_FREQ, 0);
					GGA_FREQ[GGA_FREQ.Length - 1] = (char)output;
					break;
				case NMEAPORT.UART2:
					cNMEA_ID_GGA_UART2.CopyTo(GGA_FREQ, 0);
					GGA_FREQ[GGA_FREQ.Length - 1] = (char)output;
					break;
				case NMEAPORT.USB:
					cNMEA_ID_GGA_USB.CopyTo(GGA_FREQ, 0);
					GGA_FREQ[GGA_FREQ.Length - 1] = (char)output;
					break;
			}
		}
		
		/// <summary>
		/// Same shape as setGGAFreq but writes GSA_FREQ. Under Hz30 and Hz20 only position 1 is
		/// mapped, to 1, so position 2 ends up as 0.
		/// </summary>
		public static void setGSAFreq(NMEAPORT _port, int _freq, TOPFREQ _topFreq) {
			int output = 0;

			if ((_topFreq == TOPFREQ.OFF) || (_freq == 0)) {
				output = 0;
			} else {
				switch (_topFreq) {
					case TOPFREQ.Hz30:
						switch (_freq) {
							case 1: output = 1; break;
						}
						break;
					case TOPFREQ.Hz20:
						switch (_freq) {
							case 1: output = 1; break;
						}
						break;
					case TOPFREQ.Hz10:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 2; break;
							case 3: output = 5; break;
							case 4: output = 10; break;
						}
						break;
					case TOPFREQ.Hz5:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 5; break;
							case 3: output = 10; break;
						}
						break;
					case TOPFREQ.Hz2:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 2; break;
							case 3: output = 10; break;
						}
						break;
					case TOPFREQ.Hz1:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 2; break;
							case 3: output = 5; break;
							case 4: output = 10; break;
							case 5: output = 30; break;
							case 6: output = 60; break;
						}
						break;
					case TOPFREQ.Sec2:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 5; break;
							case 3: output = 30; break;
						}
						break;
				}
			}

			switch (_port) {
				case NMEAPORT.UART1:
					cNMEA_ID_GSA_UART1.CopyTo(GSA_FREQ, 0);
					GSA_FREQ[GSA_FREQ.Length - 1] = (char)output;
					break;
				case NMEAPORT.UART2:
					cNMEA_ID_GSA_UART2.CopyTo(GSA_FREQ, 0);
					GSA_FREQ[GSA_FREQ.Length - 1] = (char)output;
					break;
				case NMEAPORT.USB:
					cNMEA_ID_GSA_USB.CopyTo(GSA_FREQ, 0);
					GSA_FREQ[GSA_FREQ.Length - 1] = (char)output;
					break;
			}
		}

		/// <summary>
		/// Uses the same table as setGSAFreq, including the single position under Hz30 and Hz20,
		/// and writes GST_FREQ.
		/// </summary>
		public static void setGSTFreq(NMEAPORT _port, int _freq, TOPFREQ _topFreq) {
			int output = 0;

			if ((_topFreq == TOPFREQ.OFF) || (_freq == 0)) {
				output = 0;
			} else {
				switch (_topFreq) {
					case TOPFREQ.Hz30:
						switch (_freq) {
							case 1: output = 1; break;
						}
						break;
					case TOPFREQ.Hz20:
						switch (_freq) {
							case 1: output = 1; break;
						}
						break;
					case TOPFREQ.Hz10:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 2; break;
							case 3: output = 5; break;
							case 4: output = 10; break;
						}
						break;
					case TOPFREQ.Hz5:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 5; break;
							case 3: output = 10; break;
						}
						break;
					case TOPFREQ.Hz2:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 2; break;
							case 3: output = 10; break;
						}
						break;
					case TOPFREQ.Hz1:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 2; break;
							case 3: output = 5; break;
							case 4: output = 10; break;
							case 5: output = 30; break;
							case 6: output = 60; break;
						}
						break;
					case TOPFREQ.Sec2:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 5; break;
							case 3: output = 30; break;
						}
						break;
				}
			}

			switch (_port) {
				case NMEAPORT.UART1:
					cNMEA_ID_GST_UART1.CopyTo(GST_FREQ, 0);
					GST_FREQ[GST_FREQ.Length - 1] = (char)output;
					break;
				case NMEAPORT.UART2:
					cNMEA_ID_GST_UART2.CopyTo(GST_FREQ, 0);
					GST_FREQ[GST_FREQ.Length - 1] = (char)output;
					break;
				case NMEAPORT.USB:
					cNMEA_ID_GST_USB.CopyTo(GST_FREQ, 0);
					GST_FREQ[GST_FREQ.Length - 1] = (char)output;
					break;
			}
		}
		
		/// <summary>
		/// Uses the same table as setGSAFreq and writes GSV_FREQ; any unmapped position or port
		/// behaves as in setGGAFreq.
		/// </summary>
		public static void setGSVFreq(NMEAPORT _port, int _freq, TOPFREQ _topFreq) {
			int output = 0;

			if ((_topFreq == TOPFREQ.OFF) || (_freq == 0)) {
				output = 0;
			} else {
				switch (_topFreq) {
					case TOPFREQ.Hz30:
						switch (_freq) {
							case 1: output = 1; break;
						}
						break;
					case TOPFREQ.Hz20:
						switch (_freq) {
							case 1: output = 1; break;
						}
						break;
					case TOPFREQ.Hz10:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 2; break;
							case 3: output = 5; break;
							case 4: output = 10; break;
						}
						break;
					case TOPFREQ.Hz5:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 5; break;
							case 3: output = 10; break;
						}
						break;
					case TOPFREQ.Hz2:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 2; break;
							case 3: output = 10; break;
						}
						break;
					case TOPFREQ.Hz1:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 2; break;
							case 3: output = 5; break;
							case 4: output = 10; break;
							case 5: output = 30; break;
							case 6: output = 60; break;
						}
						break;
					case TOPFREQ.Sec2:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 5; break;
							case 3: output = 30; break;
						}
						break;
				}
			}

			switch (_port) {
				case NMEAPORT.UART1:
					cNMEA_ID_GSV_UART1.CopyTo(GSV_FREQ, 0);
					GSV_FREQ[GSV_FREQ.Length - 1] = (char)output;
					break;
				case NMEAPORT.UART2:
					cNMEA_ID_GSV_UART2.CopyTo(GSV_FREQ, 0);
					GSV_FREQ[GSV_FREQ.Length - 1] = (char)output;
					break;
				case NMEAPORT.USB:
					cNMEA_ID_GSV_USB.CopyTo(GSV_FREQ, 0);
					GSV_FREQ[GSV_FREQ.Length - 1] = (char)output;
					break;
			}
		}
		
		/// <summary>
		/// Uses the same table as setGGAFreq, with two positions under Hz30 (values 1 and 30) and
		/// under Hz20 (values 1 and 20), and writes RMC_FREQ.
		/// </summary>
		public static void setRMCFreq(NMEAPORT _port, int _freq, TOPFREQ _topFreq) {
			int output = 0;

			if ((_topFreq == TOPFREQ.OFF) || (_freq == 0)) {
				output = 0;
			} else {
				switch (_topFreq) {
					case TOPFREQ.Hz30:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 30; break;
						}
						break;
					case TOPFREQ.Hz20:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 20; break;
						}
						break;
					case TOPFREQ.Hz10:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 2; break;
							case 3: output = 5; break;
							case 4: output = 10; break;
						}
						break;
					case TOPFREQ.Hz5:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 5; break;
							case 3: output = 10; break;
						}
						break;
					case TOPFREQ.Hz2:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 2; break;
							case 3: output = 10; break;
						}
						break;
					case TOPFREQ.Hz1:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 2; break;
							case 3: output = 5; break;
							case 4: output = 10; break;
							case 5: output = 30; break;
							case 6: output = 60; break;
						}
						break;
					case TOPFREQ.Sec2:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 5; break;
							case 3: output = 30; break;
						}
						break;
				}
			}

			switch (_port) {
				case NMEAPORT.UART1:
					cNMEA_ID_RMC_UART1.CopyTo(RMC_FREQ, 0);
					RMC_FREQ[RMC_FREQ.Length - 1] = (char)output;
					break;
				case NMEAPORT.UART2:
					cNMEA_ID_RMC_UART2.CopyTo(RMC_FREQ, 0);
					RMC_FREQ[RMC_FREQ.Length - 1] = (char)output;
					break;
				case NMEAPORT.USB:
					cNMEA_ID_RMC_USB.CopyTo(RMC_FREQ, 0);
					RMC_FREQ[RMC_FREQ.Length - 1] = (char)output;
					break;
			}
		}

		/// <summary>
		/// Uses the same table as setGGAFreq and writes VTG_FREQ, with the same 0 result for OFF,
		/// position 0 or unmapped positions.
		/// </summary>
		public static void setVTGFreq(NMEAPORT _port, int _freq, TOPFREQ _topFreq) {
			int output = 0;

			if ((_topFreq == TOPFREQ.OFF) || (_freq == 0)) {
				output = 0;
			} else {
				switch (_topFreq) {
					case TOPFREQ.Hz30:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 30; break;
						}
						break;
					case TOPFREQ.Hz20:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 20; break;
						}
						break;
					case TOPFREQ.Hz10:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 2; break;
							case 3: output = 5; break;
							case 4: output = 10; break;
						}
						break;
					case TOPFREQ.Hz5:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 5; break;
							case 3: output = 10; break;
						}
						break;
					case TOPFREQ.Hz2:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 2; break;
							case 3: output = 10; break;
						}
						break;
					case TOPFREQ.Hz1:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 2; break;
							case 3: output = 5; break;
							case 4: output = 10; break;
							case 5: output = 30; break;
							case 6: output = 60; break;
						}
						break;
					case TOPFREQ.Sec2:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 5; break;
							case 3: output = 30; break;
						}
						break;
				}
			}

			switch (_port) {
				case NMEAPORT.UART1:
					cNMEA_ID_VTG_UART1.CopyTo(VTG_FREQ, 0);
					VTG_FREQ[VTG_FREQ.Length - 1] = (char)output;
					break;
				case NMEAPORT.UART2:
					cNMEA_ID_VTG_UART2.CopyTo(VTG_FREQ, 0);
					VTG_FREQ[VTG_FREQ.Length - 1] = (char)output;
					break;
				case NMEAPORT.USB:
					cNMEA_ID_VTG_USB.CopyTo(VTG_FREQ, 0);
					VTG_FREQ[VTG_FREQ.Length - 1] = (char)output;
					break;
			}
		}
		
		/// <summary>
		/// Under Hz30 and Hz20, the single position 1 maps to 30 and 20. At those measurement
		/// rates, by the divisor reading, that is one sentence per second (30 × 33 ms ≈ 1 s). Other
		/// rates use the setGGAFreq table. Writes GLL_FREQ.
		/// </summary>
		public static void setGLLFreq(NMEAPORT _port, int _freq, TOPFREQ _topFreq) {
			int output = 0;
			if ((_topFreq == TOPFREQ.OFF) || (_freq == 0)) {
				output = 0;
			} else {
				switch (_topFreq) {
					case TOPFREQ.Hz30:
						switch (_freq) {
							case 1: output = 30; break;
						}
						break;
					case TOPFREQ.Hz20:
						switch (_freq) {
							case 1: output = 20; break;
						}
						break;
					case TOPFREQ.Hz10:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 2; break;
							case 3: output = 5; break;
							case 4: output = 10; break;
						}
						break;
					case TOPFREQ.Hz5:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 5; break;
							case 3: output = 10; break;
						}
						break;
					case TOPFREQ.Hz2:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 2; break;
							case 3: output = 10; break;
						}
						break;
					case TOPFREQ.Hz1:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 2; break;
							case 3: output = 5; break;
							case 4: output = 10; break;
							case 5: output = 30; break;
							case 6: output = 60; break;
						}
						break;
					case TOPFREQ.Sec2:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 5; break;
							case 3: output = 30; break;
						}
						break;
				}
			}

			switch (_port) {
				case NMEAPORT.UART1:
					cNMEA_ID_GLL_UART1.CopyTo(GLL_FREQ, 0);
					GLL_FREQ[GLL_FREQ.Length - 1] = (char)output;
					break;
				case NMEAPORT.UART2:
					cNMEA_ID_GLL_UART2.CopyTo(GLL_FREQ, 0);
					GLL_FREQ[GLL_FREQ.Length - 1] = (char)output;
					break;
				case NMEAPORT.USB:
					cNMEA_ID_GLL_USB.CopyTo(GLL_FREQ, 0);
					GLL_FREQ[GLL_FREQ.Length - 1] = (char)output;
					break;
			}
		}
		
		/// <summary>
		/// Uses the same table as setGLLFreq, so Hz30 position 1 gives 30 and Hz20 position 1 gives
		/// 20, and writes GNS_FREQ.
		/// </summary>
		public static void setGNSFreq(NMEAPORT _port, int _freq, TOPFREQ _topFreq) {
			int output = 0;

			if ((_topFreq == TOPFREQ.OFF) || (_freq == 0)) {
				output = 0;
			} else {
				switch (_topFreq) {
					case TOPFREQ.Hz30:
						switch (_freq) {
							case 1: output = 30; break;
						}
						break;
					case TOPFREQ.Hz20:
						switch (_freq) {
							case 1: output = 20; break;
						}
						break;
					case TOPFREQ.Hz10:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 2; break;
							case 3: output = 5; break;
							case 4: output = 10; break;
						}
						break;
					case TOPFREQ.Hz5:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 5; break;
							case 3: output = 10; break;
						}
						break;
					case TOPFREQ.Hz2:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 2; break;
							case 3: output = 10; break;
						}
						break;
					case TOPFREQ.Hz1:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 2; break;
							case 3: output = 5; break;
							case 4: output = 10; break;
							case 5: output = 30; break;
							case 6: output = 60; break;
						}
						break;
					case TOPFREQ.Sec2:
						switch (_freq) {
							case 1: output = 1; break;
							case 2: output = 5; break;
							case 3: output = 30; break;
						}
						break;
				}
			}

			switch (_port) {
				case NMEAPORT.UART1:
					cNMEA_ID_GNS_UART1.CopyTo(GNS_FREQ, 0);
					GNS_FREQ[GNS_FREQ.Length - 1] = (char)output;
					break;
				case NMEAPORT.UART2:
					cNMEA_ID_GNS_UART2.CopyTo(GNS_FREQ, 0);
					GNS_FREQ[GNS_FREQ.Length - 1] = (char)output;
					break;
				case NMEAPORT.USB:
					cNMEA_ID_GNS_USB.CopyTo(GNS_FREQ, 0);
					GNS_FREQ[GNS_FREQ.Length - 1] = (char)output;
					break;
			}
		}

		/// <summary>
		/// Returns the stored row itself, not a copy, so editing it changes the labels for every
		/// later caller. An _idx outside 0 to 8 throws IndexOutOfRangeException.
		/// </summary>
		public static string[] getFreqTxt(int _idx) {
			return NMEA_TXT_FREQ[_idx];
		}

		/// <summary>
		/// These getters hand out the live buffers by reference. A caller that keeps one sees later
		/// set calls and can change what WriteNMEAFreq sends.
		/// </summary>
		public static char[] getRATEFreq() {
			return RATE_FREQ;
		}
		public static char[] getGGAFreq() {
			return GGA_FREQ;
		}

		public static char[] getGSAFreq() {
			return GSA_FREQ;
		}
		public static char[] getGSTFreq() {
			return GST_FREQ;
		}
		public static char[] getGSVFreq() {
			return GSV_FREQ;
		}

		public static char[] getRMCFreq() {
			return RMC_FREQ;
		}
		public static char[] getVTGFreq() {
			return VTG_FREQ;
		}
		public static char[] getGLLFreq() {
			return GLL_FREQ;
		}
		public static char[] getGNSFreq() {
			return GNS_FREQ;
		}

		/// <summary>
		/// Reverses the set tables, mapping a stored value back to its list position for the given
		/// rate: Hz1 with 30 gives 5, and Sec2 with 5 gives 2. It follows the setGGAFreq table, so
		/// under Hz30 a value of 30 maps to 2 whichever sentence it came from. Values not in the
		/// table give 0.
		/// </summary>
		public static int getRetrnFreq(int _freq, TOPFREQ _topFreq) {
			int output = 0;

			// This check does not return early, and the switch below still runs. OFF has no case
			// there and no table maps a value of 0, so the result is 0 either way.
			if ((_topFreq == TOPFREQ.OFF) || (_freq == 0)) {
				output = 0;
			}

			switch (_topFreq) {
				case TOPFREQ.Hz30:
					switch (_freq) {
						case 1: output = 1; break;
						case 30: output = 2; break;
					}
					break;
				case TOPFREQ.Hz20:
					switch (_freq) {
						case 1: output = 1; break;
						case 20: output = 2; break;
					}
					break;
				case TOPFREQ.Hz10:
					switch (_freq) {
						case 1: output = 1; break;
						case 2: output = 2; break;
						case 5: output = 3; break;
						case 10: output = 4; break;
					}
					break;
				case TOPFREQ.Hz5:
					switch (_freq) {
						case 1: output = 1; break;
						case 5: output = 2; break;
						case 10: output = 3; break;
					}
					break;
				case TOPFREQ.Hz2:
					switch (_freq) {
						case 1: output = 1; break;
						case 2: output = 2; break;
						case 10: output = 3; break;
					}
					break;
				case TOPFREQ.Hz1:
					switch (_freq) {
						case 1: output = 1; break;
						case 2: output = 2; break;
						case 5: output = 3; break;
						case 10: output = 4; break;
						case 30: output = 5; break;
						case 60: output = 6; break;
					}
					break;
				case TOPFREQ.Sec2:
					switch (_freq) {
						case 1: output = 1; break;
						case 5: output = 2; break;
						case 30: output = 3; break;
					}
					break;
			}

			return output;
		}

		/// <summary>
		/// Joins copies of the nine buffers into a new array of 6 + 8 × 5 = 46 chars, in the order
		/// rate, GGA, GSA, GST, GSV, RMC, VTG, GLL, GNS; each block is a key followed by its value.
		/// No header, length or checksum is added here. AddRange copies the chars, so later set
		/// calls don't alter an array already returned.
		/// </summary>
		public static char[] WriteNMEAFreq() {
			List<char> tempPacket = new List<char>();

			tempPacket.AddRange(getRATEFreq());

			tempPacket.AddRange(getGGAFreq());
			tempPacket.AddRange(getGSAFreq());
			tempPacket.AddRange(getGSTFreq());
			tempPacket.AddRange(getGSVFreq());

			tempPacket.AddRange(getRMCFreq());
			tempPacket.AddRange(getVTGFreq());
			tempPacket.AddRange(getGLLFreq());
			tempPacket.AddRange(getGNSFreq());

			return tempPacket.ToArray();
		}
		
		/// <summary>
		/// Removes backslash escapes from received bytes. Each 0x5C is dropped and the byte after
		/// it is XORed with 0x5C, so 41 5C 00 becomes 41 5C. Work is done on a List copy, so
		/// _packet itself is not modified.
		/// </summary>
		public static byte[] decodePacket(byte[] _packet) {
			List<byte> tempPacket = new List<byte>();
			tempPacket.AddRange(_packet);

			// v starts at -1 so the first search begins at index 0.
			int v = -1;
			// The search resumes just past the restored byte, so a restored 0x5C is not read as a
			// new escape: 5C 5C becomes 00. A backslash as the last byte leaves no following byte,
			// and the indexer then throws ArgumentOutOfRangeException.
			while ((v = tempPacket.IndexOf((byte)'\\', v + 1)) >= 0) {
				tempPacket.RemoveAt(v);
				tempPacket[v] ^= (byte)'\\';
			}
			return tempPacket.ToArray();
		}

		/// <summary>
		/// Computes the two UBX checksum chars with the 8-bit Fletcher algorithm. Starting at index
		/// 2 skips the two sync chars at the front of a frame, so _size should be the count of
		/// chars up to, but not including, where the checksum goes. _size of 2 or less returns {0,
		/// 0}, and _size above _buf.Length throws IndexOutOfRangeException.
		/// </summary>
		public static char[] calCRC(char[] _buf, int _size) {
			char[] crc_ck = new char[2];

			// Each char is added to ck[0], then the new ck[0] is added to ck[1], both kept to 8
			// bits. Over 0x06, 0x8B the pair goes 06/06, then 91/97.
			for (int x = 2; x < _size; x++) {
				crc_ck[0] = (char)((crc_ck[0] + _buf[x]) & 0xFF);
				crc_ck[1] = (char)((crc_ck[0] + crc_ck[1]) & 0xFF);
			}

			return crc_ck;
		}
		

		/// <summary>
		/// Returns the byte at bit offset _rsh of _address as a char from 0 to 255. For example,
		/// (1000, 0) gives 0xE8 and (1000, 8) gives 0x03. The mask drops any higher bits still left
		/// after the shift.
		/// </summary>
		private static char rshMecro(int _address, int _rsh) {
			char output = (char)((_address >> _rsh) & 0xff);
			return output;
		}
	}
}
