/*
 * Turns a stream of DaliEvents into DaliItems, judging each event against the last command or
 * signal item. A reply, or a one-byte or error frame within delta 1 to 26 of a matching command,
 * is attached as that command's reply. A two- or three-byte frame within delta 1 to 244 that
 * repeats the previous frame is marked twice. A device type saved from a DTR1 command is handed to
 * the next command's analysis. Event ticks become absolute DateTimes anchored at the first timed
 * item, with a small drift correction.
 */
using System;
using Common;

namespace DaliCommunication
{
    // *** Item Generator
    public class DaliItemGenerator
    {
        // *********
        // instance

        private const byte locConReplyDelta = 26;
        /// <summary>
        /// Repeat window for two- and three-byte frames; locConReplyDelta sets the narrower 1 to 26
        /// window for reply pairing.
        /// </summary>
        private const byte locConTwiceDelta = 244;

        
        // *** Internal Stuff for simple state checking
        private DaliItem lastDaliItem;
        /// <summary>
        /// Set once a reply has been attached to lastDaliItem, so a further reply event becomes a
        /// standalone item, or is dropped if it is a timeout.
        /// </summary>
        private bool lastDaliItem_reply;

        // *** for time correction / calculation
        const double locConCorrection = 0.00316;

        // *** intern
        private DateTime absoluteTimeStart;
        /// <summary>
        /// Tick value of the item that set the anchor; the drift correction grows with item.time -
        /// timeStart.
        /// </summary>
        private UInt32 timeStart;
        /// <summary>
        /// Turns absolute time stamping on; SetUserTimeStart overwrites it with its own flag.
        /// </summary>
        private bool useAbsoluteTimeStart;

        // *** User Time
        private bool flagUseUserDateTime = false;
        /// <summary>
        /// Used as the anchor instead of DateTime.Now when flagUseUserDateTime is set.
        /// </summary>
        private DateTime userDateTime;

        // *** Enable Device Type
        private byte enableDeviceTyp = 0xff;

        // *** Input Device Mode
        public bool iecInputDeviceMode = true;


        // ***************
        // Initialiersmiet

        // *** Konstruktor
        public DaliItemGenerator()
        {
            // Absolute stamping is on by default, with the anchor taken from the first timed item.
            useAbsoluteTimeStart = true;
        }

        // *** Methode: Clear
        public void Clear()
        {
            // Only the pairing state is reset; the time anchor and the saved device type are kept.
            lastDaliItem = null;
            lastDaliItem_reply = false;
        }
        
        // *** Methode: SetAbsoluteTimeStart
        public void SetAbsoluteTimeStart(DateTime parDateTime, bool flagUseDateTime)
        {
            // A non-default date here becomes the anchor directly. The first item then does not
            // re-anchor, and timeStart keeps its previous value, zero on a fresh generator.
            absoluteTimeStart = parDateTime;
            useAbsoluteTimeStart = flagUseDateTime;
        }
        
        // *************
        // User Datetime
        
        // *** Methode: SetUserTimeStart
        public void SetUserTimeStart(DateTime parDateTime, bool parFlagUseUserDateTime)
        {
            flagUseUserDateTime = parFlagUseUserDateTime;
            userDateTime = parDateTime;
            // Passing false turns absolute stamping off entirely. Resetting the anchor below makes
            // the next timed item re-anchor at userDateTime.
            useAbsoluteTimeStart = parFlagUseUserDateTime;

            // zuruecksetzen
            absoluteTimeStart = new DateTime();
        }


        // ********
        // Creator

        // *** Methode: MakeDaliItem
        public DaliItem MakeDaliItem(DaliEvent daliEvent)
        {
            // Passes no external date, so timestamps come from the anchor logic.
            return MakeDaliItem(daliEvent, false, new DateTime());
        }

