using System;
using System.Collections;
using brabevex.I2cApi.DotNet;
using brabevex.I2cStudio.CommonControls;

namespace brabevex.I2cStudio
{
	public class PlugInList
	{
		private ulong m_current_tag = 0;
		/// <summary>
		/// The three lists are parallel: index i in each describes the same entry, so every insert
		/// and remove must touch all three.
		/// </summary>
		private ArrayList m_tags = new ArrayList();
		private ArrayList m_addresses = new ArrayList();
		private ArrayList m_plugins = new ArrayList();

		private PlugInManager Manager = null;

		/// <summary>
		/// Paired by index with m_pluginstandard; both arrays must keep the same length and order.
		/// </summary>
		private ushort[] m_i2cStandard = { 11, 12, 80 };
		private string[] m_pluginstandard = { "Smart Battery Data", "Smart Battery Charger", "PCF 8570" };

		public PlugInList(PlugInManager manager)
		{
			this.Manager = manager;

		}
		
		public void Remove(string tag)
		{
			for ( int i = 0; i < m_tags.Count; i++)
			{
				if(((string)m_tags[i]).Equals(tag) )
				{
					m_tags.RemoveAt(i);
					m_addresses.RemoveAt(i);
					m_plugins.RemoveAt(i);
					return;
				}
			}//for
		}//remove

		public void Remove(I2cAddress a)
		{
			for ( int i = 0; i < m_tags.Count; i++)
			{
				if(((I2cAddress)m_addresses[i])== a )
				{
					m_tags.RemoveAt(i);
					m_addresses.RemoveAt(i);
					m_plugins.RemoveAt(i);
					return;
				}
			}//for
		}//remove

		public void Set(I2cAddress a, PlugInManager.Device d)
		{
			// Removing first keeps at most one entry per address, so Set replaces rather than
			// duplicates.
			Remove(a);

			int i=0;
			
			// Ab ans Ende der Liste, suche Einfügestelle
			for ( i = m_tags.Count-1; i >= 0; i--)
			{
				if(((I2cAddress)m_addresses[i])< a )
					break;
			}
			m_addresses.Insert(i+1, a);
			m_plugins.Insert(i+1, d);
			// Tags come from a counter that only grows, so a tag is never reused after removal,
			// even by InitList.
			m_tags.Insert(i+1, m_current_tag.ToString());
			m_current_tag++;
		}//Set

		public string GetTagAt(int i)
		{
			return (string)m_tags[i];
		}

		public I2cAddress GetAddressAt(string tag)
		{
			for ( int i = 0; i < m_tags.Count; i++)
			{
				if(((string)m_tags[i]).Equals(tag) )
				{
					return ((I2cAddress)m_addresses[i]);
				}
			}//for
			// Returns null when no entry carries the tag.
			return null;
		}//GetAddressAt

		public PlugInManager.Device GetDeviceAt(string tag)
		{
			for ( int i = 0; i < m_tags.Count; i++)
			{
				if(((string)m_tags[i]).Equals(tag) )
				{
					return ((PlugInManager.Device)m_plugins[i]);
				}
			}//for
			return null;
		}//GetDeviceAt

		public int Count
		{
			get {return m_tags.Count;}
		}

		public void InitList()
		{
			m_tags.Clear();
			m_addresses.Clear();
			m_plugins.Clear();
			ArrayList RegisteredAddresses = Manager.RegisteredAddresses;

			for (int i = 0; i < RegisteredAddresses.Count; i++)
			{
				I2cAddress adr = (I2cAddress)RegisteredAddresses[i];
				PlugInManager.Device d = Manager[adr];
				Set( adr, d);
			}

		}//InitList

		private bool DeregistrationRequired(I2cAddress adr, PlugInManager.Device d)
		{
			for (int i = 0; i < m_addresses.Count; i++)
			{
				I2cAddress list_adr = (I2cAddress)m_addresses[i];
				if ( list_adr == adr )
				{//Adresse in der Liste gefunden
					PlugInManager.Device elem_d = (PlugInManager.Device)m_plugins[i];
					// Only manufacturer and device name are compared; other differences in the
					// device do not trigger re-registration.
					if(d.m_manufacturer != elem_d.m_manufacturer)
						return true; //PlugIn für diese Adresse muß gewechselt werden.
					if(d.m_device_name !=elem_d.m_device_name)
						return true; //PlugIn für diese Adresse muß gewechselt werden.
					return false;// PlugIn bleibt das gleiche
				
				}//if
			}//for
			return true; //Adresse ist in der Liste nicht vorhanden
		}//DeregistrationRequired

		private bool RegistrationRequired(I2cAddress adr)
		{
			ArrayList RegisteredAddresses = Manager.RegisteredAddresses;
			for (int i = 0; i < RegisteredAddresses.Count; i++)
			{
				I2cAddress al = (I2cAddress)RegisteredAddresses[i];
				if ( al == adr )
				{
					return false;//Adresse schon vorhanden, d.h. es ist keine Registrierung nötig.
				}
			}//for
			return true;//Neuer Eintrag muß ins Manager-Objekt registriert werden.
		}//RegistrationRequired

		public void ApplyChanges()
		{//Beendet die Verwaltung der Tabelle
			//Im Manager-Objekt müssen alle Einträge die nicht in der Liste vorhanden sind, entfernt werden.(De-Registrierung)

			ArrayList RegistrierteAdressen = Manager.RegisteredAddresses;
			// Deregistration runs first so that an address whose plug-in changed is free when the
			// second loop registers it again.
			for (int i = 0; i < RegistrierteAdressen.Count; i++)
			{
				I2cAddress adr = (I2cAddress)RegistrierteAdressen[i];
				PlugInManager.Device d = Manager[adr];
				if(DeregistrationRequired(adr,d))
				{
					Manager.DeregisterDevice(adr);
				}

			}//for
		

			for (int i = 0; i < m_addresses.Count; i++)
			{
				// Addresses still registered with an unchanged plug-in are skipped, so they are
				// not registered twice.
				if (RegistrationRequired((I2cAddress)m_addresses[i]))
				{
					Manager.RegisterDevice((I2cAddress)m_addresses[i],(PlugInManager.Device)m_plugins[i]);
				}
		
			}//For
		}//ApplyChanges

		public void AddDefaultPlugins()
		{//Legt für die I2c Komponenten der Standard-Hardwaregeräte die entsprechenen PlugIns an.
			ArrayList SupportedDevices =  Manager.SupportedDevices;
			for (int i = 0; i < m_i2cStandard.Length; i++)
			{
				I2cAddress adr = new I2cAddress( m_i2cStandard[i],false);
				for (int j = 0; j < SupportedDevices.Count; j++)
				{
					PlugInManager.Device device = (PlugInManager.Device)SupportedDevices[j];
					// Devices are matched by name only; if no supported device has the name, that
					// address is skipped silently.
					if (device.m_device_name.Equals(m_pluginstandard[i]))
					{
						Set(adr, device);
						break;
					}

				}//for j
			}//for i
		}

	}//class
}//namespace
