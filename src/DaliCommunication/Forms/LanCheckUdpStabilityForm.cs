/*
 * Measures how reliably one address answers UDP pings by sending numbered text messages one at a
 * time and counting the matching replies. Form load calls StartTest, which registers DlgUdpReceive
 * on the shared UDP object and sends the first ping to the address stored by SetData. Each ping
 * arms a one-second, one-shot timer. Either a matching reply or the timer firing refreshes the
 * counters and sends the next ping while testRunning is true, so only one ping is outstanding at a
 * time. Replies and timeouts arrive off the UI thread, so UpdateResult moves itself onto it.
 */
#region

using System;

#endregion

namespace DaliCommunication.Forms
{
	public partial class LanCheckUdpStabilityForm : System.Windows.Forms.Form
	{
		//INTERNAL VARIABLES ***********************************************************************
		private DaliUnitCenterUdp udp;
		private Syrovio.DaliProControl.RemoteLibrary.Communication.UdpServer udpServer;

		//PROTECTED VARIABLES **********************************************************************
		private System.String ipAddress = System.String.Empty;
		/// <summary>
		/// The value -1 means no reply has been measured yet, so UpdateResult leaves that label
		/// blank until a value of 0 or more is stored.
		/// </summary>
		private System.Double minDelay = -1;
		private System.Double maxDelay = -1;
		private System.DateTime sendTime = System.DateTime.MinValue;
		private System.Boolean testRunning = false;
		private System.Int32 transmissionSend = 0;
		private System.Int32 transmissionOk = 0;
		/// <summary>
		/// Sequence number of the ping in flight, sent as uppercase hex; for example, 26 is sent as
		/// "1A".
		/// </summary>
		private System.Int32 sendNumber = 0;
		/// <summary>
		/// One-shot timer that calls DlgTimeOut one second after a send. A reply, a timeout, Stop
		/// or close disposes it and sets it to null.
		/// </summary>
		private System.Threading.Timer timerOut;

		private System.Windows.Forms.ToolTip toolTip1;

		//CONTROLS *********************************************************************************
		private System.Windows.Forms.Button button_Stop;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Timer timer_TimeOut;
		private Common.Controls.LabelControl labelControl_Result;
		private System.Windows.Forms.Label label1;
		private Common.Controls.LabelControl labelControl_MinDelay;
		private Common.Controls.LabelControl labelControl_MaxDelay;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button button_Close;

		//CONSTRUCTOR ******************************************************************************
		public LanCheckUdpStabilityForm()
		{
			InitializeComponent();
			
			SetStyle(
				System.Windows.Forms.ControlStyles.UserPaint |
				System.Windows.Forms.ControlStyles.ResizeRedraw |
				System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
				System.Windows.Forms.ControlStyles.DoubleBuffer,
				true);				
				
		}

		//EVENTS ***********************************************************************************
		private void frmProgress_Load(object sender, System.EventArgs e)
		{
			this.CenterToParent();

			StartTest();
		}

		private void LanParameterForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (this.udp != null)
			{
				// Passes a new delegate for the same method on this form, matching the one added
				// in StartTest.
				this.udp.RemoveReceiver(new Syrovio.DaliProControl.RemoteLibrary.Communication.UdpReceiveEventHandler(DlgUdpReceive));
			}

			this.testRunning = false;

			if (this.timerOut != null)
			{
				this.timerOut.Dispose();
				this.timerOut = null;
			}
		}

		//METHODS **********************************************************************************
		public void SetData(System.String parIpAddress)
		{
			this.ipAddress = parIpAddress;
		}

		private void button_Stop_Click(object sender, System.EventArgs e)
		{
			// Counters and labels keep their last values; a reply still in flight is then dropped
			// by the testRunning check in DlgUdpReceive.
			this.testRunning = false;

			if (this.timerOut != null)
			{
				this.timerOut.Dispose();
				this.timerOut = null;
			}

			this.button_Close.Visible = true;
			this.button_Stop.Visible = false;
		}

		private void button_Close_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		
		private void StartTest()
		{
			if (this.udp == null)
			{
				// The UDP object is fetched and the receiver added only once per form instance.
				this.udp = DaliUnitCenter.GetUdp();

				this.udp.AddReceiver(new Syrovio.DaliProControl.RemoteLibrary.Communication.UdpReceiveEventHandler(DlgUdpReceive));
				this.udpServer = this.udp.GetUdpServer();
			}

			this.testRunning = true;

			SendPing();
		}
	
