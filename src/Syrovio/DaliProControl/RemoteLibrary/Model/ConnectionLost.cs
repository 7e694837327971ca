using System.Xml.Schema;

namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
    //**********************************************************************************************************

    public delegate void ConnectionLostEventHandler(ControlDeviceData parControlDeviceData);
    //---------------------------------------------------------------------

    public delegate void FeedbackEventHandler(ControlDeviceData parControlDeviceData, ControlItem parControlItem, int parChannel, int parValue);

    //**********************************************************************************************************
}
