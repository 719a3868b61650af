/*
 * Checks that PEP request frames carry an XOR checksum and parse back to the same fields, and that
 * CancelTransaction sends a break without consuming replies already waiting on the link. The
 * cancel test puts an in-memory Link in place of the terminal's private stream, so written bytes
 * can be inspected and incoming bytes are scripted.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using POS.BaseClasses;
using POS.PEP;
using Xunit;

namespace Tests.POS
{
    public class PepFrameTests
    {
        [Fact]
        public void RequestFrame_EndsWithXorOfAllButStxAndParsesBack()
        {
            string frame = new RequestFrame(TaskID.TrPayment, OperationTypes.STARTAPP, MessageType.UP0, "", "DF01021234").ToString();

            string body = "UP00101\u001C\u001CDF01021234\u0003";
            // The checksum character is the XOR of every body character from the message type
            // through ETX, with STX left out.
            Assert.Equal("\u0002" + body + (char)body.Aggregate(0, (a, c) => a ^ c), frame);
            var parsed = RequestFrame.Parse(frame);
            Assert.Equal(TaskID.TrPayment, parsed.ID);
            Assert.Equal(OperationTypes.STARTAPP, parsed.operationType);
            // The parameter comes back unchanged at index 2 of Parametry.
            Assert.Equal("DF01021234", parsed.Parametry[2]);
        }

        /// <summary>
        /// Link stand-in: bytes the terminal has sent wait in a queue, as on a serial line, and
        /// Flush drops them as the serial stream does.
        /// </summary>
        class Link : ComunicationStream
        {
            /// <summary>
            /// Bytes queued here are handed out one at a time by ReadByte, oldest first.
            /// </summary>
            public readonly Queue<byte> Incoming = new Queue<byte>();
            /// <summary>
            /// Collects every byte the terminal writes, so the request it sent can be parsed
            /// afterwards.
            /// </summary>
            public readonly List<byte> Written = new List<byte>();
            public override bool IsOpen { get { return true; } }
            public override void Write(byte[] buffer, int offset, int count) { Written.AddRange(buffer.Skip(offset).Take(count)); }
            /// <summary>
            /// Returns -1 once the queue is empty, the same end-of-data value a stream read gives.
            /// </summary>
            public override int ReadByte() { return Incoming.Count > 0 ? Incoming.Dequeue() : -1; }
            public override bool DataAvailable { get { return Incoming.Count > 0; } }
            public override void Flush() { Incoming.Clear(); }
        }

        [Fact]
        public void CancelTransaction_SendsTheBreakAndLeavesThePaymentsRepliesUnread()
        {
            var term = new global::POS.PEP.Terminal(IPAddress.Loopback, 5010);
            var link = new Link();
            // The private _baseStream field is found by name through reflection, so renaming that
            // field makes GetField return null and breaks this test.
            typeof(global::POS.PEP.Terminal).GetField("_baseStream", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(term, link);
            // A status reply the running payment has not read yet.
            string status = new RequestFrame(TaskID.TrPayment, OperationTypes.STATUS, MessageType.UP0, "", "DF01021234").ToString();
            // Queued before the cancel, so CancelTransaction finds data pending on the link.
            foreach (byte b in Encoding.ASCII.GetBytes(status)) link.Incoming.Enqueue(b);

            Assert.True(term.CancelTransaction());

            Assert.Equal(OperationTypes.BREAKTRANSACTION, RequestFrame.Parse(Encoding.ASCII.GetString(link.Written.ToArray())).operationType);
            // The status reply must still be there byte for byte, which shows CancelTransaction
            // neither read it nor flushed it.
            Assert.Equal(status, Encoding.ASCII.GetString(link.Incoming.ToArray()));
        }
    }
}
