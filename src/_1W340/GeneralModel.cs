/*
 * Holds a flat set of settings with preset defaults: four limit strings, a TempOrHum integer,
 * three parallel groups with one open flag, five string settings and six check flags each, plus a
 * command count and time. Every property is a plain get/set pass-through to its private field,
 * with no checks, conversion or change notification, so state changes only through the constructor
 * or a setter. Numeric-looking settings are kept as strings, so any text, including null or
 * non-numeric text, is stored exactly as given.
 */
namespace _1W340
{
    public class GeneralModel
    {
        /// <summary>
        /// The setter accepts any int, so nothing limits this to 0 or 1.
        /// </summary>
        private int _TempOrHum;

        private string _ceilingTemp;

        private string _ceilingHysteresisTemp;

        private string _offlineTemp;

        private string _offlineHysteresisTemp;

        /// <summary>
        /// Groups 1 to 3 share this layout of an open flag plus Function, Wind, Shake, Temp and
        /// Code strings, so a new setting added to one group should be added to all three.
        /// </summary>
        private bool _1isOpen;

        private string _1Function;

        private string _1Wind;

        private string _1Shake;

        private string _1Temp;

        private string _1Code;

        private bool _2isOpen;

        private string _2Function;

        private string _2Wind;

        private string _2Shake;

        private string _2Temp;

        private string _2Code;

        private bool _3isOpen;

        private string _3Function;

        private string _3Wind;

        private string _3Shake;

        private string _3Temp;

        private string _3Code;

        /// <summary>
        /// Six check flags for each group number, Gb1 through Gb3, each set on its own with no link
        /// to the group's open flag.
        /// </summary>
        private bool _gb1Check1;

        private bool _gb1Check2;

        private bool _gb1Check3;

        private bool _gb1Check4;

        private bool _gb1Check5;

        private bool _gb1Check6;

        private bool _gb2Check1;

        private bool _gb2Check2;

        private bool _gb2Check3;

        private bool _gb2Check4;

        private bool _gb2Check5;

        private bool _gb2Check6;

        private bool _gb3Check1;

        private bool _gb3Check2;

        private bool _gb3Check3;

        private bool _gb3Check4;

        private bool _gb3Check5;

        private bool _gb3Check6;

        private int _commandCount;

        /// <summary>
        /// The constructor never assigns this field, so a new instance reports 0 here.
        /// </summary>
        private int _commandTime;

        public GeneralModel()
        {
            _TempOrHum = 0;
            // Each hysteresis default sits 5 inside its limit: 125 down to 120 at the top, and -40
            // up to -35 at the bottom.
            _ceilingTemp = "125";
            _ceilingHysteresisTemp = "120";
            _offlineTemp = "-40";
            _offlineHysteresisTemp = "-35";

            // Each group starts open, with Function, Wind, Shake and Code at "0" and Temp at "25".
            _1isOpen = true;
            _1Function = "0";
            _1Wind = "0";
            _1Shake = "0";
            _1Temp = "25";
            _1Code = "0";
            // The check flags are reset through their properties rather than their fields. Each
            // setter only assigns, so the result is the same, and a bool field is already false by
            // default.
            Gb1Check1 = false;
            Gb1Check2 = false;
            Gb1Check3 = false;
            Gb1Check4 = false;
            Gb1Check5 = false;
            Gb1Check6 = false;

            _2isOpen = true;
            _2Function = "0";
            _2Wind = "0";
            _2Shake = "0";
            _2Temp = "25";
            _2Code = "0";
            Gb2Check1 = false;
            Gb2Check2 = false;
            Gb2Check3 = false;
            Gb2Check4 = false;
            Gb2Check5 = false;
            Gb2Check6 = false;

            _3isOpen = true;
            _3Function = "0";
            _3Wind = "0";
            _3Shake = "0";
            _3Temp = "25";
            _3Code = "0";
            Gb3Check1 = false;
            Gb3Check2 = false;
            Gb3Check3 = false;
            Gb3Check4 = false;
            Gb3Check5 = false;
            Gb3Check6 = false;

            _commandCount = 2;
            _commandCount = 1;
        }

        public int TempOrHum
        {
            get { return _TempOrHum; }
            set { _TempOrHum = value; }
        }

        /// <summary>
        /// The value stays a string, so callers must convert it. A failed parse is the caller's to
        /// handle, since the setter stores any text.
        /// </summary>
        public string CeilingTemp
        {
            get { return _ceilingTemp; }
            set { _ceilingTemp = value; }
        }

        public string CeilingHysteresisTemp
        {
            get { return _ceilingHysteresisTemp; }
            set { _ceilingHysteresisTemp = value; }
        }

        /// <summary>
        /// The minus sign of the "-40" and "-35" defaults is part of the stored text.
        /// </summary>
        public string OfflineTemp
        {
            get { return _offlineTemp; }
            set { _offlineTemp = value; }
        }

