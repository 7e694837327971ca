namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
    //**********************************************************************************************************

    public delegate void InfoTextEventHandler(string parText);

    //**********************************************************************************************************

}
