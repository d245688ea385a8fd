/*
 * Stores an AspectRatioFitter aspect mode as a UI data storage node value.
 */
using UnityEngine.UI;

namespace DallaVo.Ui
{
	public class UiDataStorageNodeAspectModeValue : UiDataStorageNodeEnumerationValue<AspectRatioFitter.AspectMode>
	{

	}
}
