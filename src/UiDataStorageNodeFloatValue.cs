/*
 * Stores a float as a UI data storage node value.
 */
namespace DallaVo.Ui
{
	public class UiDataStorageNodeFloatValue : UiDataStorageNodeValue<float>
	{

	}
}
