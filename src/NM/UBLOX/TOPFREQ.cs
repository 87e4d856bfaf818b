namespace NM.UBLOX {
	/// <summary>
	/// Top output rate of the GNSS module, in the order of cmbGpsFreq's items, which the form casts
	/// to this type.
	/// </summary>
	public enum TOPFREQ { OFF, Hz30, Hz20, Hz10, Hz5, Hz2, Hz1, Sec2 }

	/// <summary>
	/// Module port the NMEA output rates belong to, in the order of cmbGpsCom's items.
	/// </summary>
	public enum NMEAPORT { UART1, UART2, USB }
}
