/*
 * Checks the byte layout TLVTag writes and how DoPaymentResult treats a date tag that has no
 * value.
 */
using System;
using System.Linq;
using POS.BaseClasses;
using Xunit;

namespace Tests.POS
{
    public class TLVTagTests
    {
        [Fact]
        public void Write_PutsIdLengthThenValue()
        {
            var tag = new TLVTag(0x1F, 2, new byte[] { 0xAB, 0xCD });
            var buf = new byte[10];

            int n = tag.Write(buf, 0);

            // Four bytes of id, four of length and two of value make 10, and BitConverter reads
            // them back in the machine's byte order.
            Assert.Equal(10, n);
            Assert.Equal(0x1F, BitConverter.ToInt32(buf, 0));
            Assert.Equal(2, BitConverter.ToInt32(buf, 4));
            Assert.Equal(new byte[] { 0xAB, 0xCD }, new[] { buf[8], buf[9] });
        }

        [Fact]
        public void Parse_ZeroLengthDateTagLeavesTodayInPaymentResult()
        {
            var result = new DoPaymentResult(0, 0, TLVTag.Parse("9A00").ToArray());

            Assert.Equal(DateTime.Today, result.TransactionDate);
        }
    }
}
