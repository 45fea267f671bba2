/*
 * Describes one I2C address taken from a DorlenexMap: its address, alias, manufacturer and device
 * name, a composed full name and tooltip, and the value paths the device offers. FillDeviceList
 * walks the map's addresses. For each address with a file description it gathers value paths
 * through GetValues and calls the full constructor; otherwise it uses the address-and-alias
 * constructor. Both public constructors derive FullName and TooltipText once from the other
 * fields, and the properties are set only in the constructors and Clone.
 */
using System;
using System.Collections.Generic;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio {
    public class MappedDeviceDescription : ICloneable, IEquatable<MappedDeviceDescription> {

        //Fields ........................................................................

        private readonly List<DorlenexValuePath> m_values;

        //Constructors ..................................................................

        private MappedDeviceDescription() {
            // Used only by Clone, which overwrites every property; the empty list here receives
            // the cloned value paths.
            AliasName = string.Empty;
            DeviceName = string.Empty;
            FullName = string.Empty;
            Address = new I2cAddress();
            ManufacturerName = string.Empty;
            TooltipText = string.Empty;
            m_values = new List<DorlenexValuePath>();
        }

        /// <summary>
        /// With no manufacturer, device or values, FullName becomes the alias with the address in
        /// brackets, or just the address when the alias is null or empty.
        /// </summary>
        public MappedDeviceDescription(I2cAddress i2c_address, String alias_name) {
            Address = i2c_address;
            ManufacturerName = string.Empty;
            DeviceName = string.Empty;
            m_values = new List<DorlenexValuePath>();
            AliasName = (alias_name != null) ? alias_name : string.Empty;
            SetFullName();
            SetTooltipDescription();
        }

        public MappedDeviceDescription(I2cAddress address, String manufacturer_name, String device_name, String alias_name, List<DorlenexValuePath> values ) {

            if (alias_name == null) {
                alias_name = string.Empty;
            }

            if (manufacturer_name == null) {
                manufacturer_name = string.Empty;
            }

            if (device_name == null) {
                device_name = string.Empty;
            }
            
            Address = address;
            ManufacturerName = manufacturer_name;
            DeviceName = device_name;
            AliasName = alias_name;
            // The caller's list is kept by reference, not copied, so later changes to it show
            // through ValueCount and GetValue.
            m_values = values;
            SetFullName();
            SetTooltipDescription();
        }

        //Methods .......................................................................

        private void SetTooltipDescription()
        {
            // Builds one CRLF-terminated line per field; the device type and manufacturer lines
            // are left out when empty, while the address line is always present.
            String desc = String.Empty;

            if (DeviceName.Length > 0)
                desc += String.Format( "Device Type: {0}\r\n", DeviceName );

            if (ManufacturerName.Length > 0)
                desc += String.Format( "Device Manufacturer: {0}\r\n", ManufacturerName );

            desc += String.Format( "I2C Address: {0}\r\n", Address );

            TooltipText = desc;            
        }

        /// <summary>
        /// Takes the first rule that applies. A non-empty alias gives 'alias [address]'. Otherwise
        /// a non-empty manufacturer and device are joined with no space, e.g. 'Mf' and 'Dev' give
        /// 'MfDev [address]'. Otherwise the address string is used alone. All four inputs must be
        /// set before this runs.
        /// </summary>
        private void SetFullName()
        {
            if (AliasName.Length > 0) {
                FullName = String.Format( "{0} [{1}]", AliasName, Address ); 
            }
            else {
                if (ManufacturerName.Length > 0 && DeviceName.Length > 0) {
                    FullName = String.Format( "{0}{1} [{2}]", ManufacturerName, DeviceName, Address );
                }
                else {
                    FullName = Address.ToString();
                }
            }
        }

        //Properties ....................................................................

        public I2cAddress Address {
            get;
            private set;
        }

        public string AliasName {
            get;
            private set;
        }

        public String DeviceName {
            get;
            private set;
        }

        public String FullName {
            get;
            private set;
        }

        public String ManufacturerName {
            get;
            private set;
        }
        
        public String TooltipText {
            get;
            private set;
        }

        public int ValueCount {
            get { return m_values.Count; }
        }

        /// <summary>
        /// The index goes straight to the list, so anything outside 0..ValueCount-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public DorlenexValuePath GetValue( int index ) {
            return m_values[index];
        }

        /// <summary>
        /// Produces one path per value Id, in group order and then value order. Each path carries
        /// the manufacturer and device name from the map's description of the address, or empty
        /// strings when there is no description or a field is null.
        /// </summary>
        public static List<DorlenexValuePath> GetValues( I2cAddress i2c_address, DorlenexMap map ) {
            DorlenexMaster master = new DorlenexMaster( null, map );
            List<DorlenexValuePath> dorlenex_list = new List<DorlenexValuePath>();
            DorlenexMaster.ValueGroups groups = master.GetValueGroups( i2c_address );

            string manufacturer = String.Empty;
            string device_name = String.Empty;
            DorlenexMap.Device device = map.GetDorlenexFileDescription( i2c_address );
            if (device != null) {
                if (device.manufacturer != null)
                    manufacturer = device.manufacturer;
                if (device.name != null)
                    device_name = device.name;
            }

            foreach (DorlenexMaster.ValueGroups.ValueGroup group in groups) {
                foreach (DorlenexMaster.ValueGroups.ValueGroup.Value value in group) {
                    string name = value.Id;
                    DorlenexValuePath dorlenex_path = new DorlenexValuePath( manufacturer, device_name, name );

                    dorlenex_list.Add( dorlenex_path );
                }
            }

            return dorlenex_list;

        }

        public static void FillDeviceList( List<MappedDeviceDescription> list, DorlenexMap map ) {

            // The list is emptied first, so it ends up holding one entry per address in
            // map.I2cAddresses.
            list.Clear();

            foreach (I2cAddress address in map.I2cAddresses) {

                DorlenexMap.Device device = map.GetDorlenexFileDescription( address );

                if (device != null) {
                    // The constructor turns a null manufacturer, name or alias from the map into
                    // an empty string.
                    list.Add( new MappedDeviceDescription( address, device.manufacturer, device.name, map.GetAlias( address ), GetValues( address, map ) ) );
                }
                else {
                    list.Add( new MappedDeviceDescription( address, map.GetAlias( address ) ) );
                }
            }
        }

        #region ICloneable Members

        public object Clone() {
            MappedDeviceDescription mdd = new MappedDeviceDescription();
            // String.Clone returns the same instance, which is harmless because strings are
            // immutable. The address and each value path are cloned, so the copy shares no list
            // with this object.
            mdd.AliasName = (string)this.AliasName.Clone();
            mdd.DeviceName = (string)this.DeviceName.Clone();
            mdd.FullName = (string)this.FullName.Clone();
            mdd.Address = (I2cAddress)this.Address.Clone();
            mdd.ManufacturerName = (string)this.ManufacturerName.Clone();
            mdd.TooltipText = (string)this.TooltipText.Clone();

            foreach (DorlenexValuePath value in m_values) {
                mdd.m_values.Add( (DorlenexValuePath)value.Clone() );
            }

            return mdd;
        }

        /// <summary>
        /// Two descriptions are equal when all six properties match and their value lists have the
        /// same length with pairwise equal entries in the same order.
        /// </summary>
        public bool Equals( MappedDeviceDescription other ) {
            if (other == null) {
                return false;
            }

            if (object.ReferenceEquals( other, this )) {
                return true;
            }


            if (!this.AliasName.Equals( other.AliasName )) {
                return false;
            }
            if (!this.DeviceName.Equals( other.DeviceName )) {
                return false;
            }
            if (!this.FullName.Equals( other.FullName )) {
                return false;
            }
            if (!this.Address.Equals( other.Address )) {
                return false;
            }
            if (!this.ManufacturerName.Equals( other.ManufacturerName )) {
                return false;
            }
            if (!this.TooltipText.Equals( other.TooltipText )) {
                return false;
            }
            if (this.m_values.Count != other.m_values.Count) {
                return false;
            }
            for (int i = 0; i < m_values.Count; ++i) {
                if (!this.m_values[i].Equals( other.m_values[i] )) {
                    return false;
                }
            }

            return true;
        }

        #endregion


        public override bool Equals( Object obj ) {
            // The as-cast turns null or any other type into null, which the typed overload reports
            // as not equal.
            return Equals( obj as MappedDeviceDescription );
        }

        public override int GetHashCode() {

            // XORs the same fields that Equals compares, so equal objects hash alike; the
            // value-path part does not depend on list order.
            int hash = 0;

            hash ^= this.AliasName.GetHashCode();
            hash ^= this.DeviceName.GetHashCode();
            hash ^= this.FullName.GetHashCode();
            hash ^= this.Address.GetHashCode();
            hash ^= this.ManufacturerName.GetHashCode();
            hash ^= this.TooltipText.GetHashCode();

            foreach (DorlenexValuePath value in m_values) {
                hash ^= value.GetHashCode();
            }

            return hash;
        }
    }
}
