/*
 * Wraps one native drive record, builds a list label from it and hands the record to the native
 * destructor on Dispose.
 */
using System;
using galsaren;

namespace DAQLog
{
	internal class DriveInfoAdapter:IDisposable
	{
		unsafe galsaren._DRIVE_INFO_* _pdi;

		/// <summary>Takes ownership of pdi.</summary>
		unsafe public DriveInfoAdapter(galsaren._DRIVE_INFO_* pdi)
		{
			_pdi = pdi;
		}

		/// <summary>
		/// Returns the raw pointer; ownership stays with the adapter.
		/// </summary>
		unsafe public galsaren._DRIVE_INFO_* DriveInfo
		{
			get
			{
				return _pdi;
			}
		}

		unsafe public string Name
		{
			get
			{
				string name = null;
				name = new string(_pdi->DriveLetter);
				name += "[";
				name += new string(_pdi->DriveName);
				name += "]-SN:";
				uint serno;
				serno = unchecked((uint)_pdi->VolumeSerialNo);
				// The serial is read as unsigned and printed in uppercase hex without padding, so
				// a serial of 0x00A1B2C3 ends the label with ]-SN:A1B2C3.
				name += serno.ToString("X");

				return name;
			}
		}

		#region IDisposable Members
		unsafe protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_pdi != null)
				{
					global::Module1.DriveInfoDeletingDestructor(_pdi, 1u);
				}
			}
		}
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		#endregion
	}
}
