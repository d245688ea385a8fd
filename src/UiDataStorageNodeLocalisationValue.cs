/*
 * Stores a LocalisationString that supplies substitution text under the node's identifier; Format
 * returns the text unchanged.
 */
using DallaVo.Localisation;

namespace DallaVo.Ui
{
	public class UiDataStorageNodeLocalisationValue : UiDataStorageNodeValue<LocalisationString>, IUiDataStorageTextSubstitution
	{
		/// <summary>
		/// Initialises only the serialized value; a value set through Override is not initialised
		/// here.
		/// </summary>
		public void Initialise(ILocalisationConverter converter)
		{
			value.Initialise(converter);
		}

		public string AssignedText { get { return AssignedValue.Value; } }
		public string SubstitutionIdentifier { get { return identifier; } }

		public string Format(string originalText)
		{
			return originalText;
		}
	}
}
