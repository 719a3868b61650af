// Stand-in for Asn1Builder of the Ralberia.Crypto.Asn1Parser library, which no package registry
// serves: a DER writer with the members that KSeFServiceClient calls to build a certificate
// signing request (PKCS#10).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Security.Cryptography;
using System.Text;

namespace Ralberia.Crypto.Asn1Parser
{
    public class Asn1Builder
    {
        private readonly List<byte> _content = new List<byte>();

        public static Asn1Builder Create()
        {
            return new Asn1Builder();
        }

        public Asn1Builder AddInteger(BigInteger value)
        {
            return Add(0x02, value.ToByteArray().Reverse().ToArray());
        }

        /// <summary>An INTEGER that is already DER-encoded (tag, length and value).</summary>
        public Asn1Builder AddInteger(byte[] encodedInteger)
        {
            if (encodedInteger.Length < 2 || encodedInteger[0] != 0x02) throw new ArgumentException("Not a DER INTEGER");
            return AddDerData(encodedInteger);
        }

        public Asn1Builder AddNull()
        {
            return Add(0x05, new byte[0]);
        }

        public Asn1Builder AddObjectIdentifier(Oid oid)
        {
            uint[] arcs = oid.Value.Split('.').Select(uint.Parse).ToArray();
            var value = new List<byte> { (byte)(arcs[0] * 40 + arcs[1]) };
            foreach (uint arc in arcs.Skip(2))
            {
                var base128 = new List<byte> { (byte)(arc & 0x7F) };
                for (uint rest = arc >> 7; rest > 0; rest >>= 7) base128.Insert(0, (byte)(0x80 | (rest & 0x7F)));
                value.AddRange(base128);
            }
            return Add(0x06, value.ToArray());
        }

        public Asn1Builder AddUTF8String(string value)
        {
            return Add(0x0C, Encoding.UTF8.GetBytes(value));
        }

        public Asn1Builder AddPrintableString(string value)
        {
            return Add(0x13, Encoding.ASCII.GetBytes(value));
        }

        /// <summary>A BIT STRING holding the given bytes (no unused bits).</summary>
        public Asn1Builder AddBitString(byte[] value, bool calculateUnusedBits)
        {
            return Add(0x03, new byte[] { 0 }.Concat(value).ToArray());
        }

        /// <summary>A BIT STRING holding what the nested builder writes.</summary>
        public Asn1Builder AddBitString(Func<Asn1Builder, Asn1Builder> content)
        {
            return AddBitString(content(new Asn1Builder())._content.ToArray(), false);
        }

        public Asn1Builder AddSequence(Func<Asn1Builder, Asn1Builder> content)
        {
            return Add(0x30, content(new Asn1Builder())._content.ToArray());
        }

        public Asn1Builder AddSet(Func<Asn1Builder, Asn1Builder> content)
        {
            return Add(0x31, content(new Asn1Builder())._content.ToArray());
        }

        public Asn1Builder AddDerData(byte[] data)
        {
            _content.AddRange(data);
            return this;
        }

        /// <summary>Everything added so far, wrapped in one element with the given tag.</summary>
        public byte[] GetEncoded(byte outerTag = 0x30)
        {
            return Encode(outerTag, _content.ToArray());
        }

        private Asn1Builder Add(byte tag, byte[] value)
        {
            _content.AddRange(Encode(tag, value));
            return this;
        }

        private static byte[] Encode(byte tag, byte[] value)
        {
            var result = new List<byte> { tag };
            if (value.Length < 0x80)
                result.Add((byte)value.Length);
            else
            {
                byte[] length = BitConverter.GetBytes(value.Length).Reverse().SkipWhile(b => b == 0).ToArray();
                result.Add((byte)(0x80 | length.Length));
                result.AddRange(length);
            }
            result.AddRange(value);
            return result.ToArray();
        }
    }
}
