/*
 * Plays wav alerts for buy and sell events from files found relative to the current working
 * directory, skipping silently when a file is missing and clearing ifFirstPlaySound once a sound
 * starts.
 */
using System.IO;
using System.Media;
using System.Windows.Forms;

namespace stockChartUser
{
	public partial class FormNew950212 : Form
	{
		/// <summary>
		/// Unlike playBuySound, this ignores comboBox1 and plays whenever bb.wav exists.
		/// </summary>
		private void playBuySound_100()
		{
			System.IO.FileInfo fileInfo = default(System.IO.FileInfo);
			fileInfo = new System.IO.FileInfo("bb.wav");
			if (fileInfo.Exists) {
				SoundPlayer _SoundPlayer = new SoundPlayer();
				_SoundPlayer.SoundLocation = "bb.wav";
				_SoundPlayer.Play();
				this.ifFirstPlaySound = false;
			}
		}


		private void playBuySound()
		{
			// Index 0 in comboBox1 mutes the alert, and ifFirstPlaySound is then left unchanged.
			if (this.comboBox1.SelectedIndex == 0) {
				return;
			}

			System.IO.FileInfo fileInfo = default(System.IO.FileInfo);
			fileInfo = new System.IO.FileInfo("bb.wav");
			if (fileInfo.Exists) {
				SoundPlayer _SoundPlayer = new SoundPlayer();
				_SoundPlayer.SoundLocation = "bb.wav";
				_SoundPlayer.Play();
				this.ifFirstPlaySound = false;
			}
		}

		private void playSellSound()
		{
			if (this.comboBox1.SelectedIndex == 0) {
				return;
			}

			System.IO.FileInfo fileInfo = default(System.IO.FileInfo);
			// Sell alerts use bb1.wav; Play returns at once without waiting for the sound to
			// finish.
			fileInfo = new System.IO.FileInfo("bb1.wav");
			if (fileInfo.Exists) {
				SoundPlayer _SoundPlayer = new SoundPlayer();
				_SoundPlayer.SoundLocation = "bb1.wav";
				_SoundPlayer.Play();
				this.ifFirstPlaySound = false;
			}
		}
	}
}
