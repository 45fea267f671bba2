using System;
using System.Collections.Generic;

namespace brabevex.I2cStudio
{
   /// <summary>
   /// A bounded key/value cache: past Limit items the item added first is dropped. The indexer
   /// returns the cached value, or the default (null) if the key is not cached.
   /// </summary>
   public class CacheGeneric<TKey, TValue> : IDisposable
   {
      private readonly Dictionary<TKey, TValue> m_items = new Dictionary<TKey, TValue>();
      private readonly Queue<TKey> m_order = new Queue<TKey>();
      private int m_limit = int.MaxValue;

      public int Limit
      {
         get { return m_limit; }
         set { m_limit = value; Trim(); }
      }

      public int Count
      {
         get { return m_items.Count; }
      }

      public TValue this[TKey key]
      {
         get
         {
            TValue value;
            m_items.TryGetValue(key, out value);
            return value;
         }
      }

      public void Add(TKey key, TValue value)
      {
         m_items.Add(key, value);
         m_order.Enqueue(key);
         Trim();
      }

      public void AddOrOverwrite(TKey key, TValue value)
      {
         if (m_items.ContainsKey(key))
            m_items[key] = value;
         else
            Add(key, value);
      }

      public void Clear()
      {
         m_items.Clear();
         m_order.Clear();
      }

      public void Dispose()
      {
         Clear();
      }

      private void Trim()
      {
         while ((m_items.Count > m_limit) && (m_order.Count > 0))
            m_items.Remove(m_order.Dequeue());
      }
   }
}
