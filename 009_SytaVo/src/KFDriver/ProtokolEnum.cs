namespace KFDriver
{
	/// <summary>
	/// Protokół komunikacji z kasą fiskalną. Numery protokołów pochodzą z bazy danych
	/// (kf_protokol, lista protokołów w oknie parametrów kasy).
	/// </summary>
	public enum ProtokolEnum
	{
	}
}
