/*
 * Tag of an Elavon frame. TagID exposes the base int ID as EFTTagID, casting through uint so IDs
 * above int.MaxValue round-trip. ToString prints the value bytes in decimal.
 */
using System;
using POS.BaseClasses;

namespace POS.Elavon.EFT
{
    public class EFTTag : TLVTag
    {
		public new EFTTagID TagID
		{
			get { return (EFTTagID)(uint)base.TagID; }
			private set { base.TagID = (int)(uint)value; }
		}

		public EFTTag()
		{ }

        public EFTTag(EFTTagID id, int lenght, byte[] value)
        {
            this.TagID = id;
            this.Length = lenght;
            this.Value = value;
        }

        public override string ToString()
        {
            return TagID.ToString() + " -> [ " + String.Join(", ", Array.ConvertAll<byte, string>(Value, p => p.ToString())) + " ]";
        }
        

    }
}
