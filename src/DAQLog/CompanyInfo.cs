using System.Drawing;
using System.Threading;

namespace DAQLog
{
    class CompanyInfo
    {
        #region Singleton Creation
        /// <summary>
        /// Created lazily by Instance and kept for the life of the process; nothing in this class
        /// replaces or clears it.
        /// </summary>
        private static CompanyInfo _instance = null;
        /// <summary>
        /// Serialises the first creation, so two threads reaching Instance at once build only one
        /// object.
        /// </summary>
        private static Mutex mtx = new Mutex();

        public static CompanyInfo Instance
        {
            get
            {
                // The unlocked null test skips the mutex once the instance exists. The second
                // test, inside the mutex, stops a thread that was waiting from building another
                // instance after a different thread already built one.
                if (_instance == null)
                {
                    mtx.WaitOne();

                    if (null == _instance)
                        _instance = new CompanyInfo();

                    mtx.ReleaseMutex();
                }
                return (_instance);
            }
        }
        #endregion //Singleton Creation

        private System.Resources.ResourceManager _rm;
        private string _appName;
        private string _companyName;
        private string _streetAddress;
        private string _poBoxAddress;
        private string _cityAddress;
        private string _companyFolder;
        private string _appFolder;
        private string _copyRight;
        private string _email;
        private string _fax;
        private string _phone;
        private string _website;
        private Icon _companyIcon;
        private Image _aboutImage;
        private Image _splashImage;

        /// <summary>
        /// Each property is read-only and returns whatever the shared instance's field holds; there
        /// are no setters.
        /// </summary>
        public static string AppName
        {
            get { return (Instance._appName); }
        }

        public static string AppFolder
        {
            get { return (Instance._appFolder); }
        }

        public static string CompanyName
        {
            get { return (Instance._companyName); }
        }

        public static string StreetAddress
        {
            get { return (Instance._streetAddress); }
        }

        public static string POBoxAddress
        {
            get { return (Instance._poBoxAddress); }
        }

        public static string CityAddress
        {
            get { return (Instance._cityAddress); }
        }

        public static string CompanyFolder
        {
            get { return (Instance._companyFolder); }
        }

        public static string CopyRight
        {
            get { return (Instance._copyRight); }
        }

        public static string Fax
        {
            get { return (Instance._fax); }
        }

        public static string Phone
        {
            get { return (Instance._phone); }
        }

        public static string Email
        {
            get { return (Instance._email); }
        }

        public static string Website
        {
            get { return (Instance._website); }
        }

        public static Image AboutImage
        {
            get { return (Instance._aboutImage); }
        }

        public static Image SplashImage
        {
            get { return (Instance._splashImage); }
        }

        public static Icon CompanyIcon
        {
            get { return (Instance._companyIcon); }
        }

    }
}
