/*
 * Holds reference ranges for body measurements. DataRange keeps a mean and a standard deviation
 * and reports bounds four deviations on either side. Each DataRanges preset getter builds a new
 * object with all nine ranges filled, so callers can change its public fields without affecting
 * later calls.
 */
namespace telmeren.WinForms.Controls
{
	public struct DataRange
	{
		private float mean;
		private float stdev;

		public DataRange(float mean, float stdev)
		{
			this.mean = mean;
			this.stdev = stdev;
		}

		/// <summary>
		/// Example: MaleEurope Length has mean 176.1 and deviation 10, so Min is 136.1, Max is
		/// 216.1 and Length is 80, eight deviations wide.
		/// </summary>
		public float Min { get { return mean - 4 * stdev; } }
		public float Max { get { return mean + 4 * stdev; } }
		public float Mean { get { return mean; } }
		public float Length { get { return Max - Min; } }
	}

	public sealed class DataRanges
	{
		/// <summary>
		/// Until a preset fills them, fields hold the default range: zero mean and deviation, so
		/// Min, Max and Length are all 0.
		/// </summary>
		public DataRange ShoulderWidth;
		public DataRange WaistWidth;
		public DataRange HipWidth;
		public DataRange ShoulderHeight;
		public DataRange WaistHeight;
		public DataRange HipHeight;
		public DataRange Length;
		public DataRange Weight;
		public DataRange HeadHeight;

		public static DataRanges MaleEurope
        {
			get
			{
				DataRanges ranges = new DataRanges();
				ranges.ShoulderWidth = new DataRange(45.420f, 3.140f);
				ranges.WaistWidth = new DataRange(36.420f, 3.310f);
				ranges.HipWidth = new DataRange(39.490f, 2.440f);
				ranges.ShoulderHeight = new DataRange(143.890f, 7.780f);
				ranges.WaistHeight = new DataRange(111.140f, 6.130f);
				ranges.HipHeight = new DataRange(92.710f, 5.91f);
				ranges.Length = new DataRange(176.1f, 10f);
				ranges.Weight = new DataRange(70f, 15f);
				ranges.HeadHeight = new DataRange(23.2f, 1f);
				return ranges;
			}
		}

		public static DataRanges FeMaleEurope
		{
			get
			{
				DataRanges ranges = new DataRanges();
				ranges.ShoulderWidth = new DataRange(40.98f, 2.51f);
				ranges.WaistWidth = new DataRange(33.930f, 3.21f);
				ranges.HipWidth = new DataRange(39.690f, 2.91f);
				ranges.ShoulderHeight = new DataRange(134.570f, 6.61f);
				ranges.WaistHeight = new DataRange(105.24f, 5.59f);
				ranges.HipHeight = new DataRange(87, 5.370f);
				ranges.Length = new DataRange(164.1f, 10f);
				ranges.Weight = new DataRange(60f, 15f);
				ranges.HeadHeight = new DataRange(22.3f, 1f);
				return ranges;
			}
		}

		public static DataRanges MaleUSA
        {
			get
			{
				DataRanges ranges = new DataRanges();
				// The US presets reuse the European means, except weight, but widen the deviations
				// to 10, 20 or 30. ShoulderWidth here therefore spans 5.42 to 85.42.
				ranges.ShoulderWidth = new DataRange(45.420f, 10f);
				ranges.WaistWidth = new DataRange(36.420f, 10f);
				ranges.HipWidth = new DataRange(39.490f, 10f);
				ranges.ShoulderHeight = new DataRange(143.890f, 20f);
				ranges.WaistHeight = new DataRange(111.140f, 20f);
				ranges.HipHeight = new DataRange(92.710f, 20f);
				ranges.Length = new DataRange(176.1f, 30f);
				ranges.Weight = new DataRange(80f, 30f);
				ranges.HeadHeight = new DataRange(23.2f, 1);
				return ranges;
			}
		}


		public static DataRanges FeMaleUSA
        {
			get
			{
				DataRanges ranges = new DataRanges();
				ranges.ShoulderWidth = new DataRange(40.98f, 10f);
				ranges.WaistWidth = new DataRange(33.930f, 10f);
				ranges.HipWidth = new DataRange(39.690f, 10f);
				ranges.ShoulderHeight = new DataRange(134.570f, 20f);
				ranges.WaistHeight = new DataRange(105.24f, 20f);
				ranges.HipHeight = new DataRange(87, 20f);
				ranges.Length = new DataRange(164.1f, 30f);
				ranges.Weight = new DataRange(70f, 30f);
				ranges.HeadHeight = new DataRange(22.3f, 1);
				return ranges;
			}
		}

	}
}
