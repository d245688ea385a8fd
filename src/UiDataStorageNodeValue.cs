/*
 * Holds a serialized value that an override can replace at runtime until CancelOverride is called.
 */
using UnityEngine;

namespace DallaVo.Ui
{
	public abstract class UiDataStorageNodeValue<TValue> : UiDataStorageNode
	{
		[SerializeField]
		private bool used = true;

		[SerializeField]
		protected TValue value;

		private TValue overrideValue;
		private bool overridden;

		/// <summary>
		/// True if the node is marked used or is currently overridden.
		/// </summary>
		public bool Assigned { get { return used || overridden; } }
		public TValue AssignedValue { get { return overridden == false ? value : overrideValue; } }

		public void Override(TValue value)
		{
			overrideValue = value;
			overridden = true;
		}

		public void CancelOverride()
		{
			// The stored override is kept, but the serialized value applies again.
			overridden = false;
		}
	}
}
