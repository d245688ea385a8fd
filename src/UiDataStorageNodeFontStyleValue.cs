/*
 * Stores a Unity FontStyle enumeration as a UI data storage node value.
 */
using UnityEngine;

namespace DallaVo.Ui
{
	public class UiDataStorageNodeFontStyleValue : UiDataStorageNodeEnumerationValue<FontStyle>
	{

	}
}
