/*
 * Holds application and company details, such as names, folders, contact strings, images and an
 * icon, in one lazily created shared instance, and exposes each through a static read-only
 * property that reads the matching field from Instance. The first property read creates the
 * instance under a process-local Mutex; later reads skip the mutex once _instance is set.
 */
using System.Threading;
using System.Drawing;
using System.Resources;

namespace DAQLog
{
	internal class CompanyInfo
	{
		public static CompanyInfo Instance 	// Singleton class.
		{
			get{
				// The unlocked null test keeps the mutex out of every call after the first, and
				// the second test inside the mutex stops two threads that both saw null from each
				// building an instance.
				if (_instance == null) {
					// mutex allows this to work multi-threaded
					mtx.WaitOne();
					{
					// Use double check locking to avoid overhead
					if( null == _instance )
						_instance = new CompanyInfo();
					}
					mtx.ReleaseMutex();
				}
				return _instance;
			}
		}
		
		// It would be nice to list resource handling in a common location.
		ResourceManager		_rm;
		string				_appName;
		string				_companyName;
		string				_streetAddress;
		string				_cityAddress;
		string				_companyFolder;
		string				_appFolder;
		string				_copyRight;
		string				_email;
		string				_fax;
		string				_phone;
		string				_website;
		Icon				_companyIcon;
		Image				_aboutImage;
		Image				_splashImage;
		
		#region Public properties

		public static string AppName
		{
			get { return Instance._appName; }
		}
		public static string AppFolder
		{
			get { return Instance._appFolder; }
		}
		public static string CompanyName
		{
			get { return Instance._companyName; }
		}
		public static string StreetAddress
		{
			get { return Instance._streetAddress; }
		}
		public static string CityAddress
		{
			get { return Instance._cityAddress; }
		}
		public static string CompanyFolder
		{
			get { return Instance._companyFolder; }
		}
		public static string CopyRight
		{
			get { return Instance._copyRight; }
		}
		public static string Fax
		{
			get { return Instance._fax; }
		}
		public static string Phone
		{
			get { return Instance._phone; }
		}
		public static string Email
		{
			get { return Instance._email; }
		}
		public static string Website
		{
			get { return Instance._website; }
		}
		public static Image AboutImage
		{
			get { return Instance._aboutImage; }
		}
		public static Image SplashImage
		{
			get { return Instance._splashImage; }
		}
		public static Icon CompanyIcon
		{
			get { return Instance._companyIcon; }
		}
		#endregion
		
		static CompanyInfo _instance = null;
		static Mutex mtx = new Mutex();
	}
}
