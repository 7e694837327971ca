/*
 * Keeps one TCP connection to a control device and turns device messages into updates on
 * ControlDeviceData. Callers queue outgoing JSON text through SendData. A sender thread, started
 * when Open or OpenAsync connects, drains the queue under _sendQueueLocker. Incoming bytes come
 * back as TcpClient events. They cancel any pending timeout and are split into JSON messages,
 * which are dispatched by their "action" value. Sends that arm the timeout close the connection
 * and raise the error callback if no data arrives before the timer fires.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Syrovio.DaliProControl.RemoteLibrary.Communication;
using Syrovio.DaliProControl.RemoteLibrary.Util;

namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
	using System.Security.Cryptography.X509Certificates;

	public class ControlDeviceConnection
	{
		private readonly string _ipAddress = string.Empty;
		private readonly ushort _conPort;

		private TcpClient _tcpClient;

		private Timer _pingTimer;
		private const int _conPingTimer = 10000;

		private Timer _timeOutTimer;
		public delegate void ConnectionErrorEventHandler();
		private ControlDeviceConnection.ConnectionErrorEventHandler dlgConnectionError;
		/// <summary>
		/// Due time in milliseconds for the one-shot timeout timer.
		/// </summary>
		private const int _conTimeOutTimer = 500000;

		public const int conPackageSize = 100;

		private readonly Queue _sendQueue = new Queue();
		private readonly object _sendQueueLocker = new object();
		private ThreadEx _thread_Send;

		/// <summary>
		/// These flags are set on the first query. Nothing in this class clears them, so each
		/// configuration query goes out at most once per connection object.
		/// </summary>
		private bool _flagSendQueryAppConfiguration;
		private bool _flagSendQueryVirtualWiringConfiguration;

		private readonly JsonConverter _receiveJsonConverter = new JsonConverter();

		/// <summary>
		/// Passed by reference on every BinaryUtils.BinaryToString call, so its state carries over
		/// from one received packet to the next.
		/// </summary>
		private byte[] utf8Buffer;

		private ControlDeviceData _controlDeviceData;
		private ControlDeviceDataContainer _controlDeviceDataContainer;
		private Func<X509Certificate2> _getX509Certificate;

		public ControlDeviceConnection(string parIpAddress, ushort parConPort, ControlDeviceData parControlDeviceData, ControlDeviceDataContainer parControlDeviceDataContainer, Func<X509Certificate2> getX509Certificate)
		{
			_ipAddress = parIpAddress;
			_conPort = parConPort;
			_controlDeviceData = parControlDeviceData;
			_controlDeviceDataContainer = parControlDeviceDataContainer;
			_getX509Certificate = getX509Certificate;
		}

		public void Dispose()
		{
			Close();
		}

		public bool Open()
		{
			if (_tcpClient == null)
			{
				// The client is created and subscribed to only once, so reopening after Close
				// reuses it without adding a second handler.
				_tcpClient = new TcpClient(conPackageSize, _getX509Certificate);
				_tcpClient.EventTcpClient += DlgTcpClientReceive;
			}

			if (!_tcpClient.IsConnected())
			{
				if (_tcpClient.Open(_ipAddress, _conPort))
				{
					ThreadEx.StartThread(ref _thread_Send, ThreadSend);
					_thread_Send.Name = "Adapter-Sender";
					_thread_Send.DoSleep = false;
					// Drops anything queued before the new connection was made.
					_sendQueue.Clear();
				}
				else
				{
					return false;
				}
			}

			return true;
		}

		public async Task<bool> OpenAsync()
		{
			if (_tcpClient == null)
			{
				_tcpClient = new TcpClient(conPackageSize, _getX509Certificate);
				_tcpClient.EventTcpClient += DlgTcpClientReceive;
			}

			if (!_tcpClient.IsConnected())
			{
				if ( await _tcpClient.OpenAsync(_ipAddress, _conPort))
				{
					ThreadEx.StartThread(ref _thread_Send, ThreadSend);
					_thread_Send.Name = "Adapter-Sender";
					_thread_Send.DoSleep = false;
					_sendQueue.Clear();
				}
				else
				{
					return false;
				}
			}

			return true;
		}

		public void Close()
		{
			if (_timeOutTimer != null)
			{
				_timeOutTimer.Dispose();
				_timeOutTimer = null;
			}

			// The timeout timer is always cleared. The socket and the sender thread are stopped
			// only while the client reports itself connected.
			if ((_tcpClient != null) && _tcpClient.IsConnected())
			{
				if (_pingTimer != null)
				{
					_pingTimer.Dispose();
					_pingTimer = null;
				}

				_tcpClient.Close();

				ThreadEx.StopThread(ref _thread_Send, _sendQueueLocker);
			}
		}

		public bool IsConnected()
		{
			return (_tcpClient != null) && (_tcpClient.IsConnected());
		}

		public void SetConnectionErrorEventHandler(ConnectionErrorEventHandler parDlgConnectionError)
		{
			dlgConnectionError = parDlgConnectionError;
		}

		private void TriggerTimeOutTimer()
		{
			// Does not restart an already running timer. The timeout therefore counts from the
			// first unanswered send, not the latest one.
			if (_timeOutTimer == null)
			{
				_timeOutTimer = new Timer(DlgTimeOutTimer, null, _conTimeOutTimer, -1);
			}
		}

		/// <summary>
		/// Runs on a timer thread. It closes the connection first and only then notifies the error
		/// handler.
		/// </summary>
		private void DlgTimeOutTimer(object state)
		{
			if (_timeOutTimer != null)
			{
				_timeOutTimer.Dispose();
				_timeOutTimer = null;
			}

			Close();
			
			if (dlgConnectionError != null)
			{
				dlgConnectionError();
			}
		}

		private void DlgTcpClientReceive(object sender, EventArgs e)
		{
			try
			{
				if (sender is TcpClientEvent TCPClientEvent)
				{
					switch (TCPClientEvent.eventType)
					{
						case TcpClient.EventType.dataReceived:
							TcpClientDataReceivedEventHandler(TCPClientEvent);
							break;
						case TcpClient.EventType.error:
							// Transport errors are reported as feedback with no control item and
							// the fixed values 99 and 0.
							_controlDeviceDataContainer.TriggerFeedback(_controlDeviceData, null, 99, 0);
							break;
					}
				}
			}
			catch
			{
			}
		}

		private void TcpClientDataReceivedEventHandler(TcpClientEvent cte)
		{
			byte[] data = (byte[])cte.data;

			// Any received data counts as a reply and cancels the pending timeout.
			if (_timeOutTimer != null)
			{
				_timeOutTimer.Dispose();
				_timeOutTimer = null;
			}

			SetReceivedData(data);
		}

		public bool SendData(string parText, bool parTriggerTimeOutTimer)
		{
			byte[] cr;
			MemoryStream ms = new MemoryStream();

			// Encodes the text as UTF-8 and appends one zero byte as a terminator. A 2-character
			// ASCII text becomes 3 bytes.
			cr = Encoding.UTF8.GetBytes(parText.ToCharArray());
			ms.Write(cr, 0, cr.Length);

			cr = new[] { (byte) 0x00 };
			ms.Write(cr, 0, cr.Length);

			return SendData(ms.ToArray(), parTriggerTimeOutTimer);
		}

		public bool SendData(byte[] parData, bool parTriggerTimeOutTimer)
		{
			if (parTriggerTimeOutTimer)
			{
				TriggerTimeOutTimer();
			}

			return SendData(parData);
		}

		/// <summary>
		/// True means the data was queued, not that it was sent. It returns false when not
		/// connected or when enqueueing throws.
		/// </summary>
		public bool SendData(byte[] parData)
		{
			bool res = false;
			try
			{
				if ((_tcpClient != null) && _tcpClient.IsConnected())
				{
					lock (_sendQueueLocker)
					{
						_sendQueue.Enqueue(parData);
						// Wakes the sender thread waiting in ThreadSend.
						Monitor.PulseAll(_sendQueueLocker);
					}

					res = true;
				}
				else
				{
					res = false;
				}
			}
			catch
			{
			}

			return res;
		}

		private void ThreadSend(object sender)
		{
			try
			{
				ThreadEx threadEx = (ThreadEx)sender;

				byte[] data = null;

				lock (_sendQueueLocker)
				{
					// Waits until data is queued or the thread is told to stop. Monitor.Wait
					// releases the lock while waiting.
					while ((_sendQueue.Count == 0) && (!threadEx.Terminate))
					{
						Monitor.Wait(_sendQueueLocker);
					}

					if (_sendQueue.Count != 0)
					{
						data = (byte[])_sendQueue.Dequeue();
					}

					if ((data != null) && (!threadEx.Terminate))
					{
						// The lock is held during the socket send, so a SendData call made
						// meanwhile blocks until the send finishes.
						SendDataLowLevel(data);
					}
				}
			}
			catch
			{
			}
		}

		private bool SendDataLowLevel(byte[] parData)
		{
			if ((_tcpClient != null) && (_tcpClient.IsConnected()))
			{
				_tcpClient.Send(parData, parData.Length, false);
				return true;
			}

			return false;
		}

		public void SendQueryVirtualWiringConfiguration()
		{
			if (_flagSendQueryVirtualWiringConfiguration) return;
			_flagSendQueryVirtualWiringConfiguration = true;

			JsonItem js = new JsonItem();
			js.BuildAddProperty("action", "getVirtualWiringConfig");
			var sendData = js.ToJsonString();

			SendData(sendData, true);
		}

		public void SendQueryAppConfiguration()
		{
			if (_flagSendQueryAppConfiguration) return;
			_flagSendQueryAppConfiguration = true;

			JsonItem js = new JsonItem();
			js.BuildAddProperty("action", "getAppConfiguration");
			var sendData = js.ToJsonString();

			SendData(sendData, true);
		}

		public void SendPing()
		{
			JsonItem js = new JsonItem();
			js.BuildAddProperty("action", "ping");
			var sendData = js.ToJsonString();

			SendData(sendData, true);
		}

		public void SendUpdateFeedback()
		{
			JsonItem js = new JsonItem();
			js.BuildAddProperty("action", "updateFeedback");
			var sendData = js.ToJsonString();

			SendData(sendData, true);
		}

		private void SetReceivedData(byte[] parData)
		{
			int startpos, endpos;

			startpos = 0;
			endpos = 0;
			// Keeps converting the packet from startpos until BinaryToString sets endpos to a
			// negative value.
			while (endpos >= 0)
			{
				string jstr = BinaryUtils.BinaryToString(parData, startpos, ref endpos, ref utf8Buffer);
				startpos = endpos;

				// Parse receives jstr by reference. This loop ends only once jstr becomes null or
				// empty.
				while (!String.IsNullOrEmpty(jstr))
				{
					JsonItem ji = _receiveJsonConverter.Parse(ref jstr);
					StringBuilder sb = new StringBuilder();

					if (ji != null)
					{
						ji.DebugOut(0, sb);

						string CAlly = ji.GetPropertyString("action");
						if (!String.IsNullOrEmpty(CAlly))
						{
							switch (CAlly)
							{
								case "virtualWiringConfig":
									if (ji.GetPropertyBool("ok", false))
									{
										JsonItem jiV = ji.GetPropertySubJson("value");
										if (_controlDeviceData != null)
										{
											_controlDeviceData.ReadJson(jiV);
											// all available survey-items are accessable by this user
											for (int i = 0; i < _controlDeviceData.ControlItemCount; ++i)
											{
												var cis = _controlDeviceData.GetControlItem(i);
												if (cis != null)
												{
													cis.AccessFlags = 1u;
												}
											}
											_controlDeviceData.DebugOut();
										}
									}
									// Broadcast even when "ok" is false or no device data is
									// attached.
									BroadcastMessageCenter.Send(this, "readDeviceFinish", _controlDeviceData);
									break;
								case "appConfiguration":
									if (ji.GetPropertyBool("ok", false))
									{
										JsonItem app_configuration = ji.GetPropertySubJson("value");
										if (_controlDeviceData != null)
										{
											_controlDeviceData.ReadJson(app_configuration);
											_controlDeviceData.DebugOut();
											// Once the app configuration is loaded, the device is
											// asked for the current feedback states.
											SendUpdateFeedback();
										}
									}
									BroadcastMessageCenter.Send(this, "readDeviceFinish", _controlDeviceData);
									break;
								case "feedback":

									int id = -1, level = -1, ls = -1;
									ChannelType st = ChannelType.Invalid;

									id = ji.GetPropertyInt("id", -1);

									string state = ji.GetPropertyString("state");
									// A "state" value produces a ButtonEvent: "on" gives 255, the
									// enabled states give 1, and "off" and the disabled states
									// give 0. An unrecognised state leaves level at -1, so the
									// message is dropped below.
									if (!String.IsNullOrEmpty(state))
									{
										switch (state)
										{
											case "on":
												level = 255;
												break;
											case "effectEnabled":
											case "motionEnabled":
											case "sceneEnabled":
												level = 1;
												break;

											case "off":
											case "effectDisabled":
											case "motionDisabled":
											case "sceneDisabled":
												level = 0;
												break;
										}
										st = ChannelType.ButtonEvent;
									}
									else
									{
										// Without "state", the first non-negative key among level,
										// twMirek, rgb and white sets the value. For example,
										// {"id":5,"level":128} gives LightLevel 128 for item 5.
										level = ji.GetPropertyInt("level", -1);
										if (level >= 0)
										{
											st = ChannelType.LightLevel;
										}
										else
										{
											level = ji.GetPropertyInt("twMirek", -1);
											if (level >= 0)
											{
												st = ChannelType.ColorLevel;
											}
											else
											{
												level = ji.GetPropertyInt("rgb", -1);
												if (level >= 0)
												{
													st = ChannelType.ColorLevel;
												}
												else
												{
													level = ji.GetPropertyInt("white", -1);
													if (level >= 0)
													{
														st = ChannelType.WhiteLevel;
													}
												}
											}
										}
									}

									// Only a message with an id, a channel type and a level
									// updates the item and raises feedback. An id that is not
									// found is ignored.
									if ((id >= 0) && (st >= 0) && (level >= 0))
									{
										ControlItem ci = _controlDeviceData.GetControlItemById(id);
										if (ci != null)
										{
											ci.SetActualState((int)st, level);
											_controlDeviceDataContainer.TriggerFeedback(_controlDeviceData, ci, (int)st, level);
										}
									}
									break;
							}
						}
					}
				}
			}
		}
	}
}
