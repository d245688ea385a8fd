/*
 * Stores a boolean as a UI data storage node value.
 */
namespace DallaVo.Ui
{
	public class UiDataStorageNodeBooleanValue : UiDataStorageNodeValue<bool>
	{

	}
}
