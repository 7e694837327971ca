/*
 * Describes one DALI command to send on a port: two or three payload bytes, a bit size of 16 or
 * 24, a send mode, a repeat flag, an optional reply handler and an optional tag. Every constructor
 * calls Init, and the chosen overload fixes the bit size: overloads taking a third byte use 24,
 * the rest 16. Send rebuilds the command as one or two plain entries and passes them as a list to
 * Global.data.SendDaliCmdLst for the entry's port.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Professional
{
    /// <summary>
    /// Init stores this wrapper in tag, pairing the caller's tag object with the send mode the
    /// entry was created with.
    /// </summary>
    public class daliCmdEntryData
    {
        public SendMode sendMode = SendMode.None;
        public object data = null;
    }

    public class daliCmdEntry
    {
        public byte port = (byte)Common.Const.Port_A;
        public byte highByte = 0;
        public byte lowByte = 0;
        public byte thirdByte = 0;
        /// <summary>
        /// Holds 16 or 24, set by the constructor overload; Send uses it to pick which overload
        /// builds the copies, and thirdByte only counts when it is 24.
        /// </summary>
        public byte bitSize = 16;
        public object tag = null;
        public SendMode sendMode = SendMode.None;
        public bool twice = false;
        public DaliCommunication.DaliSequenceReplyEventHandler dlgReply = null;
        /// <summary>
        /// No constructor sets this, so it keeps its default value unless a caller assigns it.
        /// </summary>
        public DaliCommunication.TypeDaliEventType eventType;

        public daliCmdEntry()
        {
            Init(0, 0, 0, 16, SendMode.None, (byte)Common.Const.Port_A, false, null, null);
        }

        public daliCmdEntry(byte parHighByte, byte parLowByte, byte parThirdByte, SendMode parSendMode, byte parPort)
        {
            Init(parHighByte, parLowByte, parThirdByte, 24, parSendMode, parPort, false, null, null);
        }

        public daliCmdEntry(byte parHighByte, byte parLowByte, byte parThirdByte, SendMode parSendMode, byte parPort, bool parTwice)
        {
            Init(parHighByte, parLowByte, parThirdByte, 24, parSendMode, parPort, parTwice, null, null);
        }

        public daliCmdEntry(byte parHighByte, byte parLowByte, byte parThirdByte, SendMode parSendMode, byte parPort, DaliCommunication.DaliSequenceReplyEventHandler parDlgReply)
        {
            Init(parHighByte, parLowByte, parThirdByte, 24, parSendMode, parPort, false, parDlgReply, null);
        }

        public daliCmdEntry(byte parHighByte, byte parLowByte, byte parThirdByte, SendMode parSendMode, byte parPort, DaliCommunication.DaliSequenceReplyEventHandler parDlgReply, object parTag)
        {
            Init(parHighByte, parLowByte, parThirdByte, 24, parSendMode, parPort, false, parDlgReply, parTag);
        }

        public daliCmdEntry(byte parHighByte, byte parLowByte, SendMode parSendMode, byte parPort)
        {
            Init(parHighByte, parLowByte, 0, 16, parSendMode, parPort, false, null, null);
        }

        public daliCmdEntry(byte parHighByte, byte parLowByte, SendMode parSendMode, byte parPort, DaliCommunication.DaliSequenceReplyEventHandler parDlgReply)
        {
            Init(parHighByte, parLowByte, 0, 16, parSendMode, parPort, false, parDlgReply, null);
        }

        public daliCmdEntry(byte parHighByte, byte parLowByte, SendMode parSendMode, byte parPort, DaliCommunication.DaliSequenceReplyEventHandler parDlgReply, object parTag)
        {
            Init(parHighByte, parLowByte, 0, 16, parSendMode, parPort, false, parDlgReply, parTag);
        }


        private void Init(byte parHighByte, byte parLowByte, byte parThirdByte, byte parBitSize, SendMode parSendMode, byte parPort, bool parTwice, DaliCommunication.DaliSequenceReplyEventHandler parDlgReply, object parTag)
        {
            highByte = parHighByte;
            lowByte = parLowByte;
            thirdByte = parThirdByte;
            bitSize = parBitSize;
            sendMode = parSendMode;
            dlgReply = parDlgReply;
            twice = parTwice;
            port = parPort;
            // A non-null tag is never stored as is. For example, tag x with send mode M becomes a
            // daliCmdEntryData holding x and M, so code reading tag must unwrap it.
            if (parTag != null)
            {
                daliCmdEntryData tempData = new daliCmdEntryData();
                tempData.data = parTag;
                tempData.sendMode = parSendMode;
                tag = tempData;
            }
            else
            {
                tag = null;
            }

        }

        public void Send(DaliCommunication.DaliUnit_Base daliUnit)
        {
            List<daliCmdEntry> entrylist = new List<daliCmdEntry>();
            // When the twice flag is set this runs two times, so the same frame appears twice in a
            // row in one list.
            for (int i = 0; i < (this.twice ? 2 : 1); i++)
            {
                if (bitSize == 16)
                {
                    // The copies are built without reply handler, tag or twice flag, so only port,
                    // bytes, bit size and send mode reach the sending list.
                    entrylist.Add(new daliCmdEntry(highByte, lowByte, sendMode, port));
                }
                else
                {
                    entrylist.Add(new daliCmdEntry(highByte, lowByte, thirdByte, sendMode, port));
                }
            }
            Global.data.SendDaliCmdLst(entrylist, port, true, daliUnit);
        }
    }
}
