/*
 * Stores a Unity colour as a UI data storage node value.
 */
using UnityEngine;

namespace DallaVo.Ui
{
	public class UiDataStorageNodeColourValue : UiDataStorageNodeValue<Color>
	{

	}
}
