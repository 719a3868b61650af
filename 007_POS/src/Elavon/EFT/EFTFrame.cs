/*
 * Builds and reads the binary frames of the Elavon link: an 8-byte header, then tags. Write puts a
 * 4-byte total of tag sizes, the bytes 0x00 and 0x02, and the 2-byte message ID, then lets each
 * tag write itself. Parse reads that same layout back. BitConverter is used in both directions, so
 * multi-byte fields follow the machine's byte order.
 */
using System;
using System.Collections.Generic;
using POS.BaseClasses;

namespace POS.Elavon.EFT
{
    public class EFTFrame
    {
        private EFTMessageID _iD;

        public EFTMessageID ID { get { return _iD; } }

        private EFTTag[] _parametry;

		public EFTTag[] Parametry { get { return _parametry; } }

        private EFTFrame()
        {
            _iD = default(EFTMessageID);
            _parametry = new EFTTag[] { };
        }

        public EFTFrame(EFTMessageID id, params EFTTag[] parametry)
        {
			_iD = id;
            _parametry = parametry;
        }

        /// <summary>
        /// Returns the position just past the frame, not its size; the two are equal only when
        /// start_index is 0. The first field counts 8 header bytes per tag plus its value, so two
        /// tags of 2 and 12 bytes give 30.
        /// </summary>
        public int Write(byte[] bufer, int start_index)
        {
            int index = start_index;
			int length = 0;
			foreach(EFTTag tag in _parametry)
				length += (8 + tag.Length);
			
            byte[] data = BitConverter.GetBytes(length);
            for (int i = 0; i < data.Length; i++)
                bufer[index++] = data[i];
            bufer[index++] = 0x00;
            bufer[index++] = 0x02; // frame ID
            data = BitConverter.GetBytes((UInt16)_iD);
            for (int i = 0; i < data.Length; i++)
                bufer[index++] = data[i];
            
            foreach (EFTTag tag in _parametry)
                index += tag.Write(bufer, index);

            
            return index;

        }

        public override string ToString()
        {
            return Enum.Format(typeof(EFTMessageID), _iD, "D") + _parametry.Length;
        }

		public static EFTFrame Parse(byte[] bufer, int start_index, int lenght)
		{
			EFTFrame ramka = new EFTFrame();
			if (lenght >= 8)
			{
				int length = BitConverter.ToInt32(bufer, start_index);
				// The ID is read at offset 6, where Write places it, and tags start
				// at offset 8. Parse and Write mirror each other.
				ramka._iD = (EFTMessageID)BitConverter.ToUInt16(bufer, start_index + 6);
				// A zero length field, or a frame of exactly 8 bytes, leaves Parametry as the
				// empty array set by the private constructor.
				if(length > 0 && lenght > 8)
				{
					List<EFTTag> lsttag = new List<EFTTag>();
					int indeks = start_index +8;
					int koniec = start_index + lenght;
					while(indeks < koniec)
					{
						if (koniec - indeks < 8)
							throw new Exception("Ramka za krótka");
						EFTTagID id = (EFTTagID)(uint)BitConverter.ToInt32(bufer, indeks);
						int lngth = BitConverter.ToInt32(bufer, indeks+4);
						indeks += 8;
						// Negative lengths and values running past the frame end are rejected. For
						// example, a 6-byte value with only 4 bytes left throws instead of being
						// read.
						if (lngth < 0 || lngth > koniec - indeks)
							throw new Exception("Ramka za krótka");
						byte[] Value = new byte[lngth];
						if(lngth > 0)
						{
							for (int i = 0; i < lngth; i++)
								Value[i] = bufer[indeks++];
						}
						lsttag.Add(new EFTTag(id, lngth, Value));
					}
					ramka._parametry = lsttag.ToArray();
				}
			}
			else
				throw new Exception("Ramka za krótka");
        	return ramka;
		}
    }
}
