using System;

namespace brabevex.I2cApi.DotNet
{
	// The studio subscribes to the map's changes with standard .NET events (sender and EventArgs):
	// EntryChanged and MappingChanged raise with OnEntryChanged and OnMappingChanged.
	public sealed partial class DorlenexMap
	{
		/// <summary>
		/// The entry before (null for a new address) and after (null for a removed address) a change.
		/// </summary>
		public sealed class EntryEventArgs : EventArgs
		{
			public EntryEventArgs(Entry old_entry, Entry new_entry)
			{
				OldEntry = old_entry;
				NewEntry = new_entry;
			}

			public Entry OldEntry { get; private set; }
			public Entry NewEntry { get; private set; }
		}

		System.EventHandler<EntryEventArgs> m_entry_changed = null;
		System.EventHandler m_mapping_changed = null;

		//---------------------------------------------------------------------------
		// raised with every OnEntryChanged
		//---------------------------------------------------------------------------
		public event System.EventHandler<EntryEventArgs> EntryChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				if (m_entry_changed == null)
					OnEntryChanged += raise_EntryChanged;
				m_entry_changed += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				m_entry_changed -= value;
				if (m_entry_changed == null)
					OnEntryChanged -= raise_EntryChanged;
			}
		}

		//---------------------------------------------------------------------------
		// raised with every OnMappingChanged
		//---------------------------------------------------------------------------
		public event System.EventHandler MappingChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				if (m_mapping_changed == null)
					OnMappingChanged += raise_MappingChanged;
				m_mapping_changed += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				m_mapping_changed -= value;
				if (m_mapping_changed == null)
					OnMappingChanged -= raise_MappingChanged;
			}
		}

		void raise_EntryChanged(Entry old_entry, Entry new_entry)
		{
			System.EventHandler<EntryEventArgs> handler = m_entry_changed;
			if (handler != null)
				handler(this, new EntryEventArgs(old_entry, new_entry));
		}

		void raise_MappingChanged()
		{
			System.EventHandler handler = m_mapping_changed;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
	}
}
