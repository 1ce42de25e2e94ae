/*
 * Holds a postal-style address and a coordinate pair as plain strings. Each public property reads
 * and writes only its own private field, with no checks, trimming or conversion, so any value is
 * kept exactly as given, null and empty strings included. OlxUserData holds an instance of it as
 * its showroom_address.
 */
using System.Diagnostics;

namespace Obsalin
{
    public class OlxShowroomAddress
    {

        /// <summary>
        /// Each backing field is hidden from the debugger's variable view, so a value shows once,
        /// through its property, rather than twice when an instance is inspected.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _pincode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _addressLine1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _addressLine2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _locality;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _city;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _state;

        /// <summary>
        /// Latitude and longitude stay as strings; code that needs numbers must parse them itself
        /// and must handle text that is not a valid number.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _latitude;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _longitude;

        /// <summary>
        /// Pincode is the only property here in Pascal case while the rest start lowercase;
        /// reflection-based code sees these names exactly as spelled, so renaming one changes the
        /// public shape of the type.
        /// </summary>
        public string Pincode
        {
            get
            {
                return this._pincode;
            }
            set
            {
                this._pincode = value;
            }
        }

        public string addressLine1
        {
            get
            {
                return this._addressLine1;
            }
            set
            {
                this._addressLine1 = value;
            }
        }

        public string addressLine2
        {
            get
            {
                return this._addressLine2;
            }
            set
            {
                this._addressLine2 = value;
            }
        }

        public string locality
        {
            get
            {
                return this._locality;
            }
            set
            {
                this._locality = value;
            }
        }

        public string city
        {
            get
            {
                return this._city;
            }
            set
            {
                this._city = value;
            }
        }

        public string state
        {
            get
            {
                return this._state;
            }
            set
            {
                this._state = value;
            }
        }

        public string latitude
        {
            get
            {
                return this._latitude;
            }
            set
            {
                this._latitude = value;
            }
        }

        public string longitude
        {
            get
            {
                return this._longitude;
            }
            set
            {
                this._longitude = value;
            }
        }

        /// <summary>
        /// The empty constructor leaves every field null until its setter runs.
        /// </summary>
        public OlxShowroomAddress()
        {
        }
    }
}
