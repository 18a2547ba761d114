// Stand-in for the Unity engine's audio: a source plays clips in time with the frames and writes
// a line for each clip that it starts; no sound is made.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public int frequency;
		public int samples;

		public float length => (float) samples / frequency;

		/// <summary>Reads the rate and length from a RIFF WAVE file's fmt and data chunks.</summary>
		internal static AudioClip FromWav(string name, byte[] bytes)
		{
			AudioClip clip = new AudioClip { name = name };
			int blockAlign = 1;
			for (int at = 12; at + 8 <= bytes.Length; at += 8 + BitConverter.ToInt32(bytes, at + 4)) {
				string chunk = System.Text.Encoding.ASCII.GetString(bytes, at, 4);
				if (chunk == "fmt ") {
					clip.frequency = BitConverter.ToInt32(bytes, at + 12);
					blockAlign = BitConverter.ToInt16(bytes, at + 20);
				}
				else if (chunk == "data") {
					clip.samples = BitConverter.ToInt32(bytes, at + 4) / blockAlign;
				}
			}
			return clip;
		}
	}

	public class AudioSource : Behaviour
	{
		readonly List<double> shotsLeft = new List<double>();
		bool playing;
		double position;

		public AudioClip clip;
		public float volume = 1f;

		public bool isPlaying => playing || shotsLeft.Count > 0;

		/// <summary>The clip's position in samples; back to 0 when it stops.</summary>
		public int timeSamples => clip == null ? 0 : (int) (position * clip.frequency);

		public void Play()
		{
			if (clip == null) { return; }
			Console.WriteLine("[audio] " + name + " plays " + clip.name);
			playing = true;
			position = 0;
		}

		public void PlayOneShot(AudioClip shot, float volumeScale)
		{
			if (shot == null) { return; }
			Console.WriteLine("[audio] " + name + " plays " + shot.name);
			shotsLeft.Add(shot.length);
		}

		/// <summary>Stops the clip and the one-shots.</summary>
		public void Stop()
		{
			playing = false;
			position = 0;
			shotsLeft.Clear();
		}

		internal void Advance(float seconds)
		{
			for (int i = shotsLeft.Count - 1; i >= 0; i--) {
				shotsLeft[i] -= seconds;
				if (shotsLeft[i] <= 0) { shotsLeft.RemoveAt(i); }
			}
			if (!playing) { return; }
			position += seconds;
			if (position >= clip.length) {
				playing = false;
				position = 0;
			}
		}
	}
}