		private void SendPing()
		{
			try
			{
				if (this.timerOut != null)
				{
					this.timerOut.Dispose();
					this.timerOut = null;
				}
			}
			catch
			{
			}

			this.sendNumber++;
			this.transmissionSend++;

			this.sendTime = System.DateTime.Now;

			System.String sendMessage = "PingPing " + this.sendNumber.ToString("X");
			this.udpServer.SendTextWithOwnName(ref sendMessage, this.ipAddress, 3416);

			// A due time of 1000 ms with a period of -1 makes the timer fire once.
			this.timerOut = new System.Threading.Timer(DlgTimeOut, null, 1000, -1);
		}

		private void DlgTimeOut(object state)
		{
			try
			{
				if (this.timerOut != null)
				{
					this.timerOut.Dispose();
					this.timerOut = null;
				}

				// A timeout counts as a failed attempt because transmissionSend was already raised
				// and transmissionOk was not; for example, 3 sends with 2 replies shows "2/3".
				UpdateResult();

				if (this.testRunning)
				{
					SendPing();
				}
			}
			catch
			{
			}
		}

		private void DlgUdpReceive(Syrovio.DaliProControl.RemoteLibrary.Communication.UdpChannel parSourceUdpChannel, System.String parSourceIpAddress, System.UInt16 parSourcePort, System.Byte[] parData)
		{
			try
			{
				// Disposing the timer first keeps the timeout from also sending a ping for the
				// same attempt.
				if (this.timerOut != null)
				{
					this.timerOut.Dispose();
					this.timerOut = null;
				}
			}
			catch
			{
			}

			if (this.testRunning == false)
			{
				return;
			}

			System.DateTime receiveTime = System.DateTime.Now;

			System.String receiveMessage = Common.Binary.BinaryToString(parData, 0);
			Common.StringUtil.StringSpaceCut(ref receiveMessage);

			// The compare ignores case; any reply that fails it is dropped without being counted.
			if (System.String.Compare(Common.StringUtil.StringSpaceCut(ref receiveMessage), "pingpong", true) != 0)
			{
				return;
			}

            UInt32 receivedseqno = Common.StringUtil.HexStringToUInt32(Common.StringUtil.StringSpaceCut(ref receiveMessage));
			// A late reply to an earlier ping that already timed out carries an older number and
			// is ignored.
			if (receivedseqno != this.sendNumber)
			{
				return;
			}

			this.transmissionOk++;

			System.TimeSpan timeDiff = receiveTime.Subtract(this.sendTime);
			// Milliseconds is only the millisecond part of the span (0–999), so a gap of 1.25 s
			// gives 250.
			System.Double delay = timeDiff.Milliseconds;

			// With the -1 sentinel, the first counted reply sets both the minimum and the maximum.
			if (this.minDelay == -1 || this.minDelay > delay)
			{
				this.minDelay = delay;
			}

			if (this.maxDelay == -1 || this.maxDelay < delay)
			{
				this.maxDelay = delay;
			}

			UpdateResult();

			// The next ping goes out straight from the receive callback, so pings run back to
			// back.
			SendPing();
		}

		private void UpdateResult()
		{
			// BeginInvoke queues this same method on the UI thread without blocking the timer or
			// network thread that called it.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new System.Windows.Forms.MethodInvoker(UpdateResult));
				return;
			}

			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			sb.Append(this.transmissionOk.ToString());
			sb.Append("/");
			sb.Append(this.transmissionSend.ToString());
			this.labelControl_Result.Text = sb.ToString();

			// The builder is cleared so each label gets only its own text.
			sb.Remove(0, sb.Length);

			if (this.minDelay >= 0)
			{
				sb.Append(this.minDelay.ToString());
				sb.Append(" ms");
			}
			this.labelControl_MinDelay.Text = sb.ToString();

			sb.Remove(0, sb.Length);

			if (this.maxDelay >= 0)
			{
				sb.Append(this.maxDelay.ToString());
				sb.Append(" ms");
			}
			this.labelControl_MaxDelay.Text = sb.ToString();
		}
	}
}
