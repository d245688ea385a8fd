/*
 * Stores a Texture as a UI data storage node value.
 */
using UnityEngine;

namespace DallaVo.Ui
{
	public class UiDataStorageNodeTextureValue : UiDataStorageNodeValue<Texture>
	{

	}
}
