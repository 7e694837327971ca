/*
 * Checks how CommunicationStabilityCount tallies sends and answers of a communication check. Each
 * Send opens a wait and the first Answer closes it. A Send made while still waiting counts the
 * earlier one as lost. ToString sums up the counts.
 */
using System;
using DaliApplication.Forms;
using Xunit;

namespace DaliProfessional.Tests
{
    /// <summary>The tally of the communication checks (CheckCommunicationStabilityForm and its kin).</summary>
    public class CommunicationStabilityCountTests
    {
        [Fact]
        public void CountsAnswersErrorsLostAndDelays()
        {
            CommunicationStabilityCount count = new CommunicationStabilityCount();
            // A fixed start time keeps every delay exact, so the expected minimum and maximum can
            // be written as numbers.
            DateTime t = new DateTime(2024, 1, 1, 12, 0, 0);

            count.Send(t);
            count.Answer(t.AddMilliseconds(40), true);
            count.Send(t.AddSeconds(1));
            count.Answer(t.AddSeconds(1).AddMilliseconds(90), true);
            count.Send(t.AddSeconds(2));
            // An error answer counts in Errors but not in Answered or the delay range: its 10 ms
            // would otherwise have become MinDelay.
            count.Answer(t.AddSeconds(2).AddMilliseconds(10), false);
            count.Send(t.AddSeconds(3));                // no answer ...
            count.Send(t.AddSeconds(4));                // ... so the one before is lost
            count.Answer(t.AddSeconds(4).AddMilliseconds(20), true);
            count.Answer(t.AddSeconds(4).AddMilliseconds(30), true);   // late repeat: ignored

            Assert.Equal(5, count.Sent);
            // Answered counts only the good answers at 40, 90 and 20 ms, so 3 of the 5 sends.
            Assert.Equal(3, count.Answered);
            Assert.Equal(1, count.Errors);
            Assert.Equal(1, count.Lost);
            // The delays are taken from the good answers only: min(40, 90, 20) = 20 and max = 90.
            Assert.Equal(20, count.MinDelay);
            Assert.Equal(90, count.MaxDelay);
            Assert.Equal("3/5  errors 1  lost 1  delay 20 .. 90 ms", count.ToString());
        }

        [Fact]
        public void NoAnswerYetShowsNoDelay()
        {
            CommunicationStabilityCount count = new CommunicationStabilityCount();
            count.Send(DateTime.Now);
            // After a Send with no answer the count stays waiting, and ToString leaves out the
            // error, lost and delay parts.
            Assert.True(count.Waiting);
            Assert.Equal("0/1", count.ToString());
        }
    }
}
