/*
 * Holds a window size and one string value as a plain serializable settings object.
 */
using System;
using System.Drawing;

namespace Zallenix.Core
{
  [Serializable()]
  public class ZallenixSystemSettings
  {
    private Size _windowSize;
    private string _someValue;

    public Size WindowSize
    {
      get { return _windowSize; }
      set { _windowSize = value; }
    }

    public string SomeValue
    {
      get { return _someValue; }
      set { _someValue = value; }
    }
  }
}
