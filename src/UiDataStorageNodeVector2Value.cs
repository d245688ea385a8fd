/*
 * Stores a Vector2 as a UI data storage node value.
 */
using UnityEngine;

namespace DallaVo.Ui
{
	public class UiDataStorageNodeVector2Value : UiDataStorageNodeValue<Vector2>
	{

	}
}
