using DallaVo.Localisation;

namespace DallaVo.Ui
{
	/// <summary>
	/// A node whose text replaces its identifier in UI text.
	/// </summary>
	public interface IUiDataStorageTextSubstitution
	{
		/// <summary>
		/// Prepares the text before it is read.
		/// </summary>
		void Initialise(ILocalisationConverter localisationConverter);

		/// <summary>
		/// The text that stands in for the identifier.
		/// </summary>
		string AssignedText { get; }

		/// <summary>
		/// The identifier that the text replaces.
		/// </summary>
		string SubstitutionIdentifier { get; }

		/// <summary>
		/// Gives the text to show for the given text.
		/// </summary>
		string Format(string originalText);
	}
}
