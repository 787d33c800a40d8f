// The sound player: keeps the volume and mute asked for each channel (0 BGM, 1 sound effects), what was last reflected, and what was played.
using System.Collections.Generic;

namespace snd {
	public class SoundPlayer {
		private static SoundPlayer instance_;

		public readonly int[] volume_ = new int[2];
		public readonly bool[] mute_ = new bool[2];
		public readonly int[] reflectedVolume_ = new int[2];
		public readonly bool[] reflectedMute_ = new bool[2];
		// every play asked for, in order; there is no audio device here (id -1 on channel 0 stops the music)
		public readonly List<(int channel, int id, int volume)> played_ = new List<(int channel, int id, int volume)>();

		public static SoundPlayer GetInstance() {
			if (instance_ == null) {
				instance_ = new SoundPlayer();
			}
			return instance_;
		}

		public void SetVolume(int channel, int volume) {
			volume_[channel] = volume;
		}

		public void SetMute(int channel, bool mute) {
			mute_[channel] = mute;
		}

		public void Play(int channel, int id, int volume) {
			played_.Add((channel, id, volume));
		}

		public void ReflectVolumeAndMute() {
			volume_.CopyTo(reflectedVolume_, 0);
			mute_.CopyTo(reflectedMute_, 0);
		}
	}
}
