/*
 * Stores a Sprite as a UI data storage node value.
 */
using UnityEngine;

namespace DallaVo.Ui
{
	public class UiDataStorageNodeSpriteValue : UiDataStorageNodeValue<Sprite>
	{

	}
}
