/*
 * Central exception reporting. Report picks a title and icon from the infoException message type,
 * and treats every other exception as an error. It then either shows a message box or, when the
 * caller's ShowType mask lacks that type's flag, writes the text to Trace. A named mutex
 * serialises reports. InitializeUnhandledExceptionHandler routes unhandled AppDomain exceptions
 * into Report.
 */
using System;
using System.Media;
using System.Windows.Forms;
using System.Threading;

namespace Common
{
	static public class errorOut
	{
		/// <summary>
		/// The mask is combined with the message type's flag: with Always (0), et &amp; 0 is 0, so
		/// the report goes to Trace; passing ErrorDebug shows error-type reports in a box.
		/// </summary>
		[Flags]
		public enum ShowType { Always = 0, InfoDebug = 1, AttentionDebug = 2, ErrorDebug = 4, WarningDebug = 8 };

		/// <summary>
		/// A named mutex can be opened by other processes in the same session under this name, so
		/// their reports also wait on one another.
		/// </summary>
		static Mutex m_MutexReport = new Mutex(false,"errorOut");

		public static void Report(Exception e)
		{
			Report(e, ShowType.Always, string.Empty);
		}

		public static void Report(Exception e, string text)
		{
			Report(e, ShowType.Always, text);
		}

		public static void Report(Exception e, ShowType showType)
		{
			Report(e, showType, string.Empty);
		}

		public static void Report(Exception e, ShowType showType, string text)
		{
			try
			{
				m_MutexReport.WaitOne();
				string msg, title;
				MessageBoxIcon messageIcon;
				bool bShow = true;
				bool bExceptionDebugFlag = false;
	  
				msg = ToString(e, text);
				ShowType et;
				infoException.MsgType messageType = infoException.MsgType.Error;
				// Exact type match, so a class derived from infoException is reported as an error.
				if (e.GetType() == typeof(infoException))
				{
					messageType = ((infoException)e).MessageType;
				}
				switch (messageType)
				{
					case infoException.MsgType.Info:
						et = ShowType.InfoDebug;
						title = "Info";
						messageIcon = MessageBoxIcon.Information;
						break;
					case infoException.MsgType.Attention:
						et = ShowType.AttentionDebug;
						title = "Attention";
						messageIcon = MessageBoxIcon.None;
						break;
					case infoException.MsgType.Warning:
						et = ShowType.WarningDebug;
						title = "Warning";
						messageIcon = MessageBoxIcon.Exclamation;
						break;
					default:
						et = ShowType.ErrorDebug;
						title = "Error";
						messageIcon = MessageBoxIcon.Error;
						break;
				}
	  
				// The type's flag must be present in showType for a box to appear, e.g. Warning
				// with InfoDebug | WarningDebug shows, Warning with InfoDebug alone goes to Trace.
				if ((!bExceptionDebugFlag) && ((et & showType) != et))
				{
					bShow = false;
				}
		 
				// A thread abort is never shown in a box, only traced.
				if (e.GetType() == typeof(ThreadAbortException))
				{
					bShow = false;
				}
				if (bShow)
				{
					MessageBox.Show(msg, title, MessageBoxButtons.OK, messageIcon);
				}
				else
				{
					string s = "------------------------------------------------------------";
					s += "\n";
					s += title;
					s += "\n";
					s += msg;
					s += "\n";
					System.Diagnostics.Trace.WriteLine(s);
				}
			}
			finally
			{
				m_MutexReport.ReleaseMutex();
			}
		}

		public static string ToString(Exception e)
		{
			return ToString(e, string.Empty);
		}

		public static string ToString(Exception e, string text)
		{
			string s = string.Empty;
	  
			s = e.Message;
			
			// The extra text goes on its own line after the exception message, which for
			// infoException already ends with its detail.
			if (text.Length> 0)
			{
				s += "\n";
				s += text;
			}
			return s;
		}

		//--- エラーハンドラ ---
		public static void DbgExceptionHandler(object sender, UnhandledExceptionEventArgs args)
		{
			// Uses ShowType Always, so unhandled exceptions go to Trace rather than a message box.
			Report((Exception)args.ExceptionObject);
		}

		public static void InitializeUnhandledExceptionHandler()
		{
			// Each call adds another handler, so calling it twice reports every unhandled
			// exception twice.
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(DbgExceptionHandler);
		}
	}
}
