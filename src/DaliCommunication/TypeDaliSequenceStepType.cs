/*
 * Byte codes for sequence steps, each set explicitly and listed out of numeric order, with Data at
 * 255 and Nothing at 0x00.
 */
namespace DaliCommunication
{
    public enum TypeDaliSequenceStepType : byte
    {
        Data = 255,
        Abort = 0x04,
        StartDataBlock = 0x05,
        Start_Ok = 0x81,
        Start_Cancel = 0x82,
        Data_Ack = 0x83,
        Finish = 0x84,
        Cancel = 0x85,
        AbortOk = 0x87,

        AnswerBlock = 0x88,
        QueryFreeBufferSize = 0x06,
        FreeBufferSize = 0x89,
        SetSendEnable = 0x07,
        Nothing = 0x00,
    }
}
