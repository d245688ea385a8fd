namespace DallaVo.Localisation
{
	/// <summary>
	/// Turns a localisation key into the text of the current language.
	/// </summary>
	public interface ILocalisationConverter
	{
		string Convert(string key);
	}
}
