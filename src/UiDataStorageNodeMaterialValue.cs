using UnityEngine;

namespace DallaVo.Ui
{
	/// <summary>
	/// Stores a material with override support.
	/// </summary>
	public class UiDataStorageNodeMaterialValue : UiDataStorageNodeValue<Material>
	{

	}
}
