/*
 * Holds back the base warning view's opening logic until the data server reports a client country
 * code or a ten-second timeout passes, and sends its message box request to the flow manager as an
 * action. Opening the view records a start time and starts a coroutine that polls once per frame,
 * and destroying the view stops that coroutine.
 */
using System.Collections;
using Budge.Advertisements.Configurations;
using Budge.Advertisements.Views;
using TelraTia.Extensions;
using UnityEngine;

namespace TelraTia.BBDrift.AppLauncher
{
    public class BBAdvertisementWarningView : AdvertisementWarningView
    {
        private const string NULL_COUNTRY_CODE = "XX";
        /// <summary>
        /// Seconds, compared against Time.time elapsed since the view opened.
        /// </summary>
        private const float LOAD_WAIT_TIME = 10;
        private WaitForEndOfFrame m_WaitObject = new WaitForEndOfFrame();
        private float m_LoadingStartTime;
        private StoppableCoroutine m_WaitingForDataCoroutine;

        protected override void OnDestroy()
        {
            base.OnDestroy();

            if(m_WaitingForDataCoroutine != null)
            {
                m_WaitingForDataCoroutine.Stop();
            }
        }

        protected override void OnViewOpened()
        {
            m_LoadingStartTime = Time.time;
            m_WaitingForDataCoroutine = new StoppableCoroutine(this, DelayLoading());
        }

        protected override void ShowAdvertisementMessageBox(AdvertisementAdConfig.eWarningViewAction viewAction)
        {
            FlowManager.Instance.TriggerAction("GO_TO_START_AD_LEGAL_MESSAGE");
        }
        
        private IEnumerator DelayLoading()
        {
            // While the code still equals the placeholder, wait a frame; opened at t=3, the loop
            // breaks at t=13.
            while(DataServerClient.Instance.ClientCountryCode.CompareTo(NULL_COUNTRY_CODE) == 0)
            {
                if(Time.time - m_LoadingStartTime < LOAD_WAIT_TIME)
                {
                    yield return m_WaitObject;
                }
                else
                {
                    break;
                }
            }

            // Reached either once the code changes or after the timeout, so the base logic runs
            // without a known country.
            base.OnViewOpened();
        }
    }
}
