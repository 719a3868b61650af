/*
 * Folds every byte into 0xFF by XOR; empty input yields 0xFF.
 */
namespace PrintClient.Protokol.CRC
{
	class XOR
	{
		public static byte Calculate(byte[] data)
		{
			byte result = 0xff;
			foreach (byte bajt in data)
			{
				result ^= bajt;
			}
			return result;
		}
	}
}
