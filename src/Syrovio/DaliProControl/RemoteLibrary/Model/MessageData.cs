/*
 * MessageData holds one text message, optionally with a parallel byte array, and consumes it word
 * by word. StringSpaceCut takes the first space-delimited word off Text and drops that word's
 * length plus one bytes from the front of BinaryData. StringSpaceCutCommand stores that word
 * lowercased as Command. StringSpaceCutAndAnaysingForNames splits the word into device, part and
 * property names plus a repeat number, then computes MessageHash. Each cut shortens Text, so the
 * order of calls decides which word each one sees.
 */
using System;
using Syrovio.DaliProControl.RemoteLibrary.Util;

namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
    public class MessageData
    {
        private string _sourcePartName = string.Empty;
        private string _sourcePropertyName = string.Empty;
        private string _sourceDeviceName = string.Empty;
        private string _text;
        private byte[] _binaryData;
        /// <summary>
        /// Default port, kept by the two-argument constructor and replaced by the seven-argument
        /// one.
        /// </summary>
        private int ownIpPort = 3416;
        private byte _repeatNumber;
        /// <summary>
        /// Stays zero until StringSpaceCutAndAnaysingForNames has run.
        /// </summary>
        private int _messageHash;        

        public MessageData(string parText, string parDeviceName)
        {
            Text = parText;
            DeviceName = parDeviceName;
        }

        public MessageData(string parText, string parDeviceName, uint parOwnIpAddressNumber, int parOwnIpPort, bool parUseMulticast, TypeMessageFlags parMessageFlags, byte[] parData)
        {         
            Text = parText;
            DeviceName = parDeviceName;
            OwnIpAddressNumber = parOwnIpAddressNumber;
            ownIpPort = parOwnIpPort;
            UseMulticast = parUseMulticast;
            MessageFlags = parMessageFlags;
            BinaryData = parData;
        }

        public bool Alternation { get; set; }
        public string Answer { get; set; }
        public string Command { get; set; }
        public bool DataChanged { get; set; }
        public string DeviceName { get; set; }
        public TypeMessageFlags MessageFlags { get; set; }
        public bool NoMulticast { get; set; }
        public uint OwnIpAddressNumber { get; set; }
        public int OwnIpPort { get { return ownIpPort; } set { ownIpPort = value; } }
        public string SourceDeviceName { get { return _sourceDeviceName; } set { _sourceDeviceName = value; } }
        public int SourceNameCount { get; set; }
        public string SourcePartName { get { return _sourcePartName; } set { _sourcePartName = value; } }
        public string SourcePropertyName { get { return _sourcePropertyName; } set { _sourcePropertyName = value; } }
        /// <summary>
        /// Parses SourcePropertyName as hex and keeps only the low byte: "1A" gives 26, "1FF" gives
        /// 255.
        /// </summary>
        public int SourceChannel { get { return (byte)StringHelper.HexStringToUInt32(_sourcePropertyName); } }
        public string Text { get { return _text; } set { _text = value; } }
        public byte[] BinaryData { get { return _binaryData; } set { _binaryData = value; } }
        public bool UseMulticast { get; set; }
        public TimeOutSendRepeatHelper TimeOutSendRepeat { get; set; }
        public byte RepeatNumber { get { return _repeatNumber; } set { _repeatNumber = value; } }
        public int MessageHash { get { return _messageHash; } }

        public string AddSenderData()
        {
            // The sender's address and port are appended as hex only for unicast: address
            // 0xC0A80001 and port 3416 give " C0A80001 D58". Multicast sends " 0 0" in their
            // place.
            if (!UseMulticast)
                return " " + OwnIpAddressNumber.ToString("X4") + " " + OwnIpPort.ToString("X2");
            else
                return " 0 0";
        }

        public override string ToString()
        {
            return Text;
        }
        public bool IsEmpty()
        {
            if (string.IsNullOrEmpty(Text))
                return true;
            else
                return false;
        }
        /// <summary>
        /// returns true if a answer has been received
        /// </summary>
        public bool ExistAnswer()
        {
            if (string.IsNullOrEmpty(Answer))
                return false;
            else
                return true;
        }
        /// <summary>
        /// Prüft ob die Message von dem Gerät kommt für dessen IP Adresse sie gedacht ist
        /// </summary>
        public bool CheckIpAddressCompatible(uint parIpAddress)
        {
            // Both values reduce to bits 8–31, so only the lowest byte is ignored: 0xC0A80105
            // matches 0xC0A801FE but not 0xC0A80205.
            uint iup0 = (OwnIpAddressNumber >> 8) & 0xFFFFFF;
            uint iup1 = (parIpAddress & 0xFFFFFF00) >> 8;
            if (iup0 == iup1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Text wird bis zum ersten Leerzeichen auseinander genommen. Der Rest verbleibt in Text, 
        /// der abgetrennte Teil wird als Command gespeichert
        /// </summary>
        public bool StringSpaceCutCommand()
        {
            // On empty Text this returns false and leaves Command unchanged.
            if (IsEmpty())
                return false;
            string erg = StringSpaceCut(ref _text, ref _binaryData);
            // Stored lowercased, so "SET" becomes "set".
            Command = erg.ToLower();
            return true;
        }
        public int StringSpaceCutAndAnaysingForNames()        
        {
            // With an empty Text the word is empty, no names are found and the count is 0.
            string erg = StringSpaceCut(ref _text, ref _binaryData);
            SourceNameCount = AnaysingForNames(erg, out _sourceDeviceName, out _sourcePartName, out _sourcePropertyName, out _repeatNumber);
            // The hash sums the string hash codes of the non-empty names and of the remaining
            // Text. The addition wraps on overflow in the default unchecked context.
            _messageHash = 0;
            if (!string.IsNullOrEmpty(_sourceDeviceName))
                _messageHash += _sourceDeviceName.GetHashCode();
            if (!string.IsNullOrEmpty(_sourcePartName))
                _messageHash += _sourcePartName.GetHashCode();
            if (!string.IsNullOrEmpty(_sourcePropertyName))
                _messageHash += _sourcePropertyName.GetHashCode();
            if(!string.IsNullOrEmpty(_text))
                _messageHash += _text.GetHashCode();
            return SourceNameCount;
        }
        private int AnaysingForNames(string parName, out string parDevice, out string parPart, out string parProperty, out byte parRepeatNumber)
        {
            // Empty entries are dropped, so "A..B" yields two names. For "2:Lamp.Dim.1A.x" the
            // device is "2:Lamp", the part "Dim" and the property "1A", and the return value is
            // capped at 3.
            string[] erg = parName.Split(new char[] { '.' }, System.StringSplitOptions.RemoveEmptyEntries);
            parDevice = erg.Length > 0 ? erg[0] : string.Empty;
            parPart = erg.Length > 1 ? erg[1] : string.Empty;
            parProperty = erg.Length > 2 ? erg[2] : string.Empty;
            parRepeatNumber = 0;            
            if (!string.IsNullOrEmpty(parDevice))
            {
                string[] erg1 = parDevice.Split(new char[] { ':' }, System.StringSplitOptions.RemoveEmptyEntries);
                // A device with exactly one colon-separated prefix, such as "2:Lamp", becomes
                // "Lamp" with repeat number 2. If the prefix is not a number from 0 to 255,
                // byte.Parse throws, the catch swallows it and the repeat number stays 0, while
                // the device is still replaced.
                if (erg1.Length == 2)
                {
                    parDevice = erg1[1];
                    try
                    {
                        parRepeatNumber = byte.Parse(erg1[0]);
                    }
                    catch { };
                }
            }            
            return erg.Length > 3 ? 3 : erg.Length;
        }

        /// <summary>
        /// Text wird bis zum ersten Leerzeichen auseinander genommen. Der Rest verbleibt in Text, 
        /// dabei werden eventuelle Binärdaten mit aufgeteilt.
        /// </summary>
        public string StringSpaceCut()
        {
            return StringSpaceCut(ref _text, ref _binaryData);
        }

        private string StringSpaceCut(ref string s)
        {
            // After TrimStart the first character is never a space, so IndexOf returns either -1
            // or a value greater than 0.
            s = s.TrimStart();
            int nr = s.IndexOf(' ');
            string erg;
            // "on 5" yields "on" with "5" left over. "on " leaves an empty string. Text without a
            // space is returned whole and the remainder is empty.
            if (nr > 0)
            {
                erg = s.Substring(0, nr);
                if (nr < s.Length - 1)
                    s = s.Substring(nr + 1);
                else
                    s = string.Empty;
            }
            else
            {
                erg = s;
                s = string.Empty;
            }

            return erg;
        }

        private string StringSpaceCut(ref string s, ref byte[] array)
        {
            s = s.TrimStart();
            int nr = s.IndexOf(' ');
            string erg;
            if (nr > 0)
            {
                erg = s.Substring(0, nr);
                if (nr < s.Length - 1)
                    s = s.Substring(nr + 1);
                else
                    s = string.Empty;
                // The array is shortened by the word length plus the separator. With "on 5" and a
                // 4-byte array, only byte 3 is kept. An array no longer than that becomes null.
                if (array != null)
                {
                    if (array.Length > nr + 1)
                    {
                        byte[] temp = new byte[array.Length - nr - 1];
                        for (int i = 0; i < temp.Length; i++)
                        {
                            temp[i] = array[i + nr + 1];
                        }
                        array = temp;
                    }
                    else
                        array = null;
                }
            }
            else
            {
                erg = s;
                s = string.Empty;
                // The whole text was consumed, so no binary data remains either.
                array = null;
            }

            return erg;
        }
    }
}
