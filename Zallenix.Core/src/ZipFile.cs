using System;
using System.IO;
using System.Linq;

namespace Zallenix.Core
{
  /// <summary>
  /// A zip archive, written with the encryption its EncryptionType names, under the archive key of
  /// this library (callers pass no password). Open reads an existing archive, whose type it then
  /// tells, or starts a new one; Add puts files in (replacing entries of the same name); Close
  /// writes the archive.
  /// </summary>
  public class ZipFile : IDisposable
  {
    public enum EncryptionTypes
    {
      None = 0,
      NoEncryption = None,
      Password,
      EnableFullEncryption,
      ZALLENIX_ENCRYPTION_VER2
    }

    private const string ArchiveKey = "Zx#Core.Archive/2";

    private Ionic.Zip.ZipFile _archive;

    public string ZipFileName { get; set; }

    public EncryptionTypes EncryptionType { get; set; }

    public void Open()
    {
      if (File.Exists(ZipFileName))
      {
        _archive = Ionic.Zip.ZipFile.Read(ZipFileName);
        Ionic.Zip.ZipEntry first = _archive.Entries.FirstOrDefault(e => !e.IsDirectory);
        if (first != null)
        {
          EncryptionType = ToEncryptionType(first.Encryption);
        }
      }
      else
      {
        _archive = new Ionic.Zip.ZipFile(ZipFileName);
      }
    }

    /// <summary>
    /// Adds a file, or the files a wildcard name matches (e.g. dir\*.*), under folderInZip.
    /// </summary>
    public void Add(string inFileName, string inFolderInZip)
    {
      string fileName = Path.GetFileName(inFileName);
      string[] files = fileName.IndexOfAny(new char[] { '*', '?' }) >= 0
        ? Directory.GetFiles(Path.GetDirectoryName(inFileName), fileName)
        : new string[] { inFileName };

      _archive.Encryption = ToAlgorithm(EncryptionType);
      _archive.Password = EncryptionType == EncryptionTypes.NoEncryption ? null : ArchiveKey;
      foreach (string file in files)
      {
        _archive.UpdateFile(file, inFolderInZip);
      }
    }

    public void Extract(string inDirectory)
    {
      foreach (Ionic.Zip.ZipEntry entry in _archive.Entries)
      {
        ExtractEntry(entry, inDirectory);
      }
    }

    public void Close()
    {
      if (_archive != null)
      {
        _archive.Save();
        _archive.Dispose();
        _archive = null;
      }
    }

    public void Dispose()
    {
      if (_archive != null)
      {
        _archive.Dispose();
        _archive = null;
      }
    }

    /// <summary>
    /// Adds one file to an archive, creating the archive with the given encryption if it is new.
    /// </summary>
    public static void Zip(string inZipFileName, string inFileName, EncryptionTypes inEncryptionType)
    {
      using (ZipFile zip = new ZipFile())
      {
        zip.ZipFileName = inZipFileName;
        zip.EncryptionType = inEncryptionType;
        zip.Open();
        zip.Add(inFileName, "");
        zip.Close();
      }
    }

    /// <summary>
    /// Extracts the entry of that name into a folder.
    /// </summary>
    public static void Unzip(string inZipFileName, string inDirectory, string inEntryName)
    {
      using (Ionic.Zip.ZipFile archive = Ionic.Zip.ZipFile.Read(inZipFileName))
      {
        ExtractEntry(archive[inEntryName], inDirectory);
      }
    }

    private static void ExtractEntry(Ionic.Zip.ZipEntry inEntry, string inDirectory)
    {
      if (inEntry.Encryption == Ionic.Zip.EncryptionAlgorithm.None)
        inEntry.Extract(inDirectory, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
      else
        inEntry.ExtractWithPassword(inDirectory, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently, ArchiveKey);
    }

    private static Ionic.Zip.EncryptionAlgorithm ToAlgorithm(EncryptionTypes inType)
    {
      switch (inType)
      {
        case EncryptionTypes.Password:
          return Ionic.Zip.EncryptionAlgorithm.PkzipWeak;
        case EncryptionTypes.EnableFullEncryption:
          return Ionic.Zip.EncryptionAlgorithm.WinZipAes128;
        case EncryptionTypes.ZALLENIX_ENCRYPTION_VER2:
          return Ionic.Zip.EncryptionAlgorithm.WinZipAes256;
        default:
          return Ionic.Zip.EncryptionAlgorithm.None;
      }
    }

    private static EncryptionTypes ToEncryptionType(Ionic.Zip.EncryptionAlgorithm inAlgorithm)
    {
      switch (inAlgorithm)
      {
        case Ionic.Zip.EncryptionAlgorithm.PkzipWeak:
          return EncryptionTypes.Password;
        case Ionic.Zip.EncryptionAlgorithm.WinZipAes128:
          return EncryptionTypes.EnableFullEncryption;
        case Ionic.Zip.EncryptionAlgorithm.WinZipAes256:
          return EncryptionTypes.ZALLENIX_ENCRYPTION_VER2;
        default:
          return EncryptionTypes.NoEncryption;
      }
    }
  }
}
