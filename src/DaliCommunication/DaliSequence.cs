/*
 * Holds an ordered list of at most 19 DALI sequence items, along with the priority, result
 * callback, tag and input-device mode used when the sequence is sent. The Add helpers each wrap a
 * new DaliSequenceStep in a DaliSequenceItem and refuse to add once the limit is reached. MakeCopy
 * produces an independent copy for each extra port a sequence is sent to. SetAnswer hands incoming
 * answer blocks to the items they cover and reports Ok through dlgResult once a block reaches the
 * last item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DaliCommunication
{
    public class DaliSequence : System.Collections.IEnumerable
    {
        public List<DaliSequenceItem> sequence = new List<DaliSequenceItem>();
        public TypePriority priority = TypePriority.Command;
        /// <summary>
        /// Called with the port, a TypeSequenceResult and this sequence when the sequence completes
        /// through SetAnswer.
        /// </summary>
        public DaliSequenceResultEventHandler dlgResult = null;
        public object tag = null;

        public bool iecInputDeviceMode = false;

        public byte nr = 0;

        /// <summary>
        /// MakeCopy does not copy Nr or Trials, so a copy starts with both at 0.
        /// </summary>
        public byte trials = 0; // Count of trials for sending

        public TypePriority Priority
        {
            get
            {
                return priority;
            }
            set
            {
                priority = value;
            }
        }

        /// <summary>
        /// Smaller numbers mean faster priorities, from SuperFast as 0 up to AutoLight as 5. Any
        /// other value also yields 0.
        /// </summary>
        public byte PriorityNumber
        {
            get
            {
                switch (priority)
                {
                    case TypePriority.SuperFast:
                        return 0;

                    case TypePriority.Sequence:
                        return 1;

                    case TypePriority.Light:
                        return 2;

                    case TypePriority.Signal:
                        return 3;

                    case TypePriority.Command:
                        return 4;

                    case TypePriority.AutoLight:
                        return 5;
                }
                return 0;
            }
        }

        public byte Count
        {
            // Casting to byte is safe because Add caps the list at MaxCount.
            get { return (byte)sequence.Count; }
        }

        public byte MaxCount
        {
            get { return 19; }
        }

        public byte Nr
        {
            get { return nr; }
            set { nr = value; }
        }

        public byte Trials
        {
            get { return trials; }
            set { trials = value; }
        }

        // Indexer declaration.
        // If index is out of range, the indexer returns null.
        public DaliSequenceItem this[int i]
        {
            get
            {
                // Returns null for a negative index, an index past the end or a null list, instead
                // of throwing.
                if (i < 0 || sequence == null || i >= sequence.Count)
                {
                    return null;
                }
                return sequence[i];
            }
        }

        public IEnumerator GetEnumerator()
        {
            // The list is a public field and could have been set to null. Recreating it keeps
            // foreach working on an empty sequence.
            if (sequence == null)
            {
                sequence = new List<DaliSequenceItem>();
            }
            return ((IEnumerable)sequence).GetEnumerator();
        }

        public DaliSequence()
        {

        }

        public DaliSequence(bool parIecInputDeviceMode)
        {
            iecInputDeviceMode = parIecInputDeviceMode;
        }

        public DaliSequence(TypePriority priority)
        {
            Priority = priority;
        }

        public DaliSequence(TypePriority priority, bool parIecInputDeviceMode)
        {
            Priority = priority;
            iecInputDeviceMode = parIecInputDeviceMode;
        }

        public DaliSequence(TypePriority priority, DaliSequenceResultEventHandler dlgResult)
        {
            Priority = priority;
            this.dlgResult = dlgResult;
        }

        public DaliSequence(TypePriority priority, DaliSequenceResultEventHandler dlgResult, bool parIecInputDeviceMode)
        {
            Priority = priority;
            this.dlgResult = dlgResult;
            iecInputDeviceMode = parIecInputDeviceMode;
        }

        public DaliSequence(DaliSequenceResultEventHandler dlgResult)
        {
            Priority = TypePriority.Command;
            this.dlgResult = dlgResult;
        }

        public DaliSequence(DaliSequenceResultEventHandler dlgResult, bool parIecInputDeviceMode)
        {
            Priority = TypePriority.Command;
            this.dlgResult = dlgResult;
            iecInputDeviceMode = parIecInputDeviceMode;
        }

        /// <summary>
        /// These byte constructors add one step to the empty list, so the Add limit cannot reject
        /// it.
        /// </summary>
        public DaliSequence(TypePriority priority, byte highByte, byte lowByte)
        {
            Priority = priority;
            AddTwoByteCommand(highByte, lowByte, null);
        }

        public DaliSequence(TypePriority priority, byte highByte, byte lowByte, byte thirdByte)
        {
            Priority = priority;
            AddThreeByteCommand(highByte, lowByte, thirdByte, null);
        }

        public DaliSequence(TypePriority priority, byte highByte, byte lowByte, byte thirdByte, bool parIecInputDeviceMode)
        {
            Priority = priority;
            iecInputDeviceMode = parIecInputDeviceMode;
            AddThreeByteCommand(highByte, lowByte, thirdByte, null);
        }

        public DaliSequence(TypePriority priority, byte highByte, byte lowByte, bool vendor)
        {
            Priority = priority;
            AddSyrovioCommand(highByte, lowByte, vendor, null);
        }

        public DaliSequence(DaliSequenceResultEventHandler parDlgResult, object parTag)
        {
            this.dlgResult = parDlgResult;
            this.tag = parTag;
        }

        /// <summary>
        /// True only when the result stays below 19. With 17 items, adding 1 gives 18 and returns
        /// true; with 18 items, adding 1 gives 19 and returns false.
        /// </summary>
        public bool CheckSize(int parCommandsToAdd)
        {
            if (sequence.Count + parCommandsToAdd < MaxCount)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool Add(DaliSequenceItem item)
        {
            // The 20th item is rejected with false rather than an exception, so callers must check
            // the return value.
            if (sequence.Count < MaxCount)
            {
                sequence.Add(item);
                return true;
            }
            else
            {
                return false;
            }
        }

        // Add a DALI command
        public bool AddTwoByteCommand(byte highByte, byte lowByte)
        {
            return Add(new DaliSequenceItem(new DaliSequenceStep(highByte, lowByte), null));
        }

        public bool AddTwoByteCommand(byte highByte, byte lowByte, DaliSequenceReplyEventHandler dlgReply)
        {
            return Add(new DaliSequenceItem(new DaliSequenceStep(highByte, lowByte), dlgReply));
        }

        public bool AddTwoByteCommand(byte highByte, byte lowByte, DaliSequenceReplyEventHandler dlgReply, object tag)
        {
            return Add(new DaliSequenceItem(new DaliSequenceStep(highByte, lowByte), dlgReply, tag));
        }

        public bool AddThreeByteCommand(byte highByte, byte lowByte, byte thirdByte)
        {
            return Add(new DaliSequenceItem(new DaliSequenceStep(highByte, lowByte, thirdByte), null));
        }

        public bool AddThreeByteCommand(byte highByte, byte lowByte, byte thirdByte, DaliSequenceReplyEventHandler dlgReply)
        {
            return Add(new DaliSequenceItem(new DaliSequenceStep(highByte, lowByte, thirdByte), dlgReply));
        }

        public bool AddThreeByteCommand(byte highByte, byte lowByte, byte thirdByte, DaliSequenceReplyEventHandler dlgReply, object tag)
        {
            return Add(new DaliSequenceItem(new DaliSequenceStep(highByte, lowByte, thirdByte), dlgReply, tag));
        }

        /// <summary>
        /// Add an Syrovio command.
        /// </summary>
        public bool AddSyrovioCommand(byte highByte, byte lowByte, bool vendor)
        {
            return Add(new DaliSequenceItem(new DaliSequenceStep(highByte, lowByte, vendor), null));
        }

        public bool AddSyrovioCommand(byte highByte, byte lowByte, bool vendor, DaliSequenceReplyEventHandler dlgReply)
        {
            return Add(new DaliSequenceItem(new DaliSequenceStep(highByte, lowByte, vendor), dlgReply));
        }

        public bool AddSyrovioCommand(byte highByte, byte lowByte, bool vendor, DaliSequenceReplyEventHandler dlgReply, object tag)
        {
            return Add(new DaliSequenceItem(new DaliSequenceStep(highByte, lowByte, vendor), dlgReply, tag));
        }

        /// <summary>
        /// Describes a step by a bit count, a stop-bit flag and a raw data value instead of fixed
        /// bytes.
        /// </summary>
        public bool AddFlexCommand(byte bitSize, bool stopbit, uint data, DaliSequenceReplyEventHandler dlgReply, object tag)
        {
            return Add(new DaliSequenceItem(new DaliSequenceStep(bitSize, stopbit, data), dlgReply, tag));
        }

        public bool AddRS232Command(byte dataByte)
        {
            return Add(new DaliSequenceItem(new DaliSequenceStep(dataByte), null));
        }

        // Get the kind of reply of the nth part of the sequence.
        public Common.TypeReply GetReplyType(byte index)
        {
            // An index past the end gives TypeReply.Nothing rather than an exception.
            // GetReplyValue gives 0 in the same case.
            if (sequence.Count > index)
            {
                return sequence[index].replyType;
            }
            return Common.TypeReply.Nothing;
        }

        public byte GetReplyValue(byte index)
        {
            if (sequence.Count > index)
            {
                return sequence[index].replyValue;
            }
            return 0;
        }

        public object GetReplyTag(byte index)
        {
            if (sequence.Count > index)
            {
                return sequence[index].tag;
            }
            // Out of range, this returns a boxed 0, not null.
            return 0;
        }

        /// <summary>
        /// Get high and low byte for sequence at position index. May be used for analyzing after evaluation.
        /// </summary>
        public bool GetTwoByteCommand(byte index, ref byte highByte, ref byte lowByte)
        {
            // Only Data steps whose param_0 equals 48 qualify. Any other step leaves highByte and
            // lowByte unchanged and returns false.
            if (sequence.Count > index && sequence[index].sequenceStep.type == TypeDaliSequenceStepType.Data && sequence[index].sequenceStep.param_0 == 48)
            {
                highByte = sequence[index].sequenceStep.param_1;
                lowByte = sequence[index].sequenceStep.param_2;
                return true;
            }
            return false;
        }

        public DaliSequence MakeCopy()
        {
            DaliSequence sendCopy = new DaliSequence();
            sendCopy.priority = priority;
            sendCopy.dlgResult = dlgResult; // Store the result handler. Will be overwritten for internal sequence copies while sending.
            sendCopy.tag = tag;
            sendCopy.iecInputDeviceMode = iecInputDeviceMode;
            // Each item is copied through its own MakeCopy, so answers set on one port's copy do
            // not touch the others.
            foreach (DaliSequenceItem i in sequence)
            {
                DaliSequenceItem newItem = i.MakeCopy();
                sendCopy.Add(newItem);
            }
            return sendCopy;
        }

        public DaliSequenceStep GetDaliSequenceStep(byte index)
        {
            // Returns null for an index past the end.
            if (index < sequence.Count)
            {
                return sequence[index].sequenceStep;
            }
            return null;
        }

        /// <summary>
        /// Add an available answerBlock at the corresponding sequenceItems.
        /// Used for requests that have more than one answer, e.g. distance response of a sequence sensor.
        /// </summary>
        public bool SetAnswer(DaliSequenceStep daliSequenceStep)
        {
            // param_1 is the first covered item and param_0 the number of items. Indices past the
            // end of the list are skipped.
            if (daliSequenceStep.type == TypeDaliSequenceStepType.AnswerBlock)
            {
                for (byte i = daliSequenceStep.param_1; i < daliSequenceStep.param_1 + daliSequenceStep.param_0; i++)
                {
                    if (i < sequence.Count)
                    {
                        sequence[i].SetAnswer(i, daliSequenceStep);
                    }
                }
                // Completion fires once start + count reaches Count. With 5 items, a block at
                // 3 with count 2 gives 5 and reports Ok; a block at 2 with count 2 gives 4 and
                // waits.
                if (daliSequenceStep.param_1 + daliSequenceStep.param_0 >= sequence.Count)
                {
                    // This was the end of our communication, stop here and give the result Ok to our sender of this sequence.
                    // When sequence contains more than one answer, give OK not before the last answer has been received.
                    try
                    {
                        // Exceptions from the result handler are swallowed, so SetAnswer still
                        // returns true after reaching the end.
                        if (dlgResult != null)
                        {
                            dlgResult(daliSequenceStep.port, TypeSequenceResult.Ok, this);
                        }
                    }
                    catch
                    {

                    }
                    return true;
                }
            }
            // Steps that are not answer blocks, and blocks that stop before the last item, return
            // false.
            return false;
        }

        public bool Contains3ByteCommands()
        {
            // Returns true at the first item whose step has param_0 equal to 56.
            for (int i = 0; i < sequence.Count; i++)
            {
                if (sequence[i].sequenceStep.param_0 == 56)
                {
                    return true;
                }
            }
            return false;
        }

        public static string GetErrorIdText(TypeSequenceResult parErrorId)
        {
            string txt = string.Empty;
            switch (parErrorId)
            {
                case TypeSequenceResult.DaliInvalidPortA:
                case TypeSequenceResult.DaliInvalidPortB:
                    // The port passed to PortToString is the distance from the matching PortA
                    // member, so PortA itself gives 0.
                    txt = Common.Resource.GetString("IDS_DaliError2") + " " + Common.Resource.GetString("IDS_Port") + " " + Common.DaliHelper.PortToString(parErrorId - TypeSequenceResult.DaliInvalidPortA);
                    break;
                case TypeSequenceResult.DaliErrorPortA:
                case TypeSequenceResult.DaliErrorPortB:
                    txt = Common.Resource.GetString("IDS_DaliError2") + " " + Common.Resource.GetString("IDS_Port") + " " + Common.DaliHelper.PortToString(parErrorId - TypeSequenceResult.DaliErrorPortA);
                    break;
                case TypeSequenceResult.ToManyCollisionsPortA:
                case TypeSequenceResult.ToManyCollisionsPortB:
                    txt = Common.Resource.GetString("IDS_E_ToManyCollisions") + " " + Common.Resource.GetString("IDS_Port") + " " + Common.DaliHelper.PortToString(parErrorId - TypeSequenceResult.ToManyCollisionsPortA);
                    break;
                case TypeSequenceResult.DaliShortCircuitPortA:
                case TypeSequenceResult.DaliShortCircuitPortB:
                    txt = Common.Resource.GetString("IDS_ShortCircuit") + " " + Common.Resource.GetString("IDS_Port") + " " + Common.DaliHelper.PortToString(parErrorId - TypeSequenceResult.DaliShortCircuitPortA);
                    break;
                case TypeSequenceResult.CommunicationTimeOnPortA:
                case TypeSequenceResult.CommunicationTimeOnPortB:
                    txt = Common.Resource.GetString("IDS_E_InternComError") + " " + Common.Resource.GetString("IDS_Port") + " " + Common.DaliHelper.PortToString(parErrorId - TypeSequenceResult.CommunicationTimeOnPortA);
                    break;
            }
            // Result values not listed above give an empty string.
            return txt;
        }
    }
}
