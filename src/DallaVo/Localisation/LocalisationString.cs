using System;
using UnityEngine;

namespace DallaVo.Localisation
{
	/// <summary>
	/// A localisation key, and its text once initialised.
	/// </summary>
	[Serializable]
	public class LocalisationString
	{
		[SerializeField]
		private string key;

		public LocalisationString(string key)
		{
			this.key = key;
		}

		/// <summary>
		/// The localised text; null until Initialise.
		/// </summary>
		public string Value { get; private set; }

		public void Initialise(ILocalisationConverter converter)
		{
			Value = converter.Convert(key);
		}
	}
}
