// A plain stand-in for the advertisement library, an ad service that is not rebuilt here.
using Budge.Advertisements.Configurations;
using UnityEngine;

namespace Budge.Advertisements.Configurations
{
    public class AdvertisementAdConfig
    {
        public enum eWarningViewAction
        {
            Show,
        }
    }
}

namespace Budge.Advertisements.Views
{
    public abstract class AdvertisementWarningView : MonoBehaviour
    {
        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnViewOpened()
        {
            ShowAdvertisementMessageBox(AdvertisementAdConfig.eWarningViewAction.Show);
        }

        protected abstract void ShowAdvertisementMessageBox(AdvertisementAdConfig.eWarningViewAction viewAction);
    }
}
