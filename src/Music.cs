using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Music : MonoBehaviour {
    public static int soundIx;
    public static Toggle myToggle;

    public virtual void Start()
    {
        myToggle = (Toggle)gameObject.GetComponent("Toggle");
        // OnValueChanged or onValueChanged, depending on Unity version
		myToggle.onValueChanged.AddListener(valueChanged);
    }

    public virtual void Update()
    {
    }

    public static void restart()
    {
        // Setting isOn fires the listener only when the value changes, so valueChanged is also
        // called directly to start music in every case.
        myToggle.isOn = true; // toggle may not be on
        valueChanged(false);
    }

    // Boolean is optional, since there is no parameter
    public static void valueChanged(bool myBool = false)
    {
        if (myToggle.isOn)
        {
            audioSourceMusic.musicOn = true;
            audioSourceMusic.startMusic();
        }
        else
        {
            audioSourceMusic.musicOn = false;
            audioSourceMusic.myAudioSource.Stop();
        }
    }

}
