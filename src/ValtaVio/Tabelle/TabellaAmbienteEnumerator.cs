/*
 * Wraps the enumerator of a TabellaAmbiente's InnerHash, handing back keys and values cast to
 * string and passing MoveNext, Reset, Entry and Current straight through.
 */
using System.Collections;
namespace ValtaVio.Tabelle {
	//
	// AmbienteEnumerator for enumerating Ambiente on a field.
	//
	public class TabellaAmbienteEnumerator : IDictionaryEnumerator {
		private IDictionaryEnumerator innerEnumerator;

		/// <summary>
		/// The inner enumerator is taken once here, so Reset rewinds that same enumerator rather
		/// than fetching a new one from the table.
		/// </summary>
		internal TabellaAmbienteEnumerator(TabellaAmbiente enumerable) {
			innerEnumerator = enumerable.InnerHash.GetEnumerator();
		}

		public string Key { 
			get { 
				return (string) innerEnumerator.Key; 
			}
		}

		object IDictionaryEnumerator.Key {
			get { 
				return Key; 
			}
		}

		public string Value {
			get { 
				return (string) innerEnumerator.Value; 
			}
		}

		object IDictionaryEnumerator.Value {
			get { 
				return Value; 
			}
		}

		public DictionaryEntry Entry {
			get { 
				return innerEnumerator.Entry;			}
		}

		public void Reset() {
			innerEnumerator.Reset();
		}

		public bool MoveNext() {
			return innerEnumerator.MoveNext();
		}

		public object Current {
			get { 
				return innerEnumerator.Current; 
			}
		}
	}
}
