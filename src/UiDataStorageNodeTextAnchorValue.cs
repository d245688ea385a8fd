/*
 * Stores a Unity TextAnchor as an enumeration value node, adding nothing to its base class.
 */
using UnityEngine;

namespace DallaVo.Ui
{
    public class UiDataStorageNodeTextAnchorValue : UiDataStorageNodeEnumerationValue<TextAnchor>
    { }
}
