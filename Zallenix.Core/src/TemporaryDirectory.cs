using System;

namespace Zallenix.Core
{
  /// <summary>
  /// An empty folder of its own under the system temporary folder, removed with everything in it
  /// on Dispose.
  /// </summary>
  public class TemporaryDirectory : IDisposable
  {
    private string _path;

    public TemporaryDirectory()
    {
      _path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Zallenix." + Guid.NewGuid().ToString("N"));
      System.IO.Directory.CreateDirectory(_path);
    }

    public string Path
    {
      get { return _path; }
    }

    /// <summary>
    /// A path inside the folder that no file has yet.
    /// </summary>
    public string NewFilename()
    {
      string fileName;
      do
      {
        fileName = System.IO.Path.Combine(_path, Guid.NewGuid().ToString("N") + ".tmp");
      } while (System.IO.File.Exists(fileName));

      return fileName;
    }

    public void Dispose()
    {
      if (System.IO.Directory.Exists(_path))
      {
        System.IO.Directory.Delete(_path, true);
      }
    }
  }
}
