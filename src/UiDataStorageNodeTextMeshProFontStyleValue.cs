/*
 * Stores a TextMesh Pro FontStyles enumeration as a UI data storage node value.
 */
using TMPro;

namespace DallaVo.Ui
{
	public class UiDataStorageNodeTextMeshProFontStyleValue : UiDataStorageNodeEnumerationValue<FontStyles>
	{

	}
}
