/*
 * Keeps a list of sequence steps and a parallel list of answers, both indexed by step position,
 * and turns entries into DaliEvent objects for a given port. Start empties both lists, and Set
 * appends to both together, so they stay the same length and share indexes. Step events take the
 * frame kind from param_0 and the frame bytes from param_1 to param_3. Answer events take the
 * reply kind from param_1 and the value byte from param_2.
 */
using System.Collections.Generic;


namespace DaliCommunication.Adapter
{
    public class SequenceSimulator
    {
        public SystemSimulator simulator;

        public List<DaliSequenceStep> sequenceBuffer = new List<DaliSequenceStep>();
        public List<DaliSequenceStep> answerBuffer = new List<DaliSequenceStep>();

        public SequenceSimulator(SystemSimulator simulator)
        {
            this.simulator = simulator;
        }

        public void Start()
        {
            sequenceBuffer.Clear();
            answerBuffer.Clear();
        }

        public void Set(DaliSequenceStep step)
        {
            sequenceBuffer.Add(step);
            // The index is the position of the step just added; after the first Set it is 0.
            answerBuffer.Add(MakeAnswer(step, (byte)(sequenceBuffer.Count - 1)));
        }

        private DaliSequenceStep MakeAnswer(DaliSequenceStep step, byte index)
        {
            return null;
        }

        /// <summary>
        /// A byte index reaches at most the first 256 entries, and an index past the end makes the
        /// List indexer throw ArgumentOutOfRangeException.
        /// </summary>
        public DaliSequenceStep GetAnswer(byte index)
        {
            return answerBuffer[index];
        }

        public DaliEvent GetStepDaliEvent(byte port, byte index)
        {
            DaliSequenceStep step = sequenceBuffer[index];
            if (step == null) return null;

            // Frame kinds other than two- or three-byte return null.
            switch ((TypeDaliSequenceCommandType)step.param_0)
            {
                case TypeDaliSequenceCommandType.TwoByte:
                    return new DaliEvent(step.param_1, step.param_2)
                                      {
                                          FlagPort = port,
                                          delta = 38
                                      };

                case TypeDaliSequenceCommandType.ThreeByte:
                    return new DaliEvent(step.param_1, step.param_2, step.param_3)
                                      {
                                          FlagPort = port,
                                          delta = 38
                                      };
            }
            return null;
        }

        public DaliEvent GetAnswerDaliEvent(byte port, byte index)
        {
            DaliSequenceStep step = answerBuffer[index];
            if (step == null) return null;

            // An Invalid reply becomes a stop-bit event and a Timeout reply becomes a timeout
            // event, each with its own delta; any other kind returns null.
            switch ((Common.TypeReply)step.param_1)
            {
                case Common.TypeReply.Value:
                    return new DaliEvent(TypeDaliEventType.VALUE) 
                                      {
                                          b0 = step.param_2,
                                          FlagPort = port,
                                          delta = 15 
                                      };

                case Common.TypeReply.Invalid:
                    return new DaliEvent(TypeDaliEventType.STOPBIT)
                                      {
                                          FlagPort = port,
                                          delta = 15
                                      };

                case Common.TypeReply.Timeout:
                    return new DaliEvent(TypeDaliEventType.TIMEOUT)
                                      {
                                          FlagPort = port,
                                          delta = 20
                                      };
            }
            return null;
        }
    }
}
