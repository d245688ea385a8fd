/*
 * Stores a TextMesh Pro font asset as a UI data storage node value.
 */
using TMPro;

namespace DallaVo.Ui
{
	public class UiDataStorageNodeTextMeshProFontValue : UiDataStorageNodeValue<TMP_FontAsset>
	{

	}
}
