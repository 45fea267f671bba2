/*
 * Holds a device value reference as three fields (manufacturer, device name and value name) and
 * keeps them in step with a single path string that joins them with '|' after escaping. The
 * field-wise constructor builds the path with InsertEscapes. The path constructor goes the other
 * way through ExtractPath, which splits on '|' and runs RemoveEscapes on each part. All four
 * fields live in the inherited Values store, and the getters read them back with an empty-string
 * default.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using brabevex.I2cApi.DotNet;


namespace brabevex.I2cStudio {
    [Serializable]
    public class DorlenexValuePath : ConfigurationStorage {

        /// <summary>
        /// Keys into the inherited Values store; VALUE_PATH is also the name passed to the base
        /// constructor.
        /// </summary>
        private const String DEVICE_NAME = "DorlenexDeviceName";
        private const String MANUFACTURER = "DorlenexManufacturer";
        private const String VALUE_PATH = "DorlenexValuePath";
        private const String VALUE_NAME = "DorlenexValueName";

        /// <summary>
        /// Inside a path, '#0' stands for a literal '|' and '#1' for a literal '#', so no '|'
        /// remains inside a part and a plain Split finds only the two real separators.
        /// </summary>
        private const Char SEPARATOR = '|';
        private const Char ESCAPE = '#';
        private const Char ESCAPED_SEPARATOR = '0';
        private const Char ESCAPED_ESCAPE = '1';


        public DorlenexValuePath() : base( VALUE_PATH, new Version( 1, 0 ) ) {
            Values[DEVICE_NAME] = string.Empty;
            Values[MANUFACTURER] = string.Empty;
            Values[VALUE_PATH] = string.Empty;
            Values[VALUE_NAME] = string.Empty;
        }

        /// <summary>
        /// The path must hold exactly three '|'-separated fields, or ExtractPath throws
        /// ArgumentException.
        /// </summary>
        public DorlenexValuePath(String value_path ) : base( VALUE_PATH, new Version( 1, 0 ) ) {
            Values[DEVICE_NAME] = string.Empty;
            Values[MANUFACTURER] = string.Empty;
            Values[VALUE_PATH] = value_path;
            Values[VALUE_NAME] = string.Empty;
            ExtractPath();
        }

        public DorlenexValuePath(String manufacturer, String device_name, String value_name ) : base( VALUE_PATH, new Version( 1, 0 ) ) {
            Values[DEVICE_NAME] = device_name;
            Values[MANUFACTURER] = manufacturer;
            Values[VALUE_NAME] = value_name;
            // Example: parts 'A|B', 'C#D', 'E' give 'A#0B|C#1D|E'. With the two-argument
            // constructor the value name is empty, so the path ends in a trailing '|' and still
            // splits into three fields.
            Values[VALUE_PATH] = InsertEscapes( Manufacturer ) + SEPARATOR + InsertEscapes( DeviceName ) + SEPARATOR + InsertEscapes( ValueName );
        }

        public DorlenexValuePath(String manufacturer, String device_name ) : this( manufacturer, device_name, string.Empty ) {
        }

        protected DorlenexValuePath(SerializationInfo info, StreamingContext context) : base( info, context ) {
        }

        public String DeviceName {
            get { return GetValueWithDefault<String>( DEVICE_NAME, string.Empty ); }
        }

        public String Manufacturer {
            get { return GetValueWithDefault<String>( MANUFACTURER, string.Empty ); }
        }

        public String ValueName {
            get { return GetValueWithDefault<String>( VALUE_NAME, string.Empty ); }
        }

        public String ValuePath {
            get { return GetValueWithDefault<String>( VALUE_PATH, string.Empty ); }
        }

        /// <summary>
        /// Turns each '#' plus the character after it into one output character: '0' gives '|', '1'
        /// gives '#', and anything else is copied as is, so '#x' becomes 'x'. All other characters
        /// are copied one at a time.
        /// </summary>
        private String RemoveEscapes(String text) {
            StringBuilder builder = new StringBuilder();
            Int32 i = 0;

            while (i < text.Length) {
                if (text[i] == ESCAPE) {
                    if (text[i + 1] == ESCAPED_SEPARATOR) {
                        builder.Append( SEPARATOR );
                    }
                    else if (text[i + 1] == ESCAPED_ESCAPE) {
                        builder.Append( ESCAPE );
                    }
                    else {
                        builder.Append( text[i + 1] );
                    }
                    i += 2;
                }
                else {
                    builder.Append( text[i] );
                    ++i;
                }
            }

            return builder.ToString();
        }

        private String InsertEscapes(String text) {
            StringBuilder builder = new StringBuilder();

            foreach (Char item in text) {
                switch (item) {
                    case ESCAPE:
                        builder.Append( ESCAPE );
                        builder.Append( ESCAPED_ESCAPE );
                        break;

                    case SEPARATOR:
                        builder.Append( ESCAPE );
                        builder.Append( ESCAPED_SEPARATOR );
                        break;

                    default:
                        builder.Append( item );
                        break;
                }
            }

            return builder.ToString();
        }

        private void ExtractPath() {
            // Example: 'A#0B|C#1D|E' splits into 'A#0B', 'C#1D' and 'E', which unescape to 'A|B',
            // 'C#D' and 'E'. A path with more or fewer than two unescaped '|' is rejected.
            Object[] values = ValuePath.Split( SEPARATOR );

            if (values.Length != 3) {
                throw new ArgumentException( "Invalid Path" );
            }

            SetManufacturer( RemoveEscapes( (String)values[0] ) );
            SetDeviceName( RemoveEscapes( (String)values[1] ) );
            SetValueName( RemoveEscapes( (String)values[2] ) );
        }

        private void SetDeviceName(String device_name) {
            Values[DEVICE_NAME] = device_name;
        }

        private void SetManufacturer(String manufacturer) {
            Values[MANUFACTURER] = manufacturer;
        }

        private void SetValueName(String value_name) {
            Values[VALUE_NAME] = value_name;
        }

        private void SetValuePath(String value_path) {
            Values[VALUE_PATH] = value_path;
        }

        public override string ToString() {
            return ValuePath;
        }
    }
}
