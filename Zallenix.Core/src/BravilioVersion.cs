using System;
using System.Linq;
using Zallenix.Db;

namespace Zallenix.Core
{
    /// <summary>
    /// Used to independently represent a software version number (useful for interoperability with LIMS). Format for software versioning is
    /// Major.Minor.Rev.MinorRev#data#
    /// </summary>
    public class BravilioVersion
    {
        /// <summary>
        /// Major version number
        /// </summary>
        protected int _major;

        /// <summary>
        /// Minor version number
        /// </summary>
        protected int _minor;

        /// <summary>
        /// Revision number
        /// </summary>
        protected int _revision;

        /// <summary>
        /// Minor revision number (optional)
        /// </summary>
        protected int _minor_rev;

        /// <summary>
        /// Optional data revision for a version number
        /// </summary>
        protected int _data;

        /// <summary>
        /// Major version number
        /// </summary>
        public int Major
        {
            get
            {
                return _major;
            }
            set
            {
                _major = value;
            }
        }

        /// <summary>
        /// Minor version number
        /// </summary>
        public int Minor
        {
            get
            {
                return _minor;
            }
            set
            {
                _minor = value;
            }
        }

        /// <summary>
        /// Revision number
        /// </summary>
        public int Revision
        {
            get
            {
                return _revision;
            }
            set
            {
                _revision = value;
            }
        }

        /// <summary>
        /// Minor revision number
        /// </summary>
        public int MinorRevision
        {
            get
            {
                return _minor_rev;
            }
            set
            {
                _minor_rev = value;
            }
        }

        /// <summary>
        /// Optional data revision number for a version
        /// </summary>
        public int Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public BravilioVersion()
        {
        }

        /// <summary>
        /// Creates an <see cref="BravilioVersion"/> object from the provided version string
        /// </summary>
        /// <param name="inVersion">Version string</param>
        public BravilioVersion(string inVersion)
        {
            this.ParseVersion(inVersion);
        }

        /// <summary>
        /// Parse the provided version string into a valid <see cref="BravilioVersion"/> object
        /// </summary>
        /// <param name="inString">Version string</param>
        /// <remarks>
        /// Accpts the following version strings:
        ///         x.y.z.aa
        ///         x.y.zdaa
        ///         x.y.z
        /// </remarks>
        public void ParseVersion(string inString)
        {
            // Any failure in here, including a null input or a non-numeric part, is rethrown as
            // one exception that names the input, so callers catch a single exception type.
            try
            {
                char[] charSplit = { '.', 'd' };
                // A leading "v" or "V" and any leading dots are dropped, so "v1.2.3" parses the
                // same as "1.2.3".
                char[] versionTrim = { 'V', 'v', '.' };
                inString = inString.TrimStart(versionTrim);
                string[] page = inString.Split(charSplit);
                // Fewer than 3 or more than 5 parts is rejected. The empty exception only triggers
                // the catch below, which adds the message.
                if (page.Count() < 3 || page.Count() > 5)
                {
                    throw new Exception();
                }
                _major = Convert.ToInt32(page[0]);
                _minor = Convert.ToInt32(page[1]);
                _revision = Convert.ToInt32(page[2]);
                _minor_rev = 0;
                _data = 0;
                // With four parts, a "d" anywhere makes the fourth part the data revision, e.g.
                // "1.2.3d7" gives data 7 and minor revision 0. Without a "d", the fourth part is
                // the minor revision.
                if (page.Length == 4 && inString.Contains("d"))
                {
                    // cannonical version x.y.zdaa
                    _data = Convert.ToInt32(page[3]);
                }
                else if (page.Count() >= 4)
                {
                    // x.y.z.a
                    _minor_rev = Convert.ToInt32(page[3]);
                    if (page.Count() == 5)
                    {
                        // x.y.z.ad
                        _data = Convert.ToInt32(page[4]);
                    }
                }
            }
            catch (Exception)
            {
                // The caught exception is not attached as the inner exception, so only this
                // message reaches the caller.
                throw new Exception("Can not parse version information (" + inString + ")");
            }
        }

        /// <summary>
        /// Convert version object to version string
        /// </summary>
        /// <returns>Version String</returns>
        public string FormatVersion()
        {
            string versionString = string.Format("{0}.{1}.{2}", _major, _minor, _revision);
            if (_minor_rev > 0)
                versionString += string.Format(".{0}", _minor_rev);
            if (_data > 0)
                versionString += string.Format("d{0}", _data);
            return versionString;
        }

