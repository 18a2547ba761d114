/*
 * Pauses game time while the app has lost input focus, by setting Time.timeScale to 0 when focus
 * is lost and back to 1 when it returns.
 */
using UnityEngine;



namespace OculusSampleFramework
{

    public class PauseOnInputLoss : MonoBehaviour
    {

        void Start()
        {
            OVRManager.InputFocusAcquired += OnInputFocusAcquired;
            OVRManager.InputFocusLost += OnInputFocusLost;
        }

        void OnDestroy()
        {
            // Unhook from the static events so they stop calling into a destroyed object.
            OVRManager.InputFocusAcquired -= OnInputFocusAcquired;
            OVRManager.InputFocusLost -= OnInputFocusLost;
        }

        void OnInputFocusLost()
        {
            Time.timeScale = 0.0f;
        }

        void OnInputFocusAcquired()
        {
            Time.timeScale = 1.0f;
        }
    }
}
