/*
 * Holds one process-wide store of application state behind a lazily created singleton. It keeps
 * named database connections, a lookup manager, string settings for the signed-in user and for
 * folders, RSA keys, and an image list built from resources. Most user and path properties read
 * and write the shared AppSettings dictionary through Instance, so values must be stored before
 * they are read. The lookup manager, RSA keys and image list are each built on first access and
 * then reused.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zallenix.Db;
using System.Globalization;
using System.Security;
using Zallenix.WinformsControls;
using Zallenix.Logging;
using Zallenix.Encryption;
using Zallenix.Core.Properties;

namespace Zallenix.Core
{
    public sealed class AppData
    {
        #region
        /// <summary>
        /// Created on first read of Instance; the constructor is private, so this is the only
        /// AppData object.
        /// </summary>
        private static AppData _instance = null;
        private static readonly Object _instanceLock = new Object();
        public static AppData Instance
        {
            get
            {
                // The lock is taken on every read, not only on creation, so two threads racing the
                // first read still get one object.
                lock (_instanceLock)
                {
                    if (_instance == null)
                    {
                        _instance = new AppData();
                    }
                    return _instance;
                }
            }
        }
        #endregion

        #region Databases

        /// <summary>
        /// Keys compare case-insensitively under the current culture, so "Default" and "default"
        /// name the same entry.
        /// </summary>
        private Dictionary<String, Database> _databases =
            new Dictionary<String, Database>(StringComparer.CurrentCultureIgnoreCase);
        public Dictionary<String, Database> Databases
        {
            get
            {
                return this._databases;
            }
        }
        public Database Database
        {
            get
            {
                // Reading fails with KeyNotFoundException until a "default" entry has been set,
                // either here or through Databases.
                return this.Databases["default"];
            }
            set
            {
                // The indexer adds the entry or replaces an existing one, so this setter also
                // registers the database.
                this.Databases["default"] = value;
            }
        }
        public Database LocalDatabase
        {
            get
            {
                return this.Databases["local"];
            }
            set
            {
                this.Databases["local"] = value;
            }
        }
        public Database NationalDatabase
        {
            get
            {
                return this.Databases["national"];
            }
            set
            {
                this.Databases["national"] = value;
            }
        }


        private LookupManager _lookupManager;
        public LookupManager LookupManager
        {
            get
            {
                // Built once, from whatever Database is at that moment; assigning Database later
                // does not change this manager unless it is set again or cleared to null.
                if(_lookupManager == null)
                {
                    // Reads Database, so this throws if no "default" database has been set yet.
                    _lookupManager = new LookupManager(Database);
                }

                return _lookupManager;
            }
            set
            {
                _lookupManager = value;
            }
        }
        #endregion

        #region ImageList
        private ImageList _imageList;
        public ImageList ImageList
        {
            // _LoadImages stores the list in _imageList, so resources are scanned only on the
            // first read.
            get { return (_imageList ?? _LoadImages()); }
        }
        #endregion

        #region private members
        #endregion

        #region Public Members

        private bool _isAccessible = false;
        public bool IsAccessible
        {
            get { return _isAccessible; }
            set { _isAccessible = value; }
        }

        private BravilioVersion _applicationVersion;
        public BravilioVersion ApplicationVersion
        {
            get
            {
                return _applicationVersion;
            }
            set
            {
                _applicationVersion = value;
            }
        }

        public String AppID
        {
            get
            {
                try
                {
                    // A missing key makes the indexer throw KeyNotFoundException, which is wrapped
                    // with a message naming the setting.
                    return Instance.AppSettings["AppID"];
                }
                catch (Exception ex)
                {
                    throw new Exception("AppID was not set in Zallenix.Core.AppData.", ex);
                }
            }
            set
            {
                Instance.AppSettings["AppID"] = value;
            }
        }

        public String LoginID
        {
            get
            {
                try
                {
                    return Instance.AppSettings["LoginID"];
                }
                catch (Exception ex)
                {
                    throw new Exception("LoginID was not set in Zallenix.Core.AppData.", ex);
                }
            }
            set
            {
                Instance.AppSettings["LoginID"] = value;
            }
        }

        public String StaffID
        {
            get
            {
                try
                {
                    // Stored under "CurrentLoginID", which is a separate key from the one LoginID
                    // uses.
                    return Instance.AppSettings["CurrentLoginID"];
                }
                catch (Exception ex)
                {
                    throw new Exception("StaffID was not set in Zallenix.Core.AppData.", ex);
                }
            }
            set
            {
                Instance.AppSettings["CurrentLoginID"] = value;
            }
        }

        public String EmployeeID
        {
            get
            {
                try
                {
                    return Instance.AppSettings["EmployeeID"];
                }
                catch (Exception ex)
                {
                    throw new Exception("EmployeeID was not set in Zallenix.Core.AppData.", ex);
                }
            }
            set
            {
                Instance.AppSettings["EmployeeID"] = value;
            }
        }

        public String StaffName
        {
            get
            {
                try
                {
                    return Instance.AppSettings["StaffName"];
                }
                catch (Exception ex)
                {
                    throw new Exception("StaffName was not set in Zallenix.Core.AppData.", ex);
                }
            }
            set
            {
                Instance.AppSettings["StaffName"] = value;
            }
        }

        public String QISDependancyOverride
        {
            get
            {
                try 
                {
                    return Instance.AppSettings["QISDependancyOverride"];
                }
                catch (Exception ex)
                {
                    throw new Exception("QISDependancyOverride was not set in Zallenix.Core.AppData.", ex);
                }
            }
            set
            {
                Instance.AppSettings["QISDependancyOverride"] = value;
            }
        }

        

        SecureString _rsaPrivateKey;
        public SecureString RSAPrivateKey
        {
            get
            {
                // Get/Set the private key
                if (_rsaPrivateKey == null)
                {
                    // Built once from the resource string, one character at a time, each passed
                    // through SimpleEncryption.Decrypt before it is appended.
                    _rsaPrivateKey = new SecureString();
                    foreach (char realChar in Zallenix.Core.Properties.Resources.ResourceManager.GetString("DEFAULT_RSA_PRIVATE_KEY"))
                        _rsaPrivateKey.AppendChar(Zallenix.Encryption.SimpleEncryption.Decrypt(realChar));
                    // Read-only after building; setting the property to null makes the next read
                    // rebuild the key from resources.
                    _rsaPrivateKey.MakeReadOnly();

                }

                return _rsaPrivateKey;
            }
            // Since Instance is this same object, this sets the field read by the getter.
            set { Instance._rsaPrivateKey = value; }
        }

        SecureString _rsaPublicKey;
        public SecureString RSAPublicKey
        {
            get
            {
                // Get/Set the public key
                if (_rsaPublicKey == null)
                {
                    // Built like the private key, from the DEFAULT_RSA_PUBLIC_KEY resource.
                    _rsaPublicKey = new SecureString();
                    foreach (char realChar in Zallenix.Core.Properties.Resources.ResourceManager.GetString("DEFAULT_RSA_PUBLIC_KEY"))
                        _rsaPublicKey.AppendChar(Zallenix.Encryption.SimpleEncryption.Decrypt(realChar));
                    _rsaPublicKey.MakeReadOnly();

                }

                return _rsaPublicKey;
            }
            set { Instance._rsaPublicKey = value; }
        }

        /// <summary>
        /// Backs the user and path properties; keys are case-insensitive.
        /// </summary>
        private Dictionary<String, String> _appSettings = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);
        public Dictionary<String, String> AppSettings
        {
            get
            {
                return _appSettings;
            }
        }

        /// <summary>
        /// Unlike AppSettings, keys here use the default case-sensitive comparer; 10 is only the
        /// starting capacity.
        /// </summary>
        private Dictionary<String, Object> _appInfo = new Dictionary<String, Object>(10);
        public Dictionary<String, Object> AppInfo
        {
            get
            {
                return _appInfo;
            }
        }

        public String ReportPath
        {
            get
            {
                // Unlike the user properties, a missing key throws the plain KeyNotFoundException
                // without a wrapping message.
                return Instance.AppSettings["ReportPath"];
            }
            set
            {
                Instance.AppSettings["ReportPath"] = value;
            }
        }

        public String DataPath
        {
            get
            {
                return Instance.AppSettings["DataPath"];
            }
            set
            {
                Instance.AppSettings["DataPath"] = value;
            }
        }

        #endregion

        #region private methods
        private ImageList _LoadImages() 
        {
            _imageList = new ImageList();
            // Reads the resource set for the current UI culture, loading it if needed and falling
            // back to parent cultures.
            foreach ( System.Collections.DictionaryEntry entry in Zallenix.Core.Properties.Resources.ResourceManager.GetResourceSet( CultureInfo.CurrentUICulture, true, true ) )
            {
                // Entries are chosen by the full type name; icons are turned into bitmaps, and
                // resources of other types are skipped.
                if ( entry.Value.GetType().ToString() == "System.Drawing.Icon" )
                {
                    // The resource name becomes the image key, so images can be looked up in the
                    // list by name.
                    _imageList.Images.Add(entry.Key.ToString(), ((Icon)entry.Value).ToBitmap());
                }
                else if( entry.Value.GetType().ToString() == "System.Drawing.Bitmap" )
                {
                    _imageList.Images.Add( entry.Key.ToString(), (Bitmap)entry.Value );
                }
            }

            return _imageList;
        }
        #endregion
        #region private constructors
        private AppData(){}
        #endregion
    }
}
