// Stand-in for the device's GPS driver: replays the NMEA log named by the environment variable
// GPS_NMEA_FILE, one $GPRMC sentence (with the $GPGGA before it) for each GetGpsData. Lines
// written to the log later are read as they come, as from a receiver.
using System;
using System.Globalization;
using System.IO;

namespace GPS
{
	public class GPSDriver
	{
		StreamReader log;

		public bool Opened;
		public double Latitude, Longitude, Speed;
		public double Heading = -9999, SeaLevelAltitude = -9999;
		/// <summary>What a value that the receiver did not give reads as.</summary>
		public double InvalidData = -9999;

		/// <summary>Opens the replay; a reopened driver goes on where it stopped.</summary>
		public void Open()
		{
			string file = Environment.GetEnvironmentVariable("GPS_NMEA_FILE");
			if (string.IsNullOrEmpty(file) || !File.Exists(file)) throw new IOException("GPS driver not found: no NMEA log in GPS_NMEA_FILE");
			if (log == null) log = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
			Opened = true;
		}

		public void Close() { Opened = false; }

		/// <summary>Reads up to the next $GPRMC; true when it holds a valid fix.</summary>
		public bool GetGpsData(int timeoutMs)
		{
			string line;
			while (Opened && (line = log.ReadLine()) != null)
			{
				string[] f = line.Split('*')[0].Split(',');
				if (f[0] == "$GPGGA" && f.Length > 9) SeaLevelAltitude = Number(f[9]);
				if (f[0] != "$GPRMC" || f.Length < 9) continue;
				if (f[2] != "A") return false;
				Latitude = Degrees(f[3], f[4] == "S");
				Longitude = Degrees(f[5], f[6] == "W");
				Speed = Number(f[7]);
				Heading = Number(f[8]);
				return true;
			}
			return false;
		}

		double Number(string text)
		{
			return text == "" ? InvalidData : double.Parse(text, CultureInfo.InvariantCulture);
		}

		/// <summary>ddmm.mmmm (or dddmm.mmmm) to signed degrees.</summary>
		static double Degrees(string text, bool negative)
		{
			double value = double.Parse(text, CultureInfo.InvariantCulture);
			double degrees = Math.Floor(value / 100) + (value % 100) / 60;
			return negative ? -degrees : degrees;
		}
	}
}
