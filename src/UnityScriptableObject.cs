using UnityEngine;

namespace DallaVo.Ui
{
	/// <summary>
	/// Base of the project's data assets.
	/// </summary>
	public abstract class UnityScriptableObject : ScriptableObject
	{
	}
}
