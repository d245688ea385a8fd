/*
 * Generic value node, adding no members, that enumeration-typed storage nodes extend.
 */
namespace DallaVo.Ui
{
	public class UiDataStorageNodeEnumerationValue<TEnumeration> : UiDataStorageNodeValue<TEnumeration>
	{

	}
}
