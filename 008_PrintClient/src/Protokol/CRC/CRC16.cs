/*
 * Computes a 16-bit cyclic redundancy check using two 256-entry lookup tables: one gives the next
 * high byte of the running register and the other the next low byte. The byte[] overload is the
 * core loop. The Encoding overload encodes the string and delegates to it, and the String overload
 * repeats the same loop over characters. All three start the register at zero and pack high and
 * low into a signed Int16.
 */
using System;
using System.Text;

namespace PrintClient.Protokol.CRC
{
	/// <summary>
	/// Opis cyklicznego kodu nadmiarowego.
	/// </summary>
	internal class CRC16
	{
		/// <summary>
		/// The index is the current high byte XOR the input byte. The entry is XORed with the old
		/// low byte to give the new high byte. Both tables must keep 256 entries, since a byte
		/// index can reach 255.
		/// </summary>
		static byte[] crc16htab = { 0,16,32,48,64,80,96,112,129,145,161,177,193,209,225,241,18,2,50,34,82,66,114,98,147,131,179,
						163,211,195,243,227,36,52,4,20,100,116,68,84,165,181,133,149,229,245,197,213,54,38,22,6,118,102,86,70,
						183,167,151,135,247,231,215,199,72,88,104,120,8,24,40,56,201,217,233,249,137,153,169,185,90,74,
						122,106,26,10,58,42,219,203,251,235,155,139,187,171,108,124,76,92,44,60,12,28,237,253,205,221,
						173,189,141,157,126,110,94,78,62,46,30,14,255,239,223,207,191,175,159,143,145,129,177,161,209,193,
						241,225,16,0,48,32,80,64,112,96,131,147,163,179,195,211,227,243,2,18,34,50,66,82,98,114,181,165,
						149,133,245,229,213,197,52,36,20,4,116,100,84,68,167,183,135,151,231,247,199,215,38,54,6,22,102,
						118,70,86,217,201,249,233,153,137,185,169,88,72,120,104,24,8,56,40,203,219,235,251,139,155,171,187,
						74,90,106,122,10,26,42,58,253,237,221,205,189,173,157,141,124,108,92,76,60,44,28,12,239,255,207,
						223,175,191,143,159,110,126,78,94,46,62,14,30 };

		static byte[] crc16ltab = { 0,33,66,99,132,165,198,231,8,41,74,107,140,173,206,239,49,16,115,82,181,148,247,214,57,24,
						123,90,189,156,255,222,98,67,32,1,230,199,164,133,106,75,40,9,238,207,172,141,83,114,17,48,215,246,
						149,180,91,122,25,56,223,254,157,188,196,229,134,167,64,97,2,35,204,237,142,175,72,105,10,43,245,
						212,183,150,113,80,51,18,253,220,191,158,121,88,59,26,166,135,228,197,34,3,96,65,174,143,236,205,
						42,11,104,73,151,182,213,244,19,50,81,112,159,190,221,252,27,58,89,120,136,169,202,235,12,45,78,
						111,128,161,194,227,4,37,70,103,185,152,251,218,61,28,127,94,177,144,243,210,53,20,119,86,234,
						203,168,137,110,79,44,13,226,195,160,129,102,71,36,5,219,250,153,184,95,126,29,60,211,242,145,
						176,87,118,21,52,76,109,14,47,200,233,138,171,68,101,6,39,192,225,130,163,125,92,63,30,249,216,
						187,154,117,84,55,22,241,208,179,146,46,15,108,77,170,139,232,201,38,7,100,69,162,131,224,193,
						31,62,93,124,155,186,217,248,23,54,85,116,147,178,209,240 };
		/// <summary>
		/// Tworzenie cyklicznego kodu nadmiarowego.
		/// </summary>
		/// <param name="dane">Dane, których cykliczny kod nadmiarowy ma zostać utworzony.</param>
		public static Int16 Calculate(String dane)
		{
			byte h = 0;
			byte l = 0, ind;
			// Each char is cast to byte, so only its low 8 bits count. Characters above 255 act
			// like their truncated value, unlike in the Encoding overload.
			foreach (Char znak in dane.ToCharArray())
			{
				ind = (byte)(h ^ (byte)znak);
				// h must be taken from the old l before the next line overwrites l; swapping the
				// two lines changes every result after the first byte.
				h = (byte)(l ^ crc16htab[ind]);
				l = crc16ltab[ind];

			}
			// The int can reach 0xFFFF, and the cast wraps 0x8000 and up to negatives. For
			// example, h = 0x80 and l = 0x00 give 32768, returned as -32768. Empty input returns
			// 0.
			return (Int16)(((h << 8) | (l)));
		}

		/// <summary>
		/// Tworzenie cyklicznego kodu nadmiarowego.
		/// </summary>
		/// <param name="dane">Dane, których cykliczny kod nadmiarowy ma zostać utworzony.</param>
		/// <param name="encoder">Encoder</param>
		public static Int16 Calculate(String dane, Encoding encoder)
		{
			return Calculate(encoder.GetBytes(dane));
		}

		/// <summary>
		/// Tworzenie cyklicznego kodu nadmiarowego.
		/// </summary>
		/// <param name="dane">Dane, których cykliczny kod nadmiarowy ma zostać utworzony.</param>
		public static Int16 Calculate(byte[] dane)
		{
			byte h = 0;
			byte l = 0, ind;
			foreach (byte znak in dane)
			{
				ind = (byte)(h ^ znak);
				h = (byte)(l ^ crc16htab[ind]);
				l = crc16ltab[ind];
			}
			return (Int16)(((h << 8) | (l)));
		}
	}
}
