/*
 * Opens or creates a transfer file that is either a plain Access database or a zip archive
 * wrapping one. For a zip, the constructor extracts an existing archive into a temporary
 * directory, or creates a fresh database there, and then points the inherited database object at
 * that working copy. Write closes all connections and packs the working directory back into the
 * archive. Dispose releases the archive and the temporary directory.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Zallenix.Db;
using Zallenix.Core;
using ADOX;

namespace Zallenix.Transfer 
{
	public class TransferFileDatasource :  TransferDatasource
	{
		/// <summary>
		/// Path the caller supplied; this value decides FileType.
		/// </summary>
		protected string _transferFileName;
	    /// <summary>
	    /// The database actually opened: the transfer file itself for .mdb, or a file inside the
	    /// temporary directory for .zip.
	    /// </summary>
	    protected string _accessFileName;
		protected ZipFile _zipFile;
		protected TemporaryDirectory _temporaryDirectory;
		/// <summary>
		/// True for zip transfers unless an existing archive reports no encryption; always false
		/// for .mdb.
		/// </summary>
		protected bool _isEncrypted;

	    public override string Description
	    {
	        get { return "Transfer File"; }
	    }

	    public string TransferFilename
		{
		    get { return _transferFileName; }
		}
		
		public TemporaryDirectory WorkingDirectory
		{
		    get { return _temporaryDirectory; }
		}

	    public string AccessFilename
	    {
	        get { return _accessFileName; }
	    }

	    public TypeOfFile FileType
	    {
	        get 
	        {
	            // Matches case-insensitively, so "data.Zip" passes, upper-cases to ".ZIP" and is
	            // reported as ZIP; only ".MDB" maps to ACCESS.
	            if (!IsValidExtension(_transferFileName))
	                throw new Exception("Invalid transfer file type");
	            string extension = Path.GetExtension(_transferFileName).ToUpper();
	            if (extension.Equals(".MDB"))
	                return TypeOfFile.ACCESS;
	            else
	                return TypeOfFile.ZIP;
	        }
	    }
		
	    public bool IsEncrypted { get { return _isEncrypted; } }
		
		/// <summary>
		/// A path that does not exist yet is treated as a request to create a new transfer file.
		/// </summary>
		public TransferFileDatasource(string inFilename) : this(inFilename, !File.Exists(inFilename)) {}
		public TransferFileDatasource(string inFilename, bool inNew)
		{
			try
			{
				if (!IsValidExtension(inFilename))
				{
					throw new TransferUserException("Invalid transfer file type");
				}
				if (!Directory.Exists(Path.GetDirectoryName(inFilename)))
				{
					throw new TransferUserException(inFilename + " is not a valid file path.");
				}
				if (!inNew && !File.Exists(inFilename))
				{
					throw new TransferUserException(inFilename + " does not exist!");
				}
				_transferFileName = inFilename;

				if (this.FileType == TypeOfFile.ZIP)
				{
					_temporaryDirectory = new TemporaryDirectory();
					_accessFileName = Path.Combine(_temporaryDirectory.Path, "transfer.mdb");
					_isEncrypted = true;
					if (!inNew)
					{
                        _zipFile = new ZipFile();
                        _zipFile.ZipFileName = _transferFileName;
                        _zipFile.Open();
                        _zipFile.Extract( _temporaryDirectory.Path );
						// Archives are looked up by the name transfer.mdb first, then regtx.mdb.
						// If neither is present, the archive's encryption type picks which error
						// message is shown.
						if (! File.Exists(_accessFileName))
						{
						    _accessFileName = Path.Combine(_temporaryDirectory.Path, "regtx.mdb");
						    if (! File.Exists(_accessFileName))
						    {
						        if (_zipFile.EncryptionType == ZipFile.EncryptionTypes.NoEncryption)
						        {
						            throw new TransferUserException(string.Format("{0} is not a valid Bravilio transfer file and can not be opened.", _transferFileName));
						        }
						        else
						        {
						            throw new TransferUserException(string.Format("{0} was created with an earlier version of Bravilio and can not be opened.", _transferFileName));
						        }
						    }
						}
						// Encryption is only known after opening, so the default of true is
						// cleared here for unencrypted archives.
						if (_zipFile.EncryptionType == ZipFile.EncryptionTypes.NoEncryption)
						{
							_isEncrypted = false;
						}
					}
				}
				else
				{
					_accessFileName = _transferFileName;
					_isEncrypted = false;
				}					
				
				// For a new zip this creates the database inside the temporary directory; nothing
				// is written to the .zip path until Write runs.
				if (inNew)
                {
                    try
                    {
                        ADOX.CatalogClass newDatabase = new ADOX.CatalogClass();
                        newDatabase.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _accessFileName + ";Jet OLEDB:Engine Type=5");
                        // Releases the catalog's COM reference and runs the collector and pending
                        // finalizers before the file is opened through the Database below.
                        if (Marshal.IsComObject(newDatabase)) Marshal.FinalReleaseComObject(newDatabase);
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }
                    catch (Exception e)
                    {
                        throw new Exception("Unable to create a new Access database, " + _accessFileName, e);
                    }
                }

				AccessConnectionInfo accessConnectionInfo = new AccessConnectionInfo();
				accessConnectionInfo.DatabaseFileName = _accessFileName;
				_database = new Zallenix.Db.Database( accessConnectionInfo );
				if (inNew)
				{
					MetaDataStructure mds = MetaDataStructure.GetInstance();
					// Only freshly created databases get the schema built here; existing files are
					// opened as they are.
					mds.UpgradeSchema(_database, true);
				}
			}
			catch (Exception exp)
			{
				// Undoes partial setup on failure. Every exception, including the user-facing ones
				// above, is rethrown wrapped in a plain Exception.
				if (_zipFile != null) _zipFile.Dispose();
				_zipFile = null;
				if (_temporaryDirectory != null) _temporaryDirectory.Dispose();
				_temporaryDirectory = null;
                throw new Exception("Error occured while creating transfer file " + inFilename, exp);
			}													
		}

		~TransferFileDatasource()
		{
			// On the finalizer path the archive, the temporary directory and the connections are
			// left alone; only the base cleanup runs.
			Dispose(false);
		}

		protected override void Dispose(bool inDisposing)
		{
			try
			{
				if (inDisposing)
				{
				    CloseAllConnections();
				    if (_zipFile != null) _zipFile.Dispose();
					if (_temporaryDirectory != null) _temporaryDirectory.Dispose();
				}
			}
			finally
			{
				base.Dispose(inDisposing);
			}
		}

		public override void Write()
		{
			Cursor oldCursor = Cursor.Current;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// Connections are closed before anything else so the working database file is no
				// longer held open when it is packed.
				CloseAllConnections();
				// An .mdb transfer is already saved in place, and the finally block still restores
				// the cursor.
				if (this.FileType == TypeOfFile.ACCESS) return;

				// Occurs only for a newly created zip. The archive is made password-encrypted, so
				// IsEncrypted becomes true.
				if (_zipFile == null)
				{
					_zipFile = new ZipFile();
					_zipFile.ZipFileName = _transferFileName;
					_zipFile.EncryptionType = ZipFile.EncryptionTypes.Password;
					_isEncrypted = true;
					_zipFile.Open();
				}
				
				// Adds every file in the working directory at the root of the archive.
				_zipFile.Add(Path.Combine(_temporaryDirectory.Path, "*.*"), "");
				_zipFile.Close();
			}
			catch (Exception exp)
			{
				throw new Exception("Error occured while saving transfer file " + _transferFileName, exp);
			}
			finally
			{
				Cursor.Current = oldCursor;
			}
		}

		public enum TypeOfFile
		{
			ZIP,
			ACCESS
		}

		public static bool IsValidExtension(string inFilename)
		{
		    string extension = Path.GetExtension(inFilename);
		    if (extension.Equals(".ZIP", StringComparison.OrdinalIgnoreCase))
		        return true;
		    if (extension.Equals(".MDB", StringComparison.OrdinalIgnoreCase))
		        return true;

		    return false;
		}
	}
}
