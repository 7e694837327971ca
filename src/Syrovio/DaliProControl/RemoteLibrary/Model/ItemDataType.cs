/*
 * Declares ItemDataType, an implicit sequence from Nothing at 0 to OutState at 21.
 */
namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
    //---------------------------------------------------------------------

    public enum ItemDataType
    {
        Nothing,
        InButton,
        InButtonLevel,
        InButtonLevelMired,
        InButtonLevelRgb,
        InButtonLevelRgbw,
        InPresence,
        InSwitch,
        InLevel,
        InRegulation,
        InTimeSlider,
        InState,
        OutLevel,
        OutButton,
        OutPresence,
        OutSwitch,
        /// <summary>
        /// In and Out members are interleaved, so the numeric value gives no In/Out split;
        /// InSliderLevel is 16.
        /// </summary>
        InSliderLevel,
        InSliderRgb,
        InSliderMired,
        InStream,
        InVariable,
        OutState
    }
    //---------------------------------------------------------------------

}
