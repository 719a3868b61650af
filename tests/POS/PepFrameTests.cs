using System.Linq;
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
            // The check character is the XOR of every character after STX up to and including ETX.
            Assert.Equal("\u0002" + body + (char)body.Aggregate(0, (a, c) => a ^ c), frame);
            var parsed = RequestFrame.Parse(frame);
            Assert.Equal(TaskID.TrPayment, parsed.ID);
            Assert.Equal(OperationTypes.STARTAPP, parsed.operationType);
            Assert.Equal("DF01021234", parsed.Parametry[2]);
        }
    }
}
