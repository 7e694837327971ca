using System;
using Syrovio.DaliProControl.RemoteLibrary.Communication;

namespace Syrovio.DaliProControl.RemoteLibrary.Util
{
    //**********************************************************************************************************

    public delegate void BroadcastMessageInvokeHandler(BroadcastMessage message, EventArgs e);

    //**********************************************************************************************************
}
