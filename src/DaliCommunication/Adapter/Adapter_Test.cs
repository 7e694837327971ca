using System;
using System.Collections;
using System.Threading;
using System.Text;
using Common;

namespace DaliCommunication.Adapter
{
	/// <summary>
	/// 
	/// </summary>
	public class Adapter_Test : Adapter_Base
	{
		// Test variables
		public	Queue							queueDaliSequenceItem = Queue.Synchronized(new Queue());
		/// <summary>
		/// Spy state reported by QuerySpy; starts on and is changed only by SpyOn and SpyOff
		/// events.
		/// </summary>
		public	bool							simulataDaliEvent_Spy = true;
		public	Thread							thread;
		public	SystemSimulator					simulator;
		public	SequenceSimulator[]				sequenceSimulator;
		public	byte[]							simulateSequenceIndex = new byte[4];
		public	byte[]							simulateSequenceNr = new byte[4];
		/// <summary>
		/// Simulated disk image of 0x2800 bytes; reads and writes past its end are skipped byte by
		/// byte.
		/// </summary>
		public	byte[]							simulateDisk = new byte[0x2800];
		public	uint							tickStart = (uint)Environment.TickCount;
		public	uint							lastTime = 0;

		/// <summary>
		/// 
		/// </summary>
		public	Adapter_Test()
		{
			// Init
			Init();

			// Init the properties
			name = "Test-Adapter";
			xmlName = "Adapter_Test";

			// Init the variables
			sendOffset = 0;
			receiveOffset = 0;
			// Packet size used by the base class; replies here are built in 64-byte buffers with
			// the type in byte 0.
			packageSize = 62;
			isClearable = true;

			// Init the simulator
			simulator = new SystemSimulator(4, 3);
			
			// Init the sequence simulator
			sequenceSimulator = new SequenceSimulator[4];
			for(int n=0; n<4; n++)
			{
				sequenceSimulator[n] = new SequenceSimulator(simulator);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public override bool Open()
		{
			base.Open();

			// Open the test-port
			if (!isOnline.Wert)
			{
				// The worker thread runs while the adapter is online and delivers queued replies
				// one at a time, at most one every 5 ms.
				// Open was successful
				isOnline.ValidWert = true;

				thread = new Thread(new ThreadStart(ThreadProc));
				thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
				thread.Start();

				// Tell the ground unit
				if (daliUnit != null)
				{
					daliUnit.GoOnline();
				}
			}

			return isOnline.Wert;
		}

		/// <summary>
		/// 
		/// </summary>
		public override void Close()
		{
			// Close the test-port
			isOnline.ValidWert = false;

			// Error or not, fire an event
			base.Close();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public override bool TransmitRawData(byte[] data)
		{
			// Byte 0 selects the message type; the payload starts at byte 1 for every handler
			// except disk access, which reads from byte 1 itself.
			byte type = data[0];

			// Build the receive data
			switch(type)
			{
			case CommunicationType.DaliEvent:

				// Create the DALI-event
				DaliEvent daliEvent = new DaliEvent(data, 1);

				SimulateDaliEvent(daliEvent);
				break;

			case CommunicationType.TextMessage:

				// Create the text message
				string textMessage = Binary.BinaryToString(data, 1);

				SimulateTextMessage(textMessage);
				break;

			case CommunicationType.DaliSequenceStep:

				// Create the sequence step
				DaliSequenceStep daliSequenceStep = new DaliSequenceStep(data, 1);

				SimulateDaliSequence(daliSequenceStep);
				break;

			case CommunicationType.DiskAccess:
				SimulateDisk(data);
				break;

			case CommunicationType.SendPing:
				SimulatePing(data[1]);
				break;

			// No implementation here!
			case CommunicationType.DaliEventAnswer:
				break;

			// No implementation here!
			case CommunicationType.Version:
				break;
			}

			// Process is finished
			return true;
		}

		/// <summary>
		/// 
		/// </summary>
		public void ThreadProc()
		{
			while(isOnline.Wert)
			{
				// Pacing gives the receiver time between replies, simulating bus latency.
				Thread.Sleep(5);

				// Send sequence events
				byte[] data = null;
				lock (queueDaliSequenceItem.SyncRoot)
				{
					// The queue is synchronized because callers enqueue from other threads
					// than this one.
					if ((queueDaliSequenceItem.Count > 0))
					{
						data = (byte[])queueDaliSequenceItem.Dequeue();
					}
				}
				if (data != null)
				{
					SetReceivedData(data);
				}
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="daliEvent"></param>
		public void SetEventTime(DaliEvent daliEvent)
		{
			// 10 ms accuracy
			uint timeResult = (uint)((uint)(Environment.TickCount - (int)tickStart) / 10.0);
			// Time unit is 10 ms since the adapter was created; for example 1234 ms elapsed gives
			// 123.
			daliEvent.time = timeResult;

			// Calc delta
			daliEvent.delta = (byte)((timeResult - lastTime < 255) ? (timeResult - lastTime) : 0);

			// Remember the time
			lastTime = timeResult;

			// The sleep keeps consecutive stamped events at least 5 ms apart, so two events in a
			// row never share the same 10 ms tick as often.
			Thread.Sleep(5);
		}

		/// <summary>
		/// Simulator
		/// </summary>
		/// <param name="daliEvent"></param>
		public void SimulateDaliEvent(DaliEvent daliEvent)
		{
			// Check
			if (daliEvent == null)
			{
				return;
			}

			// Answers
			DaliEvent answer = null;

			// Check for flexible --> make it standard
			if ((daliEvent.type == TypeDaliEventType.Flexi) && (daliEvent.bitSize == 24))
			{
				// A 24-bit flexible event is treated like a three-byte command so it gets the echo
				// and gear answer.
				daliEvent.type = TypeDaliEventType.ThreeByte;
			}

			// Every event first gets a direct answer (an echo or query reply); bus commands then
			// also get a gear reply queued after it.
			switch(daliEvent.type)
			{
			// Send commands
			case TypeDaliEventType.TwoByte:
				answer = new DaliEvent(daliEvent.b0, daliEvent.b1);
				break;

			case TypeDaliEventType.ThreeByte:
				answer = new DaliEvent(daliEvent.b0, daliEvent.b1, daliEvent.b2);
				break;

			// Queries
			case TypeDaliEventType.QueryPower:
				answer = new DaliEvent(TypeDaliEventType.Power);
				answer.nr = daliEvent.nr;
				break;

			case TypeDaliEventType.QuerySpy:
				if (simulataDaliEvent_Spy)
				{
					answer = new DaliEvent(TypeDaliEventType.Spy_On);
					answer.nr = daliEvent.nr;
				}
				else
				{
					answer = new DaliEvent(TypeDaliEventType.Spy_Off);
					answer.nr = daliEvent.nr;
				}
				break;

			case TypeDaliEventType.SpyOn:
				simulataDaliEvent_Spy = true;
				answer = new DaliEvent(TypeDaliEventType.Spy_On);
				answer.nr = daliEvent.nr;
				break;

			case TypeDaliEventType.SpyOff:
				simulataDaliEvent_Spy = false;
				answer = new DaliEvent(TypeDaliEventType.Spy_Off);
				answer.nr = daliEvent.nr;
				break;

			// Queries
			case TypeDaliEventType.QuerySerial:
				answer = new DaliEvent(TypeDaliEventType.Serial);
				answer.nr = daliEvent.nr;
				break;

			case TypeDaliEventType.QueryGtin:
				answer = new DaliEvent(TypeDaliEventType.Gtin);
				// Fixed sample values for the GTIN reply.
				answer.time = 258;
				answer.b0 = 6;
				answer.b1 = 5;
				answer.b2 = 4;
				answer.bitSize = 3;
				answer.nr = daliEvent.nr;
				break;

			case TypeDaliEventType.QueryVersion:
				answer = new DaliEvent(TypeDaliEventType.Version);
				// The version reply keeps its fixed time and is not stamped.
				answer.time = 5;
				answer.b0 = 2;
				answer.b1 = 0;
				answer.b2 = 7;
				answer.bitSize = 0;
				answer.nr = daliEvent.nr;
				break;

			case TypeDaliEventType.QueryFeature:
				answer = new DaliEvent(TypeDaliEventType.Feature);
				answer.nr = daliEvent.nr;
				break;

			case TypeDaliEventType.QuerySupply:
				answer = new DaliEvent(TypeDaliEventType.Supply);
				answer.nr = daliEvent.nr;
				break;

			default:
				answer = new DaliEvent(TypeDaliEventType.NotSupported);
				answer.nr = daliEvent.nr;
				break;
			}

			// Do send the event
			if (answer != null)
			{
				// Create the DALI-event
				if (answer.type != TypeDaliEventType.Version)
				{
					SetEventTime(answer);
				}

				// Send the event
				byte[] data = new byte[64];
				data[0] = CommunicationType.DaliEvent;
				answer.ToBinary(data, 1);
				queueDaliSequenceItem.Enqueue(data);
			}

			// Simulate gear answer
			switch(daliEvent.type)
			{
			case TypeDaliEventType.TwoByte:
				SimulateDaliEventGear(daliEvent);
				break;

			case TypeDaliEventType.ThreeByte:
				// The three-byte reply comes from the system simulator; a Timeout is reported the
				// same as Nothing.
				SimulatorAnswer daliAnswer = simulator.TreeByteCommand(daliEvent.b0, daliEvent.b1, daliEvent.b2);
				DaliEvent daliEventAnswer = new DaliEvent(TypeDaliEventType.FlexiAnswer);

				switch(daliAnswer.type)
				{
				case TypeReply.Value:
					daliEventAnswer = new DaliEvent(TypeDaliEventType.FlexiAnswer);
					daliEventAnswer.b0 = daliAnswer.value;
					break;

				case TypeReply.Invalid:
					daliEventAnswer = new DaliEvent(TypeDaliEventType.FlexiInvalid);
					break;

				case TypeReply.Nothing:
				case TypeReply.Timeout:
					daliEventAnswer = new DaliEvent(TypeDaliEventType.FlexiNothing);
					break;
				}

				// Give answer the bus
				daliEventAnswer.nr = daliEvent.nr;

				// Create the DALI-event
				SetEventTime(daliEventAnswer);

				// Send the answer
				byte[] data = new byte[64];
				data[0] = CommunicationType.DaliEvent;
				daliEventAnswer.ToBinary(data, 1);
				queueDaliSequenceItem.Enqueue(data);
				break;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="daliEvent"></param>
		public void GenerateDaliEvent(DaliEvent daliEvent)
		{
			if (daliEvent != null)
			{
				// Prepare the event
				SetEventTime(daliEvent);

				// Send the event
				byte[] data = new byte[64];
				data[0] = CommunicationType.DaliEvent;
				daliEvent.ToBinary(data, 1);
				queueDaliSequenceItem.Enqueue(data);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="daliEvent"></param>
		public void SimulateDaliEventGear(DaliEvent daliEvent)
		{
			// Answers
			DaliEvent answer = null;

			// Simulate gear answer
			if ((daliEvent.b0 == 0xFF) || ((daliEvent.b0 & 0x81) == 1) || ((daliEvent.b0 & 0xE1) == 0x81))
			{
				switch(daliEvent.b1)
				{
				// off
				case 0x91:
					answer = new DaliEvent(TypeDaliEventType.FlexiAnswer);
					answer.b0 = 255;
					break;
					
				// reset
				case 0x92:
					answer = new DaliEvent(TypeDaliEventType.FlexiInvalid);
					break;

				// query status
				case 0xA0:
					answer = new DaliEvent(TypeDaliEventType.FlexiAnswer);
					answer.b0 = 0x65;
					break;
				}
			}

			// Check
			if (answer == null)
			{
				// Every two-byte command yields exactly one gear reply, FlexiNothing when no case
				// matched.
				answer = new DaliEvent(TypeDaliEventType.FlexiNothing);
			}

			// Do send the event
			if (answer != null)
			{
				// Set the DaliEvent-number
				answer.nr = daliEvent.nr;

				// Create the DALI-event
				SetEventTime(answer);

				// Send the event
				byte[] data = new byte[64];
				data[0] = CommunicationType.DaliEvent;
				answer.ToBinary(data, 1);
				queueDaliSequenceItem.Enqueue(data);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="daliSequenceStep"></param>
		public void SimulateDaliSequence(DaliSequenceStep daliSequenceStep)
		{
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="answer"></param>
		public void SimulateDaliSequenceStore(DaliSequenceStep answer)
		{
			if (answer != null)
			{
				byte[] data = new byte[64];
				data[0] = CommunicationType.DaliSequenceStep;
				answer.ToBinary(data, 1);
				queueDaliSequenceItem.Enqueue(data);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="text"></param>
		public void SimulateTextMessage(string text)
		{
			// Answers
			string answer = null;
			byte addr = 0;

			// Split the text
			string[] parameter = text.Split(' ');

			// General commands

			// 'echo'
			if (String.Compare(parameter[0], "ECHO", true) == 0)
			{
				StringBuilder sb = new StringBuilder();
				// Words after ECHO are rejoined with single spaces, so repeated spaces in the
				// input collapse.
				for(int n=1; n<parameter.Length; n++)
				{
					if (n != 1)
					{
						sb.Append(" ");
					}

					sb.Append(parameter[n]);
				}
				answer = sb.ToString();
			}

			// Ballast commands
			if (parameter.Length >= 3)
			{
				// Only the exact form "R <addr> Off|On" is answered; case matters here, unlike
				// ECHO.
				switch(parameter[0])
				{
				case "R":
					// Check new address
					if (StringUtil.StringToByte(parameter[1], ref addr))
					{
						// Check a/off
						switch(parameter[2])
						{
						case "Off":
							answer = "R " + addr.ToString() + " Set State 0";
							break;

						case "On":
							answer = "R " + addr.ToString() + " Set State 1";
							break;
						}
					}
					break;
				}
			}

			// Unknown text produces no reply at all.
			if (answer != null)
			{
				byte[] data = new byte[64];
				data[0] = CommunicationType.TextMessage;
				Binary.StringToBinary(answer, data, 1);
				queueDaliSequenceItem.Enqueue(data);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="data"></param>
		public void SimulateDisk(byte[] data)
		{
			// Read
			int position = data[2];
			position = position | (data[3] << 8);
			position = position | (data[4] << 16);
			position = position | (data[5] << 24);
			byte length = data[6];

			// Correct size
			if (length > 56)
			{
				length = 56;
			}

			// Write
			if (data[1] == 0)
			{
				for(int n=0; n < length; n++)
				{
					if ((position+n) < simulateDisk.Length)
					{
						simulateDisk[position+n] = data[n + 7];
					}
				}
			}

			// Always simulate an read answer
			byte[] daliData = new byte[64];
			daliData[0] = CommunicationType.DiskAccess;
			// Writes and reads both echo back the current disk contents; any other operation code
			// answers status 2.
			if (data[1] <= 1)
			{
				// Ok
				daliData[1] = 1;
				daliData[2] = (byte)((0x000000FF & position));
				daliData[3] = (byte)((0x0000FF00 & position) >> 8);
				daliData[4] = (byte)((0x00FF0000 & position) >> 16);
				daliData[5] = (byte)((0xFF000000 & position) >> 16);
				daliData[6] = length;

				for(int n=0; n < length; n++)
				{
					if ((position+n) < simulateDisk.Length)
					{
						daliData[n + 7] = simulateDisk[position+n];
					}
				}
			}
			else
			{
				// Unknown
				daliData[1] = 2;
			}
			queueDaliSequenceItem.Enqueue(daliData);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="number"></param>
		public void SimulatePing(byte number)
		{
			byte[] daliData = new byte[64];
			daliData[0] = CommunicationType.SendPing;
			daliData[1] = number;
			queueDaliSequenceItem.Enqueue(daliData);
		}
	}
}
