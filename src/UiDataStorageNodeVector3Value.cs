/*
 * Stores a Vector3 as a UI data storage node value.
 */
using UnityEngine;

namespace DallaVo.Ui
{
	public class UiDataStorageNodeVector3Value : UiDataStorageNodeValue<Vector3>
	{

	}
}
