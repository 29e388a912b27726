using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

namespace Bravilio.NH.Model {
	/// <summary>
	/// Given that SortedList needs a key for insertion
	/// we will use our structure to cache both the key
	/// and the lookup value object.
	/// </summary>
	public class LookupValuesList : SortedList<string, LookupValueModel> {
		public LookupValuesList( int initialSize = 5 )
			: base( initialSize ) {
		}

		/// <summary>
		/// The lookup's Value becomes the sort key, so adding two lookups with the same Value
		/// throws rather than replacing the first.
		/// </summary>
		public void Add( LookupValueModel inLookup ) {
			Add( inLookup.Value, inLookup );
		}

		/// <summary>
		/// Linear scan in key order; returns the first match on description, or null when none
		/// matches, including on an empty list.
		/// </summary>
		public LookupValueModel FindByDescription( string inDescription ) {
			foreach( var lookup in this ) {
				if( lookup.ValDesc == inDescription ) {
					return lookup;
				}
			}
			return null;
		}

		/// <summary>
		/// Hides the base enumerator so foreach yields lookup models instead of key/value pairs;
		/// code holding this only as a SortedList still gets pairs.
		/// </summary>
		new public IEnumerator<LookupValueModel> GetEnumerator() {
			return Values.GetEnumerator();
		}

		public LookupValuesList ShallowCopy() {
			LookupValuesList newL = new LookupValuesList( this.Count );
			foreach(LookupValueModel lookup in this) {
				newL.Add( lookup );
			}
			return newL;
		}

		// convenience method to protect the internal name of collection
		public ObservableCollection<LookupValueModel> Values {
			// Builds a new collection on every read, so changes to it never reach this list.
			get {
				return new ObservableCollection<LookupValueModel>( base.Values );
			}
		}
	}
}
