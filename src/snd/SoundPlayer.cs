// The sound player: there is no audio device here, so the volume, mute and plays asked for each channel (0 BGM, 1 sound effects) change nothing.
namespace snd {
	public class SoundPlayer {
		private static SoundPlayer instance_;

		public static SoundPlayer GetInstance() {
			if (instance_ == null) {
				instance_ = new SoundPlayer();
			}
			return instance_;
		}

		public void SetVolume(int channel, int volume) {
		}

		public void SetMute(int channel, bool mute) {
		}

		// id -1 on channel 0 stops the music.
		public void Play(int channel, int id, int volume) {
		}

		public void ReflectVolumeAndMute() {
		}
	}
}
