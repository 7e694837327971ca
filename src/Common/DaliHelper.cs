namespace Common
{
	/// <summary>
	/// Texts for DALI ports and addresses. Ports are lettered A, B, C, ... (port 0 is A), as the
	/// port selectors show them; beyond Z the port number counts on from 27.
	/// </summary>
	public static class DaliHelper
	{
		public static string PortToString(byte port)
		{
			return (port < 26) ? ((char)('A' + port)).ToString() : (port + 1).ToString();
		}

		public static string PortToLongString(byte port)
		{
			return Resource.GetString("IDS_Port") + " " + PortToString(port);
		}

		/// <summary>
		/// For example "A-05 Office".
		/// </summary>
		public static string PortAddressTitelToString(byte port, byte shortAddress, ValidString titel)
		{
			return PortToString(port) + "-" + shortAddress.ToString("00") + ((titel != null) ? " " + titel.ToString() : "");
		}

		/// <summary>
		/// The 24-bit random address as six hex digits (high, middle, low); valid only when all three bytes are.
		/// </summary>
		public static StringObject RandomAddressToStringObject(ValidByte high, ValidByte mid, ValidByte low)
		{
			bool valid = high.Valid && mid.Valid && low.Valid;
			return new StringObject(valid ? high.Wert.ToString("X2") + mid.Wert.ToString("X2") + low.Wert.ToString("X2") : "", valid);
		}
	}
}
