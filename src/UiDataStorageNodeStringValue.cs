/*
 * Stores a plain string used as substitution text, keyed by the node's identifier.
 */
using DallaVo.Localisation;

namespace DallaVo.Ui
{
	public class UiDataStorageNodeStringValue : UiDataStorageNodeValue<string>, IUiDataStorageTextSubstitution
	{
		/// <summary>
		/// A plain string needs no converter, so the assigned text is used as is.
		/// </summary>
		public void Initialise(ILocalisationConverter localisationConverter)
		{

		}

		public string AssignedText { get { return AssignedValue; } }

		public string SubstitutionIdentifier { get { return identifier; } }

		public string Format(string originalText)
		{
			return originalText;
		}
	}
}