        public string OfflineHysteresisTemp
        {
            get { return _offlineHysteresisTemp; }
            set { _offlineHysteresisTemp = value; }
        }

        /// <summary>
        /// These properties take the field name plus a trailing 1 because a member cannot share its
        /// name with the field it wraps.
        /// </summary>
        public bool _1isOpen1
        {
            get { return _1isOpen; }
            set { _1isOpen = value; }
        }

        public string _1Function1
        {
            get { return _1Function; }
            set { _1Function = value; }
        }

        public string _1Wind1
        {
            get { return _1Wind; }
            set { _1Wind = value; }
        }

        public string _1Shake1
        {
            get { return _1Shake; }
            set { _1Shake = value; }
        }

        public string _1Temp1
        {
            get { return _1Temp; }
            set { _1Temp = value; }
        }

        public string _1Code1
        {
            get { return _1Code; }
            set { _1Code = value; }
        }

        public bool _2isOpen1
        {
            get { return _2isOpen; }
            set { _2isOpen = value; }
        }

        public string _2Function1
        {
            get { return _2Function; }
            set { _2Function = value; }
        }

        public string _2Wind1
        {
            get { return _2Wind; }
            set { _2Wind = value; }
        }

        public string _2Shake1
        {
            get { return _2Shake; }
            set { _2Shake = value; }
        }

        public string _2Temp1
        {
            get { return _2Temp; }
            set { _2Temp = value; }
        }

        public string _2Code1
        {
            get { return _2Code; }
            set { _2Code = value; }
        }

        public bool _3isOpen1
        {
            get { return _3isOpen; }
            set { _3isOpen = value; }
        }

        public string _3Function1
        {
            get { return _3Function; }
            set { _3Function = value; }
        }

        public string _3Wind1
        {
            get { return _3Wind; }
            set { _3Wind = value; }
        }

        public string _3Shake1
        {
            get { return _3Shake; }
            set { _3Shake = value; }
        }

        public string _3Temp1
        {
            get { return _3Temp; }
            set { _3Temp = value; }
        }

        public string _3Code1
        {
            get { return _3Code; }
            set { _3Code = value; }
        }

        /// <summary>
        /// Like the rest, these are pass-throughs, so setting a check in one group changes no other
        /// value.
        /// </summary>
        public bool Gb1Check1
        {
            get { return _gb1Check1; }
            set { _gb1Check1 = value; }
        }

        public bool Gb1Check2
        {
            get { return _gb1Check2; }
            set { _gb1Check2 = value; }
        }

        public bool Gb1Check3
        {
            get { return _gb1Check3; }
            set { _gb1Check3 = value; }
        }

        public bool Gb1Check4
        {
            get { return _gb1Check4; }
            set { _gb1Check4 = value; }
        }

        public bool Gb1Check5
        {
            get { return _gb1Check5; }
            set { _gb1Check5 = value; }
        }

        public bool Gb1Check6
        {
            get { return _gb1Check6; }
            set { _gb1Check6 = value; }
        }

        public bool Gb2Check1
        {
            get { return _gb2Check1; }
            set { _gb2Check1 = value; }
        }

        public bool Gb2Check2
        {
            get { return _gb2Check2; }
            set { _gb2Check2 = value; }
        }

        public bool Gb2Check3
        {
            get { return _gb2Check3; }
            set { _gb2Check3 = value; }
        }

        public bool Gb2Check4
        {
            get { return _gb2Check4; }
            set { _gb2Check4 = value; }
        }

        public bool Gb2Check5
        {
            get { return _gb2Check5; }
            set { _gb2Check5 = value; }
        }

        public bool Gb2Check6
        {
            get { return _gb2Check6; }
            set { _gb2Check6 = value; }
        }

        public bool Gb3Check1
        {
            get { return _gb3Check1; }
            set { _gb3Check1 = value; }
        }

        public bool Gb3Check2
        {
            get { return _gb3Check2; }
            set { _gb3Check2 = value; }
        }

        public bool Gb3Check3
        {
            get { return _gb3Check3; }
            set { _gb3Check3 = value; }
        }

        public bool Gb3Check4
        {
            get { return _gb3Check4; }
            set { _gb3Check4 = value; }
        }

        public bool Gb3Check5
        {
            get { return _gb3Check5; }
            set { _gb3Check5 = value; }
        }

        public bool Gb3Check6
        {
            get { return _gb3Check6; }
            set { _gb3Check6 = value; }
        }

        /// <summary>
        /// No range check is made, so zero or negative counts are stored as given.
        /// </summary>
        public int CommandCount
        {
            get { return _commandCount; }
            set { _commandCount = value; }
        }

        /// <summary>
        /// No unit or range is enforced, so zero and negative values are kept as given.
        /// </summary>
        public int CommandTime
        {
            get { return _commandTime; }
            set { _commandTime = value; }
        }
    }
}
