/*
 * Wraps Common.ThreadEx so callers pass a handler that takes the sender. Static helpers start a
 * thread into a caller's field and stop it again, leaving the field null while no thread is held.
 */
namespace Syrovio.DaliProControl.RemoteLibrary.Communication
{
    /// <summary>
    /// The remote library's worker thread: Common.ThreadEx started with a ThreadFunctionHandler.
    /// </summary>
    public class ThreadEx : Common.ThreadEx
    {
        public delegate void ThreadFunctionHandler(object sender);

        public ThreadEx(ThreadFunctionHandler parHandler)
            : base(new ThreadStartEx(parHandler))
        {
        }

        public static void StartThread(ref ThreadEx parThread, ThreadFunctionHandler parHandler)
        {
            // A field that is not null is left alone, so a second call never starts a second
            // thread.
            if (parThread == null)
            {
                parThread = new ThreadEx(parHandler);
                parThread.Start();
            }
        }

        public static void StopThread(ref ThreadEx parThread, object parLocker)
        {
            // A ref argument must match its parameter type exactly, hence the base-typed local;
            // the field is nulled afterwards whatever the base call leaves in it.
            Common.ThreadEx thread = parThread;
            Common.ThreadEx.StopThread(ref thread, parLocker);
            parThread = null;
        }
    }
}
