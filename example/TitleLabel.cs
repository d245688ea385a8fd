using DallaVo.Ui;
using UnityEngine;

namespace DallaVo.Example
{
    /// <summary>
    /// A label whose inspector field takes only text nodes.
    /// </summary>
    public class TitleLabel : MonoBehaviour
    {
        [UiDataStorageNodeFilter(typeof(UiDataStorageNodeStringValue), typeof(UiDataStorageNodeLocalisationValue))]
        public UiDataStorageNode text;
    }
}
