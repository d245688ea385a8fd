/*
 * Stores a Rect as a UI data storage node value.
 */
using UnityEngine;

namespace DallaVo.Ui
{
	public class UiDataStorageNodeRectangleValue : UiDataStorageNodeValue<Rect>
	{

	}
}
