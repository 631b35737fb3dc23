/*
 * Generates a mono 8-bit PCM WAV file holding a sine tone, and plays WAV files through the Win32
 * PlaySound call. Generate passes the instance's SampleRate and Amplitude, with the requested
 * frequency and duration, to _RiffFmtWave. _RiffFmtWave's constructor works out every header field
 * and all the samples, and Write then emits them in RIFF order. The Volume and SamplingRate
 * properties must therefore be set before Generate to take effect. The Play methods differ only in
 * the PlaySound flags they combine, and Stop ends playback.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace WavFileGen
{
	public class WavFileGen
	{
		/// <summary> 再生時のサンプリングレート </summary>
		private uint SampleRate;

		/// <summary> 再生時の振幅 </summary>
		private byte Amplitude;

		/// <summary>
		/// Win32APIサウンドメソッド再生用の列挙体
		/// </summary>
		enum _SoundFlags
		{
			/// <summary>
			/// Values are PlaySound flag bits, combined with bitwise OR and cast to int for the
			/// call.
			/// </summary>
			SND_SYNC = 0x0,
			SND_ASYNC = 0x0001,
			SND_NODEFAULT = 0x0002,
			SND_MEMORY = 0x0004,
			SND_LOOP = 0x0008,
			SND_NOSTOP = 0x0010,
			SND_PURGE = 0x0040,
			SND_NOWAIT = 0x00002000,
			SND_ALIAS = 0x00010000,
			SND_ALIAS_ID = 0x00110000,
			SND_FILENAME = 0x00020000,
			SND_RESOURCE = 0x00040004
		}
		/// <summary>
		/// CoreDll.dll is the Windows CE system library that exports PlaySound.
		/// </summary>
		[DllImport("CoreDll.dll")]
		private static extern int PlaySound(string lpszName, int module, int flags);

		#region 公開プロパティー
		private double version = 1.0;
		/// <summary>
		/// DLLのバージョンを取得する(読み取り専用)
		/// </summary>
		public double DllVersion
		{
			get { return version; }
		}
		/// <summary>
		/// 再生時のボリュームを設定する
		/// </summary>
		public int Volume
		{
			get { return this.Amplitude; }
			// Caps at 100, so at full volume samples swing 28..228.
			set { Amplitude = (byte)((value > 100) ? 100 : value); }
		}

		/// <summary>
		/// 再生時のサンプリングレートを設定する
		/// </summary>
		public int SamplingRate
		{
			get { return (int)this.SampleRate; }
			set { SampleRate = (uint)value; }
		}
		#endregion

		public WavFileGen()
		{
			SampleRate = 11025;
			// This default is above the 100 that the Volume setter allows.
			Amplitude = 127;
		}


		public void Generate(string TempFile, double frequency, int duration)
		{
			// FileMode.Create overwrites any existing file at the path.
			BinaryWriter bw = new BinaryWriter(File.Open(TempFile, FileMode.Create));

			try
			{
				_RiffFmtWave rf = new _RiffFmtWave(frequency, duration, SampleRate, Amplitude);
				rf.Write(bw);
			}
			finally
			{
				// Closes the file even when making or writing the wave throws, so the file is not
				// left locked.
				bw.Close();
			}
		}

		/// <summary>wav再生用プレイヤー</summary>
		/// <param name="filepath">再生対象のファイルのフルパス</param>
		/// <returns>結果</returns>
		public int PlayAsync(string filepath)
		{
			// SND_FILENAME makes PlaySound treat the string as a file path, and SND_ASYNC returns
			// at once while the sound plays.
			return PlaySound(filepath, 0, (int)(_SoundFlags.SND_ASYNC | _SoundFlags.SND_FILENAME));
		}
		/// <summary>wav再生用プレイヤー</summary>
		/// <param name="filepath">再生対象のファイルのフルパス</param>
		/// <returns>結果</returns>
		public int PlaySync(string filepath)
		{
			return PlaySound(filepath, 0, (int)(_SoundFlags.SND_SYNC | _SoundFlags.SND_FILENAME));
		}
		/// <summary>wav再生用プレイヤー</summary>
		/// <param name="filepath">再生対象のファイルのフルパス</param>
		/// <returns>結果</returns>
		public int PlayAsyncNoStop(string filepath)
		{
			// SND_NOSTOP keeps a sound that is already playing from being cut off by this one.
			return PlaySound(filepath, 0, (int)(_SoundFlags.SND_ASYNC | _SoundFlags.SND_FILENAME | _SoundFlags.SND_NOSTOP));
		}
		/// <summary>wav再生用プレイヤー</summary>
		/// <param name="filepath">再生対象のファイルのフルパス</param>
		/// <returns>結果</returns>
		public int PlaySyncNoStop(string filepath)
		{
			return PlaySound(filepath, 0, (int)(_SoundFlags.SND_SYNC | _SoundFlags.SND_FILENAME | _SoundFlags.SND_NOSTOP));
		}

		public int PlayAsyncLoop(string filepath)
		{
			return PlaySound(filepath, 0, (int)(_SoundFlags.SND_ASYNC | _SoundFlags.SND_FILENAME | _SoundFlags.SND_LOOP));
		}

		public int Stop()
		{
			// A null name with SND_PURGE stops sounds that are playing.
			return PlaySound(null, 0, (int)_SoundFlags.SND_PURGE);
		}

		public class _RiffFmtWave
		{
			/// <summary>
			/// Format tag 1 marks uncompressed PCM.
			/// </summary>
			private ushort _tag = 1;
			private ushort _channels = 1;
			private ushort _bitsPerSample = 8;

			/// <summary> 波形の振幅 </summary>
			private byte Amplitude;


			/// <summary> サンプリングレート </summary>
			private uint SampleRate;

			Byte[] _riffID;
			uint _riffSize;
			Byte[] _riffFormat;
			Byte[] _fmtID;
			uint _fmtSize;
			uint _samplesPerSec;
			uint _averageBytesPerSec;
			ushort _blockAlign;
			Byte[] _dataID;
			uint _dataSize;
			Byte[] _data;


			// コンストラクタ
			public _RiffFmtWave(double frequency, int duration, uint rate, byte vol)
			{
				_samplesPerSec = rate;
				SampleRate = rate;
				Amplitude = vol;


				_riffID = Encoding.ASCII.GetBytes("RIFF");
				_riffFormat = Encoding.ASCII.GetBytes("WAVE");
				_fmtID = Encoding.ASCII.GetBytes("fmt ");
				_dataID = Encoding.ASCII.GetBytes("data");

				uint headerSize = 16;
				// Duration is in milliseconds, so 500 ms at 11025 Hz gives 5512 samples
				// (truncated).
				int dataLength = (int)((long)SampleRate * duration / 1000);
				_dataSize = (uint)(_bitsPerSample / 8) * _channels * (uint)dataLength;
				// Counts all bytes after the 8-byte RIFF header: "WAVE" (4), the fmt chunk header
				// (8), and the data chunk header (8) make the 20, plus the 16-byte fmt body and
				// the data. At 11025 samples this gives 11061.
				_riffSize = headerSize + _dataSize + 20;
				_fmtSize = headerSize;
				_blockAlign = (ushort)(_channels * _bitsPerSample / 8);
				_averageBytesPerSec = _samplesPerSec * _blockAlign;
				_data = new Byte[dataLength];

				// Phase step per sample; for example, 440 Hz at 11025 Hz is about 0.2508 radians.
				double t = 2.0 * Math.PI * frequency / SampleRate;
				for (int i = 0; i < dataLength; i++)
				{
					// 8-bit PCM is unsigned, so the wave is centred on 128. At the default
					// of 127 it swings 1..255, which stays inside a byte.
					_data[i] = (byte)(128 + Amplitude * Math.Sin(i * t));
				}
			}

			/// <summary>
			/// Field order must match the WAV layout exactly; BinaryWriter writes integers
			/// little-endian as RIFF expects, and writes byte arrays with no length prefix.
			/// </summary>
			public void Write(BinaryWriter bw)
			{
				bw.BaseStream.Write(_riffID, 0, 4);
				bw.Write(_riffSize);
				bw.Write(_riffFormat, 0, 4);
				bw.Write(_fmtID, 0, 4);
				bw.Write(_fmtSize);
				bw.Write(_tag);
				bw.Write(_channels);
				bw.Write(_samplesPerSec);
				bw.Write(_averageBytesPerSec);
				bw.Write(_blockAlign);
				bw.Write(_bitsPerSample);
				bw.Write(_dataID);
				bw.Write(_dataSize);
				bw.Write(_data);
			}
		}
	}
}
