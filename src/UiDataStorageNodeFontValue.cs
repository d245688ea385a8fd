/*
 * Stores a Unity Font reference as a UI data storage node value.
 */
using UnityEngine;

namespace DallaVo.Ui
{
	public class UiDataStorageNodeFontValue : UiDataStorageNodeValue<Font>
	{

	}
}
