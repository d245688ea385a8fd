/*
 * Stores a GameObject reference as a UI data storage node value.
 */
using UnityEngine;

namespace DallaVo.Ui
{
	public class UiDataStorageNodePrefabValue : UiDataStorageNodeValue<GameObject>
	{

	}
}
