/*
 * Feeds simulated DALI replies (Value, Timeout, Invalid) into the Common value holders and checks
 * the resulting validity state, value and error count, then extends this to replies recorded in a
 * device change log. The remaining tests cover further Common behaviour: a ValueRange fed with
 * several bytes, a settings file written by XmlFileSyrovioWrite and read back by
 * XmlFileSyrovioRead under a password, the BroadcastMessageCenter worker thread, a number editor
 * that scales text back to raw bytes, and the DALI dimming curve with its inverse. The broadcast
 * test touches static state in BroadcastMessageCenter, so it clears that state both before and
 * after it runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Common;
using Xunit;

namespace DaliProfessional.Tests
{
    /// <summary>
    /// The Common rules the program rests on: DALI replies into value holders and the device change log,
    /// the value range of a multi-selection, the encrypted settings file, worker threads and the
    /// DALI dimming curve. On the bus (and from the controller stand-in) a missing answer comes as
    /// Timeout and a collision as Invalid.
    /// </summary>
    public class CommonTests
    {
        /// <summary>
        /// A Value reply stores the byte and is Valid. Timeout and Invalid both count as faulty and
        /// add one error, but they leave different states: Timeout gives Clear, while Invalid gives
        /// Invalid.
        /// </summary>
        [Theory]
        [InlineData(TypeReply.Value, 0x7F, TypeValidState.Valid, false)]
        [InlineData(TypeReply.Timeout, 0, TypeValidState.Clear, true)]
        [InlineData(TypeReply.Invalid, 0, TypeValidState.Invalid, true)]
        public void ByteQueryReplySetsValueAndValidity(TypeReply reply, byte value, TypeValidState state, bool faulty)
        {
            ValidByte level = new ValidByte(new DataItemDiscriptor("level"), null);
            level.ValidWert = 0x55;
            ErrorContainer errors = new ErrorContainer();

            // A return value of true means the reply was faulty, which matches the single error
            // added to the container.
            Assert.Equal(faulty, level.ClearSetReplay(reply, value, errors));

            Assert.Equal(state, level.ValidState);
            Assert.Equal(faulty ? 0.0 : value, level.ToDouble());
            Assert.Equal(faulty ? 1 : 0, errors.Count);
        }

        /// <summary>
        /// Unlike the byte holder, a yes/no holder treats Timeout as a valid "no". Only Invalid is
        /// counted as a fault.
        /// </summary>
        [Theory]
        [InlineData(TypeReply.Value, TypeValidState.Valid, true, false)]
        [InlineData(TypeReply.Timeout, TypeValidState.Valid, false, false)]   // no answer to a yes/no query is "no"
        [InlineData(TypeReply.Invalid, TypeValidState.Invalid, false, true)]
        public void YesNoQueryReplySetsValueAndValidity(TypeReply reply, TypeValidState state, bool yes, bool faulty)
        {
            ValidBool missingShortAddress = new ValidBool(new DataItemDiscriptor("missingShortAddress"), null);
            // The holder starts at the opposite of the expected answer, so the Wert assertion
            // proves that the reply set the value.
            missingShortAddress.ValidWert = !yes;
            ErrorContainer errors = new ErrorContainer();

            // The reply value is 0xFF, and in the Value row Wert ends up true.
            Assert.Equal(faulty, missingShortAddress.ClearSetReplay(reply, 0xFF, errors));

            Assert.Equal(state, missingShortAddress.ValidState);
            Assert.Equal(yes, missingShortAddress.Wert);
            Assert.Equal(faulty ? 1 : 0, errors.Count);
        }

        [Fact]
        public void SpiedRepliesAreRecordedInTheDeviceChangeLog()
        {
            Element device = new Element();
            DataChangeLog log = new DataChangeLog();
            DataItemDiscriptor dtrItem = new DataItemDiscriptor("dtr");
            // Both holders share one device and one log, and every log entry carries that device
            // together with the holder's DataItemDiscriptor.
            ValidByte dtr = new ValidByte(dtrItem, device, log);
            ValidBool quiescent = new ValidBool(new DataItemDiscriptor("quiescentMode"), device, log);
            DateTime t = new DateTime(2024, 1, 1, 12, 0, 0);

            dtr.ClearSetReplayWithChangeLog(t, 0, null, TypeReply.Value, 9);     // recording is off
            Assert.Equal(0, log.Count);

            log.recordEnabled.ValidWert = true;
            // With recording on, the first 9 is logged as Unchange, because the holder kept the 9
            // from the unrecorded call. The following replies trace as 10 giving Change, 10 again
            // giving Unchange, and Invalid giving Invalid with value 0.
            dtr.ClearSetReplayWithChangeLog(t, 1, null, TypeReply.Value, 9);
            dtr.ClearSetReplayWithChangeLog(t, 2, null, TypeReply.Value, 10);
            dtr.ClearSetReplayWithChangeLog(t, 3, null, TypeReply.Value, 10);
            dtr.ClearSetReplayWithChangeLog(t, 4, null, TypeReply.Invalid, 0);
            // The yes/no holder's first reply is logged as Set with value 1. A Timeout then logs
            // Change to 0, since no answer means "no", and Invalid logs Invalid.
            quiescent.ClearSetReplayWithChangeLog(t, 5, null, TypeReply.Value, 0xFF);
            quiescent.ClearSetReplayWithChangeLog(t, 6, null, TypeReply.Timeout, 0);
            quiescent.ClearSetReplayWithChangeLog(t, 7, null, TypeReply.Invalid, 0);

            DataChangeItem[] items = Enumerable.Range(0, log.Count).Select(i => (DataChangeItem)log.GetElement(i)).ToArray();
            Assert.Equal(new[] { TypeDataChange.Unchange, TypeDataChange.Change, TypeDataChange.Unchange, TypeDataChange.Invalid,
                                 TypeDataChange.Set, TypeDataChange.Change, TypeDataChange.Invalid },
                         items.Select(i => i.change).ToArray());
            Assert.Equal(new[] { 9.0, 10, 10, 0, 1, 0, 0 }, items.Select(i => i.wert).ToArray());
            // The second argument of each call becomes the entry's time, so the unrecorded call 0
            // leaves no entry and the log holds times 1 to 7.
            Assert.Equal(new uint[] { 1, 2, 3, 4, 5, 6, 7 }, items.Select(i => i.time).ToArray());
            Assert.All(items, i => Assert.Same(device, i.element));
            Assert.Same(dtrItem, items[0].dataItemDiscriptor);
            Assert.Equal(TypeValidState.Invalid, quiescent.ValidState);
        }

        [Fact]
        public void DateTimeReplyReportsItsChangeKind()
        {
            ValidDateTime clock = new ValidDateTime();
            DateTime t = new DateTime(2024, 1, 1, 12, 0, 0);

            // The first reply is Set, the same time again is Unchange, one minute later is Change,
            // and an Invalid reply is Invalid.
            Assert.Equal(TypeDataChange.Set, clock.ClearSetReplayWithChangeLog(0, TypeReply.Value, t));
            Assert.Equal(TypeDataChange.Unchange, clock.ClearSetReplayWithChangeLog(1, TypeReply.Value, t));
            Assert.Equal(TypeDataChange.Change, clock.ClearSetReplayWithChangeLog(2, TypeReply.Value, t.AddMinutes(1)));
            Assert.Equal(TypeDataChange.Invalid, clock.ClearSetReplayWithChangeLog(3, TypeReply.Invalid, t));
        }

        /// <summary>
        /// Equal values give Value. Differing values give Range with min and max, for example
        /// 10...200 from 200, 10 and 50. One invalid value among valid ones gives Unknown but keeps
        /// the valid min and max. All invalid values give Invalid with 0 and 0.
        /// </summary>
        [Theory]
        [InlineData(new[] { 10, 10 }, ValueRange.TypeValueRangeState.Value, 10u, 10u, "10")]
        [InlineData(new[] { 200, 10, 50 }, ValueRange.TypeValueRangeState.Range, 10u, 200u, "10...200")]
        [InlineData(new[] { 10, -1 }, ValueRange.TypeValueRangeState.Unknown, 10u, 10u, "??")]
        [InlineData(new[] { -1, -1 }, ValueRange.TypeValueRangeState.Invalid, 0u, 0u, "??")]
        public void ValueRangeOverSelectedDevices(int[] levels, ValueRange.TypeValueRangeState state, uint min, uint max, string text)
        {
            ValueRange range = new ValueRange();
            foreach (int level in levels)
            {
                // ValidByte(false, 0) builds a holder with no valid value.
                range.CaptureValidByte(level < 0 ? new ValidByte(false, 0) : new ValidByte((byte)level));   // -1: the device gave no valid value
            }

            Assert.Equal(state, range.State);
            Assert.Equal(min, range.wertMin);
            Assert.Equal(max, range.wertMax);
            Assert.Equal(text, range.ToStringObject(null).text);
        }

        [Theory]
        [InlineData(XmlMode.Crypt)]                       // the settings file
        [InlineData(XmlMode.Crypt | XmlMode.Compress)]
        public void SettingsFileReadsBackOnlyWithItsPassword(XmlMode mode)
        {
            // A fresh GUID in the name keeps each run on its own temporary file.
            string file = Path.Combine(Path.GetTempPath(), "commontests-" + Guid.NewGuid().ToString("N") + ".osrxml");
            try
            {
                XmlFileSyrovioWrite writer = new XmlFileSyrovioWrite(file, mode, DaliProfessional_v3.MainForm.T_KeyDemoData_Settings);
                writer.AddItem(new XmlFileItemWrite((w, i) => { w.Xml.WriteAttributeString("Size", "1"); w.Xml.WriteElementString("Pane", "x"); }, null, "DockPanel", 1));
                writer.AddItem(new XmlFileItemWrite((w, i) => w.Xml.WriteAttributeString("Language", "de-DE"), null, "Settings", 1));
                writer.Write();

                byte[] onDisk = File.ReadAllBytes(file);
                // The plain text "XmlFileSyrovio" must not appear in the written bytes, so the
                // file content is not stored readable.
                Assert.DoesNotContain("XmlFileSyrovio", System.Text.Encoding.UTF8.GetString(onDisk));

                Assert.Equal("de-DE", ReadLanguage(file, mode, DaliProfessional_v3.MainForm.T_KeyDemoData_Settings, out bool found));
                Assert.True(found);

                // Only the first character differs, so reading with this password returns a null
                // language and found false.
                string wrong = "X" + DaliProfessional_v3.MainForm.T_KeyDemoData_Settings.Substring(1);   // same length: the salt is the length
                Assert.Null(ReadLanguage(file, mode, wrong, out found));
                Assert.False(found);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>Reads the Settings section as MainForm.LoadSettings does; the DockPanel section is registered but left unread.</summary>
        private static string ReadLanguage(string file, XmlMode mode, string password, out bool found)
        {
            string language = null;
            XmlFileSyrovioRead reader = new XmlFileSyrovioRead();
            // The reader registers the same two sections as the writer; the DockPanel handler does
            // nothing.
            reader.AddItem(new XmlFileItemRead((r, i) => { }, null, "DockPanel", 1));
            reader.AddItem(new XmlFileItemRead((r, i) => language = r.Xml.GetAttribute("Language"), null, "Settings", 1));
            reader.Mode = mode;
            reader.Password = password;
            found = false;
            // Swallowing the exception leaves found false and language null when the password is
            // wrong.
            try
            {
                found = reader.ReadFile(file);
            }
            catch (Exception)
            {
                // LoadSettings catches what a wrong key throws
            }
            return language;
        }

        [Fact]
        public void StopThreadEndsTheWaitingBroadcastWorker()
        {
            Thread worker = null;
            int received = 0;
            ManualResetEvent fired = new ManualResetEvent(false);
            EventHandler handler = (s, e) => { worker = Thread.CurrentThread; Interlocked.Increment(ref received); fired.Set(); };
            // receivers other tests' windows left behind would stop the delivery at their first exception
            typeof(BroadcastMessageCenter).GetField("ReceiveEventHandler", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
            lock (BroadcastMessageCenter.eventMsgQueueLocker)
            {
                // This clears the queue under its locker, so no message queued earlier reaches the
                // new handler.
                BroadcastMessageCenter.eventMsgQueue.Clear();   // and the messages they left queued
            }
            BroadcastMessageCenter.ReceiveEventHandler += handler;
            try
            {
                // Init starts the worker, and Send queues one message. The handler must run on a
                // thread other than the test's own within 2 seconds.
                BroadcastMessageCenter.Init();
                BroadcastMessageCenter.Send(this, "test");
                Assert.True(fired.WaitOne(2000));
                Assert.NotSame(Thread.CurrentThread, worker);
                Thread.Sleep(200);                      // the worker is back waiting on the queue's locker

                // Terminate must null thread_SndEventMsg and end the worker. A Send after that is
                // no longer delivered, so received stays 1.
                BroadcastMessageCenter.Terminate();

                Assert.Null(BroadcastMessageCenter.thread_SndEventMsg);
                Assert.False(worker.IsAlive);
                BroadcastMessageCenter.Send(this, "test");
                Thread.Sleep(50);
                Assert.Equal(1, received);
            }
            finally
            {
                // Removing the handler, terminating again and emptying the queue leaves the static
                // state empty for later tests.
                BroadcastMessageCenter.ReceiveEventHandler -= handler;
                BroadcastMessageCenter.Terminate();
                lock (BroadcastMessageCenter.eventMsgQueueLocker)
                {
                    BroadcastMessageCenter.eventMsgQueue.Clear();
                }
            }
        }

        // A memory field shown as A + raw * B: the written raw value is the shown value scaled back, rounded to a whole number.
        [Theory]
        [InlineData(0.1, "2.5", new byte[] { 25 })]
        [InlineData(1.0, "300", new byte[] { 0x2C, 0x01 })]
        public void NumberFieldWritesTheShownValueScaledBack(double b, string text, byte[] raw)
        {
            // The Decimals_1 editor is created with range 0 to 1000 and b as the scale factor. For
            // example, "2.5" with b 0.1 gives 2.5 / 0.1 = 25, written as one byte. "300" with b
            // 1.0 gives 300 = 0x012C, written as two bytes with the low byte first.
            DataItemEditor_Number editor = new DataItemEditor_Number(0, 1000, 0, b, DataItemEditor_Number.TypeResolution.Decimals_1, null);
            string error = null;
            byte[] written = null;

            Assert.True(editor.SetDataItem(ref text, ref error, ref written));
            Assert.Equal(raw, written);
        }

        [Fact]
        public void DimmingCurvePointsAndInverse()
        {
            // The DALI logarithmic curve maps level n (1 to 254) to 10^((n - 1) * 3 / 253 - 1)
            // percent. Level 1 gives 0.1, level 254 gives 100, and level 128 gives 10^0.50593,
            // which is about 3.2057. Level 0 is off and gives 0.
            Assert.Equal(100.0, DaliUtil.DimmkurveDaliToPercent(254), 6);
            Assert.Equal(0.1, DaliUtil.DimmkurveDaliToPercent(1), 6);
            Assert.Equal(3.2057, DaliUtil.DimmkurveDaliToPercent(128), 4);
            Assert.Equal(0.0, DaliUtil.DimmkurveDaliToPercent(0));
            // Every level from 0 to 254 must come back unchanged through the inverse, so the
            // rounding in InverseDimmkurvePercentToDali never lands on a neighbouring level.
            for (int level = 0; level <= 254; level++)
            {
                Assert.Equal(level, DaliUtil.InverseDimmkurvePercentToDali(DaliUtil.DimmkurveDaliToPercent(level)));
            }
        }
    }
}
