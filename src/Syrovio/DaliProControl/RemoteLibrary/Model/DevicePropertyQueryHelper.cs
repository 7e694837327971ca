/*
 * Queries device property values over UDP and schedules repeating queries.
 * DevicePropertyQueryHelper keeps a queue and one outstanding item. It stamps the item with a
 * fresh query id, sends a Query text to the unit's master control device, and waits for
 * FunctionSetQueryAnswer or a 10-second timeout before sending the next one. Answers with a
 * matching id are turned into a value and a text through DeviceProperty and passed to the receive
 * delegate. DevicePropertyQueryManager ticks once a second over DevicePropertyTimerItem countdowns
 * and hands due items to ControlDeviceDataContainer.TriggerQueryDeviceProperty. Timer callbacks
 * run on thread-pool threads, so _actualItem is also changed from there.
 */
using System.Collections;
using System.Threading;
using Syrovio.DaliProControl.RemoteLibrary.Communication;
using Syrovio.DaliProControl.RemoteLibrary.Util;

namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
    /// <summary>
    /// Sends property queries one at a time. Only _actualItem is outstanding, and the next item
    /// leaves the queue only after a qresult or qerror answer or a timeout for the current one.
    /// </summary>
    public class DevicePropertyQueryHelper
    {
        /// <summary>
        /// Query ids run from 1 through 255 and then wrap to 1, so 0 is never used. They are sent
        /// as four hex digits, for example 10 as "000A".
        /// </summary>
        private byte _nextQueryId = 1;

        private Queue queue = new Queue();
        private object queueLocker = new object();

        /// <summary>
        /// The item that was sent and is awaiting an answer, or null when idle. StartNextItem
        /// dequeues only while it is null.
        /// </summary>
        private DevicePropertyQueryItem _actualItem = null;

        private UdpServer _udpServer;

        private ControlDeviceDataContainer.DevicePropertyReceiveEventHandler _dlgDevicePropertyReceive;

        public DevicePropertyQueryHelper(UdpServer parUdpServer, ControlDeviceDataContainer.DevicePropertyReceiveEventHandler parDlgDevicePropertyReceive)
        {
            _udpServer = parUdpServer;
            _dlgDevicePropertyReceive = parDlgDevicePropertyReceive;
        }
        /// <summary>
        /// Timers already started keep running. A pending timeout then starts the next queued item,
        /// and a pending repeat finds no item and sends nothing.
        /// </summary>
        public void Clear()
        {
            queue.Clear();
            _actualItem = null;
        }


        /// <summary>
        /// Enqueues the item and starts it at once if nothing is outstanding; otherwise it waits
        /// for the current item to finish.
        /// </summary>
        public void AddQueryItem(DevicePropertyQueryItem parQueryItem)
        {
            lock (queueLocker)
            {
                queue.Enqueue(parQueryItem);
            }

            StartNextItem();
        }

        private void StartNextItem()
        {
            if (_actualItem == null)
            {
                lock (queueLocker)
                {
                    if (queue.Count != 0)
                    {
                        _actualItem = (DevicePropertyQueryItem)queue.Dequeue();
                    }
                }

                if (_actualItem != null)
                {
                    SendActualItemToDevice();
                }
            }
        }

        private System.Threading.Timer timeOutTimer;

        /// <summary>
        /// Every send, including a resend after qblocked, takes a new query id, so answers still
        /// tagged with the old id no longer match. If the unit, property or master control device
        /// is missing, nothing is sent, but the timeout is still set, so the item is released after
        /// 10 seconds.
        /// </summary>
        private void SendActualItemToDevice()
        {
            if (_actualItem != null)
            {
                _actualItem.QueryId = _nextQueryId;
                if (_nextQueryId >= 0xFF)
                {
                    _nextQueryId = 1;
                }
                else
                {
                    _nextQueryId++;
                }

                if (_actualItem.Unit != null)
                {
                    if (_actualItem.Property != null)
                    {
                        ControlDeviceData cd = _actualItem.Unit.MasterControlDeviceData;
                        if (cd != null)
                        {
                            string parText = "Query " + _actualItem.Property.ItemId + " " + _actualItem.QueryId.ToString("X4") + " " + cd.Name + "." + _actualItem.Unit.DeviceId;
                            // SendTextWithOwnName takes the text by ref, so each call is given a
                            // fresh copy of parText.
                            string parText2 = parText;

                            _udpServer.SendTextWithOwnName(cd.ConnectionIpAddress, ref parText2, cd.IpAddress, cd.IpPortUdp);
                            // With RepeatMessage set, the same query goes out twice more, with 1
                            // and 2 passed as the extra argument.
                            if (cd.RepeatMessage)
                            {
                                parText2 = parText;
                                _udpServer.SendTextWithOwnName(cd.ConnectionIpAddress, ref parText2, cd.IpAddress, cd.IpPortUdp, 1);
                                parText2 = parText;
                                _udpServer.SendTextWithOwnName(cd.ConnectionIpAddress, ref parText2, cd.IpAddress, cd.IpPortUdp, 2);
                            }
                        }
                    }
                }

                if (timeOutTimer != null)
                {
                    timeOutTimer.Dispose();
                    timeOutTimer = null;
                }
                // One-shot timer of 10 seconds, restarted on every send. When it fires, DlgTimeOut
                // drops the current item and starts the next one.
                timeOutTimer = new System.Threading.Timer(DlgTimeOut, null, 10000, Timeout.Infinite);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. It drops the outstanding item without reporting anything
        /// through the delegate, then starts the next item.
        /// </summary>
        void DlgTimeOut(object state)
        {
            if (timeOutTimer != null)
            {
                timeOutTimer.Dispose();
            }
            timeOutTimer = null;

            _actualItem = null;
            StartNextItem();
        }

        private System.Threading.Timer repeatTimer;

        /// <summary>
        /// Takes the query id and then the value from the message through StringSpaceCut. The
        /// answer is ignored when the id is not hex, when nothing is outstanding, or when the id
        /// differs from the outstanding one. qresult and qerror report through the delegate and
        /// advance the queue. qblocked resends the same item after 200 ms, and qrunning changes
        /// nothing, so the timeout keeps running. Other commands are ignored.
        /// </summary>
        public void FunctionSetQueryAnswer(MessageData parMessage)
        {
            string sQueryId = parMessage.StringSpaceCut();
            string sValue = parMessage.StringSpaceCut();

            ushort queryId = 0;

            if (!Util.StringHelper.StringHexToUInt16(sQueryId, ref queryId))
            {
                return;
            }

            if (_actualItem == null)
            {
                return;
            }

            if (_actualItem.QueryId != queryId)
            {
                return;
            }

            {
                if (parMessage != null)
                {
                    switch (parMessage.Command)
                    {
                        case ConFunctionQResult:
                            {
                                ulong result = 0;
                                // The value is hex, so "1F" gives 31. It is formatted with the
                                // property's own masks. A value that does not parse is reported as
                                // a failure with error code 1.
                                if (Util.StringHelper.StringHexToUInt64(sValue, ref result))
                                {
                                    double value = _actualItem.Property.FormatToDouble(result);
                                    string sValue2 = _actualItem.Property.FormatToString(result, _actualItem.Property.Mask, _actualItem.Property.TMask, _actualItem.Property.LimitMask);

                                    if (_dlgDevicePropertyReceive != null)
                                        {
                                        _dlgDevicePropertyReceive.Invoke(System.DateTime.Now, _actualItem.Unit, _actualItem.Property, true, value, sValue2, 0, string.Empty);
                                    }
                                }
                                else
                                {
                                    {
                                        if (_dlgDevicePropertyReceive != null)
                                        {
                                            _dlgDevicePropertyReceive.Invoke(System.DateTime.Now, _actualItem.Unit, _actualItem.Property, false, 0.0, string.Empty, 1, "Wrong result answer");
                                        }
                                    }
                                }

                                _actualItem = null;
                                StartNextItem();
                            }
                            break;
                        case ConFunctionQBlocked:
                            {
                                // Only one resend is pending at a time, because a new qblocked
                                // replaces an earlier scheduled one.
                                if (repeatTimer != null)
                                {
                                    repeatTimer.Dispose();
                                    repeatTimer = null;
                                }
                                repeatTimer = new System.Threading.Timer(DlgRepeatTimer, null, 200, Timeout.Infinite);
                            }
                            break;
                        case ConFunctionQRunning:
                            break;
                        case ConFunctionQError:
                            {
                                ushort errorId = 0;
                                // The error id is hex text, and the delegate receives it both as a
                                // number and inside the message text.
                                Util.StringHelper.StringHexToUInt16(sValue, ref errorId);

                                {
                                    if (_dlgDevicePropertyReceive != null)
                                    {
                                        _dlgDevicePropertyReceive.Invoke(System.DateTime.Now, _actualItem.Unit, _actualItem.Property, false, 0.0, string.Empty, errorId, "Error Id: " + errorId.ToString());
                                    }
                                }


                                _actualItem = null;
                                StartNextItem();
                            }
                            break;
                    }
                }
            }
        }
        void DlgRepeatTimer(object state)
        {
            if (repeatTimer != null)
            {
                repeatTimer.Dispose();
                repeatTimer = null;
            }

            SendActualItemToDevice();
        }


        private const string ConFunctionQResult = "qresult";
        private const string ConFunctionQBlocked = "qblocked";
        private const string ConFunctionQRunning = "qrunning";
        private const string ConFunctionQError = "qerror";

    }

    /// <summary>
    /// Pairs a unit with the property to query. The helper assigns QueryId on each send.
    /// </summary>
    public class DevicePropertyQueryItem
    {
        private UnitItem _unitItem;
        public ControlDeviceData MasterControlDeviceData
        {
            get
            {
                if (_unitItem != null)
                {
                    return _unitItem.MasterControlDeviceData;
                }
                return null;
            }
        }

        public UnitItem Unit
        {
            get
            {
                return _unitItem;
            }
        }

        private DeviceProperty _deviceProperty;
        public DeviceProperty Property
        {
            get
            {
                return _deviceProperty;
            }
        }

        private ushort _queryId;
        public ushort QueryId
        {
            get
            {
                return _queryId;
            }
            set
            {
                _queryId = value;
            }
        }

        public DevicePropertyQueryItem(UnitItem parUnitItem, DeviceProperty parDviceProperty)
        {
            _unitItem = parUnitItem;
            _deviceProperty = parDviceProperty;
        }
    }

    /// <summary>
    /// Keeps the periodic queries. The one-second timer is created on the first add and keeps
    /// running even after the list becomes empty.
    /// </summary>
    public class DevicePropertyQueryManager
    {
        private ControlDeviceDataContainer _controlDeviceDataContainer;

        private System.Collections.Generic.List<DevicePropertyTimerItem> _list = new System.Collections.Generic.List<DevicePropertyTimerItem>();

        public DevicePropertyQueryManager(ControlDeviceDataContainer parControlDeviceDataContainer)
        {
            _controlDeviceDataContainer = parControlDeviceDataContainer;
        }

        /// <summary>
        /// Duplicates are not checked, so the same unit and property added twice are queried twice
        /// per interval. parInterval counts timer ticks, which are one second each.
        /// </summary>
        public void AddQueryDevicePropertyTimer(UnitItem parUnitItem, DeviceProperty parDviceProperty, int parInterval)
        {
            _list.Add(new DevicePropertyTimerItem(parUnitItem, parDviceProperty, parInterval));
            if (timer == null)
            {
                timer = new System.Threading.Timer(DlgTime, null, 1000, 1000);
            }
        }

        /// <summary>
        /// Removes only the first entry that matches the unit and property by reference, and
        /// reports whether one was found.
        /// </summary>
        public bool DeleteQueryDevicePropertyTimer(UnitItem parUnitItem, DeviceProperty parDviceProperty)
        {
            for (int i = 0; i < _list.Count; i++)
            {
                if (_list[i].Compare(parUnitItem, parDviceProperty))
                {
                    _list.RemoveAt(i);
                    return true;

                }
            }
            return false;
        }

        private System.Threading.Timer timer;

        /// <summary>
        /// Runs every second on a thread-pool thread. Each item's countdown advances once per tick,
        /// and due items are handed on.
        /// </summary>
        void DlgTime(object state)
        {
            for (int i = 0; i < _list.Count; i++)
            {
                DevicePropertyTimerItem itm = _list[i];
                if (itm.TmerAction())
                {
                    _controlDeviceDataContainer.TriggerQueryDeviceProperty(itm.QueryItem);
                }
            }
        }
    }

    public class DevicePropertyTimerItem
    {
        private DevicePropertyQueryItem _queryItem;

        public DevicePropertyQueryItem QueryItem
        {
            get
            {
                return _queryItem;
            }
        }

        private int _interval = -1;
        /// <summary>
        /// Ticks left until the next query. It starts at 1, so the first tick fires.
        /// </summary>
        private int _timer = -1;

        public DevicePropertyTimerItem(UnitItem parUnitItem, DeviceProperty parDviceProperty, int parInterval)
        {
            _queryItem = new DevicePropertyQueryItem(parUnitItem, parDviceProperty);
            _interval = parInterval;
            _timer = 1;
        }

        public bool Compare(UnitItem parUnitItem, DeviceProperty parDviceProperty)
        {
            if ((_queryItem.Unit == parUnitItem) && (_queryItem.Property == parDviceProperty))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Counts down, fires at zero, then reloads the interval. With interval 5 it fires on ticks
        /// 1, 6 and 11. An interval of 0 fires on every tick. A negative interval fires once and
        /// never again, because the countdown then stays below zero.
        /// </summary>
        public bool TmerAction()
        {
            if (_timer > 0)
            {
                _timer--;
            }

            if (_timer == 0)
            {
                _timer = _interval;
                return true;
            }

            return false;
        }
    }
}
