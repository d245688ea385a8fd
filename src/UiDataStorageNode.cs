using UnityEngine;

namespace DallaVo.Ui
{
	/// <summary>
	/// A UI data component, found by the identifier set on it in the editor.
	/// </summary>
	public abstract class UiDataStorageNode : MonoBehaviour
	{
		[SerializeField]
		protected string identifier;
	}
}
