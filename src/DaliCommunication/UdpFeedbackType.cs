namespace DaliCommunication
{
    /// <summary>
    /// Kind of status a LAN (UDP) input sends back through UdpSendFeedbackLightControlList.
    /// The numbers are the ones the inputs write directly: 1 light on/off, 4 effect state
    /// (checked with LightControlListEffectIsStateChanged), 6 scene; 3 (RGB slider), 7 (regulation
    /// parameter) and 8 (time slider) are written as numbers by their inputs. 16 is the only type
    /// that is sent without light control lists, as a sequencer manager has none; it is the highest.
    /// </summary>
    public enum UdpFeedbackType
    {
        SliderLevelFeedback = 0,
        StateFeedback = 1,
        SliderMiredFeedback = 2,
        NumberFeedback = 4,
        PirFeedback = 5,
        LongFeedback = 6,
        ManagerFeedback = 16
    }
}