        /// <summary>
        /// Copy an <see cref="BravilioVersion"/> object
        /// </summary>
        /// <param name="inVersion">Version object to copy from</param>
        public void Copy(BravilioVersion inVersion)
        {
            _major = inVersion._major;
            _minor = inVersion._minor;
            _revision = inVersion._revision;
            _minor_rev = inVersion._minor_rev;
            _data = inVersion._data;
        }

        //- Operators --

        /// <summary>
        /// Equality operator
        /// </summary>
        /// <param name="first">First <see cref="BravilioVersion"/> object</param>
        /// <param name="second">Second <see cref="BravilioVersion"/> object</param>
        /// <returns>True if equal, False if differing</returns>
        protected static bool IsEqual(BravilioVersion first, BravilioVersion second)
        {
            // Casting to object makes the null checks use reference comparison. This avoids
            // calling the overloaded == again, which would recurse.
            object lhs = first;
            object rhs = second;

            // If both are null, return true.
            if (lhs == null && rhs == null)
                return true;

            // If one is null, but not both, return false.
            if (lhs == null || rhs == null)
                return false;

            // The data revision is left out, so "1.2.3d5" equals "1.2.3". GetHashCode and the
            // ordering operators leave it out too, which keeps them consistent with this.
            if (first._major == second._major &&
                first._minor == second._minor &&
                first._revision == second._revision &&
                first._minor_rev == second._minor_rev)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Simple compare for transfer version which 
        /// only cares about major and minor 
        /// </summary>
        /// <param name="first">version 1</param>
        /// <param name="second">version 2</param>
        /// <returns>-2 if any null,-1 if first is greater, 0 if the same, 1 if the first is less</returns>
        public static int TransferCompare(BravilioVersion first, BravilioVersion second)
        {
            // Unlike the usual compare convention, this returns -1 when first is greater and 1
            // when first is less. Two nulls count as the same (0). A single null gives -2.
            if (first == null && second == null)
                return 0;

            if (first == null || second == null)
                return -2;

            // Only major and minor are compared, so 2.1.9 and 2.1.0 give 0 here.
            if (first._major > second._major)
                return -1;

            if (first._major < second._major)
                return 1;

            if (first._minor > second._minor)
                return -1;

            if (first._minor < second._minor)
                return 1;

            return 0;
        }

        /// <summary>
        /// Check against another version to see if the first version 
        /// is greater
        /// </summary>
        /// <param name="first">First version to test</param>
        /// <param name="second">Second version to test against</param>
        /// <returns>true if first is greater, false if not</returns>
        protected static bool IsFirstGreaterThanSecond(BravilioVersion first, BravilioVersion second)
        {
            // Both arguments must be non-null, because fields are read without a null check. The
            // parts are compared in order, and the first difference decides. All parts equal gives
            // false, and the data revision is never compared.
            if (first._major > second._major)
                return true;

            if (first._major < second._major)
                return false;

            if (first._minor > second._minor)
                return true;

            if (first._minor < second._minor)
                return false;

            if (first._revision > second._revision)
                return true;

            if (first._revision < second._revision)
                return false;

            if (first._minor_rev > second._minor_rev)
                return true;

            if (first._minor_rev < second._minor_rev)
                return false;

            return false;
        }

        /// <summary>
        /// Convert from string to <see cref="BravilioVersion"/>
        /// </summary>
        /// <param name="inString">Version string</param>
        public static implicit operator BravilioVersion(string inString)
        {
            // This parses the text, so it throws on text ParseVersion rejects.
            return new BravilioVersion(inString);
        }

        /// <summary>
        /// Convert from <see cref="BravilioVersion"/> to string
        /// </summary>
        /// <param name="inVersion">BravilioVersion object</param>
        public static implicit operator string(BravilioVersion inVersion)
        {
            // This calls FormatVersion on the argument, so a null version cannot be converted.
            return inVersion.FormatVersion();
        }

        /// <summary>
        /// Compare the equality of two software version objects.
        /// </summary>
        /// <param name="first"><see cref="BravilioVersion"/> object one</param>
        /// <param name="second"><see cref="BravilioVersion"/> object two</param>
        /// <returns>True if the version numbers are equal, False otherwise</returns>
        public static bool operator ==(BravilioVersion first, BravilioVersion second)
        {
            return IsEqual(first, second);
        }

        /// <summary>
        /// Compare the inequality of two software version objects.
        /// </summary>
        /// <param name="first"><see cref="BravilioVersion"/> object one</param>
        /// <param name="second"><see cref="BravilioVersion"/> object two</param>
        /// <returns>True if the version numbers differ, False if they are equal</returns>
        public static bool operator !=(BravilioVersion first, BravilioVersion second)
        {
            return !IsEqual(first, second);
        }

        /// <summary>
        /// Checks one object for equality with this object
        /// </summary>
        /// <param name="obj">Object to compare with this object</param>
        /// <returns>True if the version numbers match, False otherwise.</returns>
        public override bool Equals(object obj)
        {
            // Any object that is not an BravilioVersion, including null, compares unequal.
            return (obj is BravilioVersion) &&
              IsEqual(this, (BravilioVersion)obj);
        }

        /// <summary>
        /// Generates a hash code for an object.
        /// </summary>
        /// <returns>A hash code for an object</returns>
        public override int GetHashCode()
        {
            return _major ^ (_minor << 8) ^ (_revision << 16) ^ (_minor_rev << 24);
        }

        /// <summary>
        /// Checks to see if the left hand version is greater than the right hand version
        /// </summary>
        /// <param name="first">Left hand version</param>
        /// <param name="second">Right hand version</param>
        /// <returns>True if left hand version is greater than the right hand version, false otherwise</returns>
        public static bool operator >(BravilioVersion first, BravilioVersion second)
        {
            return IsFirstGreaterThanSecond(first, second);
        }

        /// <summary>
        /// Checks to see if the left hand version is less below the right hand version
        /// </summary>
        /// <param name="first">Left hand version</param>
        /// <param name="second">Right hand version</param>
        /// <returns>True if left hand version is below the right hand version, false otherwise</returns>
        public static bool operator <(BravilioVersion first, BravilioVersion second)
        {
            // The arguments are swapped, so a < b is defined as b > a.
            return IsFirstGreaterThanSecond(second, first);
        }

        /// <summary>
        /// Checks to see if the left hand version is greater than or equal to the right hand version
        /// </summary>
        /// <param name="first">Left hand version</param>
        /// <param name="second">Right hand version</param>
        /// <returns>True if left hand version is greater than or equal to the right hand version, false otherwise</returns>
        public static bool operator >=(BravilioVersion first, BravilioVersion second)
        {
            // The equality check handles two nulls. A single null reaches
            // IsFirstGreaterThanSecond, which needs both non-null.
            return IsEqual(first, second) || IsFirstGreaterThanSecond(first, second);
        }

        /// <summary>
        /// Checks to see if the left hand version is less below or equal to the right hand version
        /// </summary>
        /// <param name="first">Left hand version</param>
        /// <param name="second">Right hand version</param>
        /// <returns>True if left hand version is below or equal to the right hand version, false otherwise</returns>
        public static bool operator <=(BravilioVersion first, BravilioVersion second)
        {
            return IsEqual(first, second) || IsFirstGreaterThanSecond(second, first);
        }

        /// <summary>
        /// Pulls a version object out of the version table in the database provided
        /// </summary>
        /// <param name="inDatabase">Database to pull data from</param>
        /// <returns>Version object for the database provided</returns>
        public static BravilioVersion GetDatabaseVersion(Database inDatabase)
        {
            string version = null;
            System.Data.DataTable versionTable = null;
            try
            {
                // Informix ODBC and SQL Server keep the version in dbinfo.version. Every other
                // database type reads application.current_version.
                if (inDatabase.DatabaseType == DatabaseTypes.InformixODBC || inDatabase.DatabaseType == DatabaseTypes.MSSQLServer)
                {
                    versionTable = inDatabase.GetDataTable("select version from dbinfo", System.Data.CommandType.Text);
                    // Only the first row is read. An empty table throws here, and the catch below
                    // wraps that error.
                    version = versionTable.Rows[0]["version"].ToString();
                }
                else
                {
                    versionTable = inDatabase.GetDataTable("select current_version from application", System.Data.CommandType.Text);
                    version = versionTable.Rows[0]["current_version"].ToString();
                }
            }
            catch (Exception ex)
            {
                // The original error is kept as the inner exception. The message names the
                // provider.
                throw new Exception("Can not determine database version for database " + inDatabase.ProviderName, ex);
            }


            // Parsing happens outside the try, so a stored value that cannot be parsed raises
            // ParseVersion's exception instead of the one above.
            return new BravilioVersion(version);
        }

        /// <summary>
        /// Sets the database version on the database table to the provided value
        /// </summary>
        /// <param name="inDatabase">Database to set the version on</param>
        /// <param name="inVersion">Version object to store</param>
        public static void SetDatabaseVersion(Database inDatabase, BravilioVersion inVersion)
        {
            try
            {
                if (inDatabase.DatabaseType == DatabaseTypes.InformixODBC || inDatabase.DatabaseType == DatabaseTypes.MSSQLServer)
                {
                    System.Data.DataTable versionTable = inDatabase.GetDataTable("select version from dbinfo", System.Data.CommandType.Text);
                    // A dbinfo with no row gets a row inserted. Otherwise the update, having no
                    // where clause, writes every row.
                    if (versionTable.Rows.Count == 0)
                    {
                        inDatabase.Execute("insert into dbinfo (version) values ('" + (string)inVersion + "')", System.Data.CommandType.Text);
                    }
                    else
                    {
                        inDatabase.Execute("update dbinfo set version = '" + (string)inVersion + "'", System.Data.CommandType.Text);
                    }
                }
                else
                {
                    // The application table is only updated. If it has no row, nothing is written
                    // and no error is raised.
                    inDatabase.Execute("update application set current_version = '" + (string)inVersion + "'", System.Data.CommandType.Text);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Can not set database version for database " + inDatabase.ProviderName, ex);
            }


        }

        /// <summary>
        /// Pulls a version object out of the allowed transfer version in the database provided
        /// </summary>
        /// <param name="inDatabase">Database to pull data from</param>
        /// <returns>Version object for allowed version</returns>
        public static BravilioVersion GetAllowedTransferVersion(Database inDatabase)
        {
            string version = null;
            System.Data.DataTable versionTable = null;
            try
            {
                if (inDatabase.DatabaseType == DatabaseTypes.InformixODBC || inDatabase.DatabaseType == DatabaseTypes.MSSQLServer)
                {
                    versionTable = inDatabase.GetDataTable("Select ALOWD_IMPRT_VRSN From DBINFO", System.Data.CommandType.Text);
                    version = versionTable.Rows[0]["ALOWD_IMPRT_VRSN"].ToString();
                }
                else
                {
                    versionTable = inDatabase.GetDataTable("Select ALOWD_IMPRT_VRSN From APPLICATION", System.Data.CommandType.Text);
                    version = versionTable.Rows[0]["ALOWD_IMPRT_VRSN"].ToString();
                }
            }
            // Maybe we just don't have ALOWD_IMPRT_VRSN yet?
            catch
            {
                // Any failure, such as a missing column or an empty table, gives this default. It
                // parses to major -1, which TransferCompare ranks below any version with a
                // non-negative major.
                version = "-1.0.0";
            }

            return new BravilioVersion(version);
        }

        /// <summary>
        /// Sets the database allowed transfer version on the database table to
        /// the provided value
        /// </summary>
        /// <param name="inDatabase">Database to set the version on</param>
        /// <param name="inVersion">Version object to store</param>
        public static void SetAllowedTransferVersion(Database inDatabase, BravilioVersion inVersion)
        {
            try
            {
                if (inDatabase.DatabaseType == DatabaseTypes.InformixODBC || inDatabase.DatabaseType == DatabaseTypes.MSSQLServer)
                {
                    // This follows the same insert-or-update rule as SetDatabaseVersion, but for
                    // the ALOWD_IMPRT_VRSN column.
                    System.Data.DataTable versionTable = inDatabase.GetDataTable("select ALOWD_IMPRT_VRSN from dbinfo", System.Data.CommandType.Text);
                    if (versionTable.Rows.Count == 0)
                    {
                        inDatabase.Execute("insert into dbinfo (ALOWD_IMPRT_VRSN) values ('" + (string)inVersion + "')", System.Data.CommandType.Text);
                    }
                    else
                    {
                        inDatabase.Execute("update dbinfo set ALOWD_IMPRT_VRSN = '" + (string)inVersion + "'", System.Data.CommandType.Text);
                    }
                }
                else
                {
                    // As with the version, the application path only updates existing rows.
                    inDatabase.Execute("update application set ALOWD_IMPRT_VRSN = '" + (string)inVersion + "'", System.Data.CommandType.Text);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Can not set allowed transfer version for database " + inDatabase.ProviderName, ex);
            }
        }
    }
}
