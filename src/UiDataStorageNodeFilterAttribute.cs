/*
 * Property attribute that carries the list of types passed to its constructor, for filtering
 * storage nodes.
 */
using System;
using UnityEngine;

namespace DallaVo.Ui
{
	public class UiDataStorageNodeFilterAttribute : PropertyAttribute
	{
		public readonly Type[] TypeList;

		public UiDataStorageNodeFilterAttribute(params Type[] filterTypeList)
		{
			TypeList = filterTypeList;
		}
	}
}
