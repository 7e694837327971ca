/*
 * Groups a port, a DaliSequence and its result, which starts as ErrorUnknown.
 */
namespace DaliCommunication
{
    public class DaliSequenceData
    {
        public byte port;
        public DaliSequence daliSequence;
        public TypeSequenceResult result = TypeSequenceResult.ErrorUnknown;

        public DaliSequenceData()
        {

        }
    }
}
