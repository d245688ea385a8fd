using UnityEngine;

namespace DallaVo.Utilities.Adverts
{
    /// <summary>
    /// Starts the advert platform with the app key set in the editor, and passes Unity's frames and
    /// pauses on to it.
    /// </summary>
    public class AdvertManager : MonoBehaviour
    {
        [SerializeField]
        private string appKey;

        private readonly IAdvertPlatform platform = new IronSourceAdvertPlatform();

        /// <summary>
        /// The platform that adverts are requested and shown through.
        /// </summary>
        public IAdvertPlatform Platform { get { return platform; } }

        private void Awake()
        {
            platform.Initialise(this, appKey);
        }

        private void Update()
        {
            platform.Update();
        }

        private void OnApplicationPause(bool paused)
        {
            platform.OnApplicationPause(paused);
        }
    }
}
