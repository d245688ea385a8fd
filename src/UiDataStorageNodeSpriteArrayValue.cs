/*
 * Stores a Sprite array as a UI data storage node value.
 */
using UnityEngine;

namespace DallaVo.Ui
{
	public class UiDataStorageNodeSpriteArrayValue : UiDataStorageNodeValue<Sprite[]>
	{

	}
}
