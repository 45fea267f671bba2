using System.Collections;

namespace brabevex.I2cApi.DotNet
{
	/// A bounded key/value cache: past Limit items the oldest item is dropped.
	internal sealed class Cache
	{
		public int Limit {
			get { return m_limit; }
			set { m_limit = value; Trim(); }
		}

		public void Add( object key, object item ) {
			if (!m_items.ContainsKey( key )) m_order.Enqueue( key );
			m_items[key] = item;
			Trim();
		}

		/// The cached item, or null
		public object GetItem( object key ) { return m_items[key]; }

		public void Clear() {
			m_items.Clear();
			m_order.Clear();
		}

		private void Trim() {
			while (m_items.Count > m_limit && m_order.Count > 0) {
				m_items.Remove( m_order.Dequeue() );
			}
		}

		private Hashtable m_items = new Hashtable();
		private Queue m_order = new Queue();
		private int m_limit = int.MaxValue;
	}
}
