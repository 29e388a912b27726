/*
 * Named values passed between pages on navigation: a serializable dictionary from string keys to
 * objects, with a protected constructor used for deserialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bravilio.NH.ViewModel
{
  [Serializable()]
  public class ViewModelParameters : Dictionary<string, object>
  {
    public ViewModelParameters(int size=0)
    : base(size)
    {

    }
    protected ViewModelParameters(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {

    }

  }
}
