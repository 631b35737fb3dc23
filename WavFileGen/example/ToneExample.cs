// An example of the WavFileGen library's own calls: writes a tone file and plays it in each way.
// mono ToneExample.exe FILE FREQUENCY_HZ DURATION_MS VOLUME SAMPLING_RATE
using System;
using System.Globalization;

public static class ToneExample
{
	public static void Main(string[] args)
	{
		WavFileGen.WavFileGen wav = new WavFileGen.WavFileGen();
		wav.Volume = int.Parse(args[3], CultureInfo.InvariantCulture);
		wav.SamplingRate = int.Parse(args[4], CultureInfo.InvariantCulture);
		wav.Generate(args[0], double.Parse(args[1], CultureInfo.InvariantCulture), int.Parse(args[2], CultureInfo.InvariantCulture));
		Console.WriteLine("PlaySync: " + wav.PlaySync(args[0]));
		Console.WriteLine("PlayAsync: " + wav.PlayAsync(args[0]));
		Console.WriteLine("PlayAsyncNoStop: " + wav.PlayAsyncNoStop(args[0]));
		Console.WriteLine("PlayAsyncLoop: " + wav.PlayAsyncLoop(args[0]));
		Console.WriteLine("Stop: " + wav.Stop());
	}
}
