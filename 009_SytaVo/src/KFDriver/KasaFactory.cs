namespace KFDriver
{
	public static class KasaFactory
	{
		/// <summary>
		/// Zwraca sterownik kasy o podanym protokole na porcie port (np. "COM3").
		/// </summary>
		public static IKasaFiskalna Create(ProtokolEnum protokol, string port)
		{
			return new KasaStandIn(protokol, port);
		}
	}
}
