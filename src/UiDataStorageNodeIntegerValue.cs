/*
 * Stores an integer as a UI data storage node value.
 */
namespace DallaVo.Ui
{
	public class UiDataStorageNodeIntegerValue : UiDataStorageNodeValue<int>
	{

	}
}
