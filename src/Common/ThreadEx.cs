using System;
using System.Threading;

namespace Common
{
	/// <summary>
	/// Worker thread that calls its handler again and again until Terminate is set. Between two
	/// calls it sleeps briefly unless DoSleep is false. Handlers that wait on a locker with
	/// Monitor.Wait are woken by StopThread.
	/// </summary>
	public class ThreadEx
	{
		public delegate void ThreadStartEx(object sender);

		private const int SleepTime = 10;
		private const int StopTimeout = 2000;

		private readonly ThreadStartEx handler;
		private readonly Thread thread;
		private volatile bool terminate = false;
		private volatile bool doSleep = true;

		public ThreadEx(ThreadStartEx parHandler)
		{
			handler = parHandler;
			thread = new Thread(Run);
			thread.IsBackground = true;
		}

		public bool Terminate
		{
			get { return terminate; }
			set { terminate = value; }
		}

		public bool DoSleep
		{
			get { return doSleep; }
			set { doSleep = value; }
		}

		public string Name
		{
			get { return thread.Name; }
			set
			{
				// a thread name can be given only once
				if (thread.Name == null)
					thread.Name = value;
			}
		}

		public void Start()
		{
			thread.Start();
		}

		private bool Join(int parTimeout)
		{
			if (thread == Thread.CurrentThread || !thread.IsAlive)
				return true;
			return thread.Join(parTimeout);
		}

		private void Run()
		{
			while (!terminate)
			{
				handler(this);
				if (doSleep && !terminate)
					Thread.Sleep(SleepTime);
			}
		}

		public static void StartThread(ref ThreadEx parThread, ThreadStartEx parHandler)
		{
			if (parThread == null)
			{
				parThread = new ThreadEx(parHandler);
				parThread.Start();
			}
		}

		/// <summary>
		/// Sets Terminate, wakes a handler waiting on parLocker, waits for the thread to end and
		/// clears the reference.
		/// </summary>
		public static void StopThread(ref ThreadEx parThread, object parLocker)
		{
			ThreadEx thread = parThread;
			if (thread == null)
				return;
			thread.Terminate = true;
			if (parLocker != null)
			{
				lock (parLocker)
				{
					Monitor.PulseAll(parLocker);
				}
			}
			thread.Join(StopTimeout);
			parThread = null;
		}
	}
}
