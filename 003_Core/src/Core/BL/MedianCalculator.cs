using System;
using System.Linq;

namespace Core.BL
{
	public class MedianCalculator
	{
		double[] _storage;

		int _defaultSize = 19;

		public int StorageLimit
		{
			get { return _defaultSize; }
			set { _defaultSize = value; }
		}

		public MedianCalculator()
		{
			_storage = new double[0];
		}

		public void AddValue(double value)
		{
			// Storage is kept sorted, so index 0 holds the minimum and the last slot the maximum.
			// Once full, the new value overwrites whichever end lies farther from the median, and
			// a tie overwrites the minimum.
			if(_storage.Length == StorageLimit)
			{
				//Find the median
				//Then determine which side has the largest range
				//and drop off that end value.
				var medianIndex = _storage.FindIndexOfMedian();

				if (_storage[_storage.Length - 1] - _storage[medianIndex] > _storage[medianIndex] - _storage[0])
				{
					//Then the upper end has the largest range and that's the one to drop off.
					_storage[_storage.Length - 1] = value;
				}
				else
				{
					_storage[0] = value;
				}
			}
			else
			{
				//Resize the array to make room for one more value and add the new value in.
				var tmp = new double[_storage.Length + 1];
				Array.Copy(_storage, tmp, _storage.Length);
				_storage = new double[tmp.Length];
				Array.Copy(tmp, _storage, tmp.Length);
				_storage[_storage.Length - 1] = value;
			}

			//Re-sort the storage.
			_storage.SortByInsertion();
		}

		public double GetMedian()
		{
			double retVal = 0;

			if(_storage != null && _storage.Length > 0)
			{
				var indexOfMiddleValue = _storage.FindIndexOfMedian();

				retVal = _storage[indexOfMiddleValue];
			}
			else
			{
				throw new NullReferenceException("GetMedian() method called before any values have been set.");
			}

			return retVal;
		}

		public double GetMean()
		{
			double retVal = 0;

			if(_storage != null && _storage.Length > 0)
			{
				var sum = _storage.Sum();

				retVal = sum / _storage.Length;
			}
			else
			{
				throw new NullReferenceException("GetMean() method called before any values have been set.");
			}

			return retVal;
		}
	}

	public static class DeciamlExtensions
	{
		public static double Sum(this double[] values)
		{
			double retVal = 0;

			if (values != null && values.Length > 0)
			{
				for (int i = 0; i < values.Length; i++)
				{
					retVal = retVal + values[i];
				}
			}
			else
			{
				throw new NullReferenceException("Cannot call Sum() on empty array");
			}

			return retVal;
		}

		/// <summary>
		/// Sorts ascending in place. Each AddValue leaves at most one value out of order, so this
		/// pass does little shifting.
		/// </summary>
		public static void SortByInsertion(this double[] values)
		{
			//Insertion sort.
			for (int i = 1; i < values.Length; ++i)
			{
				double key = values[i];
				int j = i;

				while (j > 0 && values[j - 1] > key)
				{
					values[j] = values[j - 1];
					j--;
				}

				values[j] = key;
			}
		}

		public static int FindIndexOfMedian(this double[] values)
		{
			int retVal = 0;

			if (values != null && values.Length > 0)
			{
				if (values.Length % 2 == 1) //length is odd
				{
					// Odd length takes the exact middle, e.g. length 5 gives index 2.
					retVal = (values.Length - 1) / 2;
				}
				else //length is even
				{
					// Even length takes the upper of the two middle values rather than their
					// average, e.g. length 4 gives index 2.
					retVal = values.Length / 2;
				}
			}
			else
			{
				throw new NullReferenceException("FindMedian() method called before any values have been set.");
			}

			return retVal;
		}
	}
}