        // *** Methode: MakeDaliItem
        public DaliItem MakeDaliItem(DaliEvent daliEvent, bool parFlagUseDateTime, DateTime parDateTime)
        {
            // *********************************************
            // parDateTime and parFlagUseDateTime: used for tracefile by external tool ...

            DaliItem item = null;

            // *** control
            switch (daliEvent.type)
            {
                case TypeDaliEventType.Nothing:
                    // Nothing returns at once, leaving all pairing state untouched.
                    return null;

                case TypeDaliEventType.OneByte:
                    // check last TypeDaliEventNumber, could be a Reply
                    if (lastDaliItem != null && daliEvent.delta != 0 && daliEvent.delta <= locConReplyDelta)
                    {
                        // A one-byte frame 1 to 26 delta units after a query command, or after a
                        // 24-bit command without a description item, becomes that command's
                        // answer; otherwise it is its own item.
                        if (lastDaliItem.IsQuery && lastDaliItem.group == TypDaliItemGroup.Command)
                        {
                            item = lastDaliItem.CreateReplyDaliItem(daliEvent);
                        }
                        else if (lastDaliItem.group == TypDaliItemGroup.Command && lastDaliItem.descriptionItem == null && lastDaliItem.bitSize == 24)
                        {
                            item = lastDaliItem.CreateReplyDaliItem(daliEvent);
                        }
                        else
                        {
                            // New DaliItem
                            item = new DaliItem(daliEvent);
                        }
                    }
                    else
                    {
                        // New DaliItem
                        item = new DaliItem(daliEvent);
                    }                
                    break;

                case TypeDaliEventType.Reply:
                case TypeDaliEventType.ReplyTimeOut:
                case TypeDaliEventType.ReplyError:
                    // The first reply after a command is attached to it. Later replies become
                    // standalone items, except timeouts, which leave item null and so clear
                    // lastDaliItem and the flag at the end.
                    if (lastDaliItem != null && !lastDaliItem_reply)
                    {
                        // new ReplyDaliItem
                        item = lastDaliItem.CreateReplyDaliItem(daliEvent);
                        lastDaliItem_reply = true;
                    }
                    else if (daliEvent.type != TypeDaliEventType.ReplyTimeOut)
                    {
                        // check last TypeDaliEventNumber, could be a Reply
                        item = new DaliItem(daliEvent);
                        lastDaliItem_reply = false;
                    }
                    break;
                case TypeDaliEventType.TwoByte:
                    item = new DaliItem(daliEvent);

                    // check last TypeDaliEventNumber if twice
                    // bei twice (zwei mal uebertragen), wird messagefuehrend
                    // der contact vergeben 
                    if (lastDaliItem != null && daliEvent.delta != 0 && daliEvent.delta <= locConTwiceDelta)
                    {
                        // A repeat needs a previous twice-type item that is not itself a repeat,
                        // with the same low byte and vendor bit. An equal high byte gives Yes; a
                        // different one gives Type if the previous command number lies in 0 to
                        // 255.
                        if ((lastDaliItem.twice == TypeTwice.No) &&
                            lastDaliItem.IsTwice &&
                            lastDaliItem.lowByte == item.lowByte &&
                            lastDaliItem.vendorBit == item.vendorBit)
                        {
                            if (lastDaliItem.highByte == item.highByte)
                            {
                                item.twice = TypeTwice.Yes;
                            }
                            else if ((int)lastDaliItem.cmdNr >= 0 && (int)lastDaliItem.cmdNr <= 255)
                            {
                                item.twice = TypeTwice.Type;
                            }
                        }
                    }
                    break;

                case TypeDaliEventType.Syrovio:
                    item = new DaliItem(daliEvent);

                    // check last TypeDaliEventNumber if twice
                    // bei twice (zwei mal uebertragen), wird messagefuehrend
                    // der contact vergeben 
                    if (lastDaliItem != null && daliEvent.delta != 0 && daliEvent.delta <= locConTwiceDelta)
                    {
                        // Same repeat check as the two-byte case.
                        if ((lastDaliItem.twice == TypeTwice.No) &&
                            lastDaliItem.IsTwice &&
                            lastDaliItem.lowByte == item.lowByte &&
                            lastDaliItem.vendorBit == item.vendorBit)
                        {
                            if (lastDaliItem.highByte == item.highByte)
                            {
                                item.twice = TypeTwice.Yes;
                            }
                            else if ((int)lastDaliItem.cmdNr >= 0 && (int)lastDaliItem.cmdNr <= 255)
                            {
                                item.twice = TypeTwice.Type;
                            }
                        }
                    }
                    break;

                case TypeDaliEventType.ThreeByte:
                    // *** init Description saved DeviceType
                    enableDeviceTyp = 0xff;
                    item = new DaliItem(daliEvent);

                    // check last TypeDaliEventNumber if twice
                    // bei twice (zwei mal uebertragen), wird nur ein Messageeintrag
                    // getaetigt. der contact vergeben 
                    if (lastDaliItem != null && daliEvent.delta != 0 && daliEvent.delta <= locConTwiceDelta)
                    {
                        // Three-byte repeats compare the third byte instead of the vendor bit. A
                        // differing high byte counts as Type only for previous command numbers
                        // 10012 to 10197.
                        if ((lastDaliItem.twice == TypeTwice.No) &&
                            lastDaliItem.IsTwice &&
                            lastDaliItem.lowByte == item.lowByte &&
                            lastDaliItem.thirdByte == item.thirdByte)
                        {
                            if (lastDaliItem.highByte == item.highByte)
                            {
                                item.twice = TypeTwice.Yes;
                            }
                            else if ((int)lastDaliItem.cmdNr >= 10012 && (int)lastDaliItem.cmdNr <= 10197)
                            {
                                item.twice = TypeTwice.Type;
                            }
                        }
                    }
                    break;

                case TypeDaliEventType.RS232:
                    item = new DaliItem(daliEvent);
                    break;

                case TypeDaliEventType.Error:
                    // *** init Description saved DeviceType
                    enableDeviceTyp = 0xff;

                    // Error frames are paired like one-byte frames. When not taken as a reply they
                    // return at once, skipping device-type, time and last-item updates, and get a
                    // date only when one is passed in.
                    if (lastDaliItem != null && daliEvent.delta != 0 && daliEvent.delta <= locConReplyDelta)
                    {
                        if (lastDaliItem.IsQuery && lastDaliItem.group == TypDaliItemGroup.Command)
                        {
                            item = lastDaliItem.CreateReplyDaliItem(daliEvent);
                        }
                        else if (lastDaliItem.group == TypDaliItemGroup.Command && lastDaliItem.descriptionItem == null && lastDaliItem.bitSize == 24)
                        {
                            item = lastDaliItem.CreateReplyDaliItem(daliEvent);
                        }
                        else
                        {
                            // New DaliItem
                            item = new DaliItem(daliEvent);
                            if (parFlagUseDateTime) // for tracefile
                            {
                                item.absoluteTime = parDateTime;
                            }
                            return item;
                        }
                    }
                    else
                    {
                        // New DaliItem
                        item = new DaliItem(daliEvent);
                        if (parFlagUseDateTime) // for tracefile
                        {
                            item.absoluteTime = parDateTime;
                        }
                        return item;
                    }                    
                    break;

                case TypeDaliEventType.Unknown:
                    enableDeviceTyp = 0xff;
                    // A 24-bit frame with the stop-bit flag is promoted to ThreeByte on the
                    // caller's own event before the item is built.
                    if (daliEvent.bitSize == 24)
                    {
                        if (daliEvent.FlagStopBit)
                        {
                            daliEvent.type = TypeDaliEventType.ThreeByte;
                        }
                    }

                    // New DaliItem
                    item = new DaliItem(daliEvent);
                    break;

                case TypeDaliEventType.KnxConnect:
                case TypeDaliEventType.KnxDisconnect:
                case TypeDaliEventType.KnxSend:
                case TypeDaliEventType.KnxReceive:
                case TypeDaliEventType.UdpReceiveSignal:
                case TypeDaliEventType.TraceNumber:
                case TypeDaliEventType.TraceVariable:
                    // These items return early with the passed date, or with the current time
                    // unless a user time is in effect; they do not change lastDaliItem.
                    item = new DaliItem(daliEvent);

                    // time
                    if (parFlagUseDateTime)
                    {
                        item.absoluteTime = parDateTime;
                    }
                    else if (!flagUseUserDateTime)
                    {
                        item.absoluteTime = DateTime.Now;
                    }
                    return item;

                default:
                    // New DaliItem
                    item = new DaliItem(daliEvent);
                    // Other types are stamped like errors and also leave the pairing state alone.
                    if (parFlagUseDateTime)
                    {
                        item.absoluteTime = parDateTime;
                    }
                    return item;
            }


            // *** Info
            if (item != null)
            {
                if (item.group == TypDaliItemGroup.Command)
                {
                    // The saved device type is cleared when the previous command was twice-type
                    // and this one is not its repeat, so a pending device type lasts only until
                    // that repeat.
                    if (lastDaliItem != null && lastDaliItem.IsTwice && item.twice == TypeTwice.No) 
                    {
                        enableDeviceTyp = 0xff;
                    }
                    // Assigned before DailAnalyse runs so the analysis sees the device type saved
                    // from an earlier command.
                    item.cmdDeviceType = enableDeviceTyp;

                    item.DailAnalyse(iecInputDeviceMode);

                    // A DTR1 command saves its low byte for the following command. Any other
                    // command resets the value unless it is the first copy of a twice-type
                    // command, which keeps it for the repeat.
                    if (item.cmdNr == TypeCmdNr.Cmd_272) // DTR1
                    {
                        enableDeviceTyp = item.lowByte;
                    }
                    else if (lastDaliItem == null || !item.IsTwice || item.twice != TypeTwice.No)
                    {
                        enableDeviceTyp = 0xff;
                    }
                }

                // *** Zeit
                if (parFlagUseDateTime)
                {
                    item.absoluteTime = parDateTime;
                }
                else if (useAbsoluteTimeStart) 
                {
                    // Version, serial and feature items get the wall-clock time, or keep their
                    // existing value when a user time is in effect, rather than the tick-based
                    // time.
                    if (item.type == TypDaliItemTyp.Version || 
                        item.type == TypDaliItemTyp.Serial ||
                        item.type == TypDaliItemTyp.Feature)
                    {
                        if (!flagUseUserDateTime)
                        {
                            item.absoluteTime = DateTime.Now;
                        }
                    }
                    else
                    {
                        int correct = 0;

                        // The first tick-based item sets the anchor to now (or the user time)
                        // minus item.time × 10 ms, so that item maps to the anchor moment.
                        // Example: a first item at time 500 moves the anchor 5000 ms earlier.
                        if (absoluteTimeStart == new DateTime())
                        {
                            if (!flagUseUserDateTime)
                            {
                                absoluteTimeStart = DateTime.Now;
                            }
                            else
                            {
                                absoluteTimeStart = userDateTime;
                            }

                            timeStart = item.time;
                            absoluteTimeStart = absoluteTimeStart.AddMilliseconds(-item.time * 10);
                        }

                        // Later ticks get a drift correction. An item 100000 ticks after the first
                        // gives correct = 316, so it lands (100000 + 316) × 10 ms = 1003.16 s
                        // after the first.
                        if (item.time > timeStart)
                        {
                            correct = (int)((item.time - timeStart) * locConCorrection);
                        }

                        item.absoluteTime = absoluteTimeStart.AddMilliseconds((item.time + correct) * 10);
                    }
                    
                }
                else
                {
                    // With absolute stamping off, items get the default DateTime.
                    item.absoluteTime = new DateTime();
                }
            }


            // *********************
            // check for reply
            if (item != null)
            {
                // Commands and signals replace lastDaliItem and reopen it for a reply; replies
                // replace it only when they are not timeouts.
                switch (item.group)
                {
                    case TypDaliItemGroup.Command:
                    case TypDaliItemGroup.Signal:
                        lastDaliItem = item;
                        lastDaliItem_reply = false;
                        break;
                    case TypDaliItemGroup.Reply:
                        if (!item.replyTimeout)
                        {
                            lastDaliItem = item;
                        }
                        break;
                }
            }
            else
            {
                // A null item, such as an unpaired timeout, drops the pairing state, so the next
                // reply cannot attach to an older command.
                lastDaliItem = null;
                lastDaliItem_reply = false;
            }

            return item;
        }
    }
}
