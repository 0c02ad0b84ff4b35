/*
 * Describes one game configuration: number base, digit count and input method, the three values
 * that are serialized, compared and hashed. GameType maps each supported base and digit-count pair
 * to an enum member and back, Domain gives the total bit width, and FullStatus, Load and CopyFrom
 * round-trip the setup through DataContractSerializer XML as GuessValueBase does.
 */
using GuessBinaryPCL.ViewController;
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;

namespace GuessBinarySharedLib.Model
{
    [DataContract]
    public class GuessValueSetup
    {
        [DataMember]
        public uint ValueBase { get; set; }
        [DataMember]
        public ushort NumberOfDigits { get; set; }

        /// <summary>
        /// Derived entirely from ValueBase and NumberOfDigits and not serialized itself; setting it
        /// overwrites both but leaves SelectedInputMethod alone.
        /// </summary>
        public ProfileManagerBase.GameType GameType 
        { 
            get
            {
                return this.GetGametype();
            }
            set
            {
                this.SetGameType(value);
            }
        }

        /// <summary>
        /// Total bits of the secret, digit count times bits per digit: base 16 with 8 digits gives
        /// 8 * 4 = 32, base 4 with 12 digits gives 24.
        /// </summary>
        public uint Domain
        {
            get
            {
                return (uint)this.NumberOfDigits * this.BitsPerDigit;
            }
        }

        /// <summary>
        /// Truncates the base-2 logarithm of ValueBase to whole bits: 2 gives 1, 4 gives 2, 16
        /// gives 4, and a base that is not a power of two rounds down, so 10 gives 3.
        /// </summary>
        public ushort BitsPerDigit
        {
            get
            {
                return (ushort)Math.Log(this.ValueBase, 2);
            }
        }

        /*
         *  Input methods:
         * 
         *  Assisted, Pure, Insane
         * 
         */
        public enum InputMethod { Assisted, Pure, Insane }
        /// <summary>
        /// Counts in equality and hashing, so two setups with the same game type but different
        /// input methods are not equal.
        /// </summary>
        [DataMember]
        public InputMethod SelectedInputMethod { get; set; }

        /// <summary>
        /// Returns a new array on each access, so editing it affects no other caller; the values
        /// are the digit counts GameType recognises.
        /// </summary>
        public static ushort[] GetValidNumbersOfDigits
        {
            get
            {
                return new ushort[] { 4, 8, 12, 16, 24, 32 };
            }
        }

        /// <summary>
        /// Defaults amount to GameType Binary4 with assisted input; Load does not apply them,
        /// because the serializer skips constructors.
        /// </summary>
        public GuessValueSetup()
        {
            this.ValueBase = 2;
            this.NumberOfDigits = 4;

            this.SelectedInputMethod = InputMethod.Assisted;
        }

        /// <summary>
        /// Copies the same three values as CopyFrom; setup must be non-null.
        /// </summary>
        public GuessValueSetup(GuessValueSetup setup)
        {
            this.ValueBase = setup.ValueBase;
            this.NumberOfDigits = setup.NumberOfDigits;
            this.SelectedInputMethod = setup.SelectedInputMethod;
        }

        /// <summary>
        /// Unlisted digit counts fall back to the 4-digit type of the same base, and any other base
        /// falls back to Binary4. Reading GameType therefore never fails but may not match the
        /// stored values: base 8 with 4 digits reads as Binary4 while ValueBase stays 8.
        /// </summary>
        private ProfileManagerBase.GameType GetGametype()
        {
            if (this.ValueBase.Equals(2))
            {
                switch (this.NumberOfDigits)
                {
                    case 4:
                        return ProfileManagerBase.GameType.Binary4;
                    case 8:
                        return ProfileManagerBase.GameType.Binary8;
                    case 12:
                        return ProfileManagerBase.GameType.Binary12;
                    case 16:
                        return ProfileManagerBase.GameType.Binary16;
                    case 24:
                        return ProfileManagerBase.GameType.Binary24;
                    case 32:
                        return ProfileManagerBase.GameType.Binary32;
                    default:
                        return ProfileManagerBase.GameType.Binary4;
                }
            }
            else if (this.ValueBase.Equals(4))
            {
                switch (this.NumberOfDigits)
                {
                    case 4:
                        return ProfileManagerBase.GameType.Quat4;
                    case 8:
                        return ProfileManagerBase.GameType.Quat8;
                    case 12:
                        return ProfileManagerBase.GameType.Quat12;
                    case 16:
                        return ProfileManagerBase.GameType.Quat16;
                    case 24:
                        return ProfileManagerBase.GameType.Quat24;
                    case 32:
                        return ProfileManagerBase.GameType.Quat32;
                    default:
                        return ProfileManagerBase.GameType.Quat4;
                }
            }
            else if (this.ValueBase.Equals(16))
            {
                switch (this.NumberOfDigits)
                {
                    case 4:
                        return ProfileManagerBase.GameType.Hex4;
                    case 8:
                        return ProfileManagerBase.GameType.Hex8;
                    case 12:
                        return ProfileManagerBase.GameType.Hex12;
                    case 16:
                        return ProfileManagerBase.GameType.Hex16;
                    case 24:
                        return ProfileManagerBase.GameType.Hex24;
                    case 32:
                        return ProfileManagerBase.GameType.Hex32;
                    default:
                        return ProfileManagerBase.GameType.Hex4;
                }
            }
            else
            {
                return ProfileManagerBase.GameType.Binary4;
            }
        }

        /// <summary>
        /// Each listed member sets both base and digit count; a value outside the switch leaves the
        /// setup unchanged.
        /// </summary>
        private void SetGameType(ProfileManagerBase.GameType gameType)
        {
            switch (gameType)
            {
                case ProfileManagerBase.GameType.Binary4:
                    this.ValueBase = 2;
                    this.NumberOfDigits = 4;
                    break;
                case ProfileManagerBase.GameType.Binary8:
                    this.ValueBase = 2;
                    this.NumberOfDigits = 8;
                    break;
                case ProfileManagerBase.GameType.Binary12:
                    this.ValueBase = 2;
                    this.NumberOfDigits = 12;
                    break;
                case ProfileManagerBase.GameType.Binary16:
                    this.ValueBase = 2;
                    this.NumberOfDigits = 16;
                    break;
                case ProfileManagerBase.GameType.Binary24:
                    this.ValueBase = 2;
                    this.NumberOfDigits = 24;
                    break;
                case ProfileManagerBase.GameType.Binary32:
                    this.ValueBase = 2;
                    this.NumberOfDigits = 32;
                    break;
                case ProfileManagerBase.GameType.Quat4:
                    this.ValueBase = 4;
                    this.NumberOfDigits = 4;
                    break;
                case ProfileManagerBase.GameType.Quat8:
                    this.ValueBase = 4;
                    this.NumberOfDigits = 8;
                    break;
                case ProfileManagerBase.GameType.Quat12:
                    this.ValueBase = 4;
                    this.NumberOfDigits = 12;
                    break;
                case ProfileManagerBase.GameType.Quat16:
                    this.ValueBase = 4;
                    this.NumberOfDigits = 16;
                    break;
                case ProfileManagerBase.GameType.Quat24:
                    this.ValueBase = 4;
                    this.NumberOfDigits = 24;
                    break;
                case ProfileManagerBase.GameType.Quat32:
                    this.ValueBase = 4;
                    this.NumberOfDigits = 32;
                    break;
                case ProfileManagerBase.GameType.Hex4:
                    this.ValueBase = 16;
                    this.NumberOfDigits = 4;
                    break;
                case ProfileManagerBase.GameType.Hex8:
                    this.ValueBase = 16;
                    this.NumberOfDigits = 8;
                    break;
                case ProfileManagerBase.GameType.Hex12:
                    this.ValueBase = 16;
                    this.NumberOfDigits = 12;
                    break;
                case ProfileManagerBase.GameType.Hex16:
                    this.ValueBase = 16;
                    this.NumberOfDigits = 16;
                    break;
                case ProfileManagerBase.GameType.Hex24:
                    this.ValueBase = 16;
                    this.NumberOfDigits = 24;
                    break;
                case ProfileManagerBase.GameType.Hex32:
                    this.ValueBase = 16;
                    this.NumberOfDigits = 32;
                    break;
            }
        }

        /// <summary>
        /// Same XML round trip as GuessValueBase.FullStatus, limited to the three data members; the
        /// setter keeps the current values when the root is not a GuessValueSetup and throws on
        /// malformed XML.
        /// </summary>
        public string FullStatus
        {
            get
            {
                DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(GuessValueSetup));

                MemoryStream memoryStream = new MemoryStream();
                dataContractSerializer.WriteObject(memoryStream, this);
                memoryStream.Flush();
                memoryStream.Seek(0, SeekOrigin.Begin);

                return new StreamReader(memoryStream).ReadToEnd();
            }
            set
            {
                GuessValueSetup source = Load(value);
                if (source != null)
                {
                    CopyFrom(source);
                }
            }
        }

        /// <summary>
        /// Copies every data member; other must be non-null.
        /// </summary>
        public void CopyFrom(GuessValueSetup other)
        {
            this.NumberOfDigits = other.NumberOfDigits;
            this.ValueBase = other.ValueBase;
            this.SelectedInputMethod = other.SelectedInputMethod;
        }

        /// <summary>
        /// Returns null when the text deserializes to another type; members missing from the XML
        /// keep their type defaults, such as 0 for ValueBase.
        /// </summary>
        public static GuessValueSetup Load(string status)
        {
            DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(GuessValueSetup));

            UTF8Encoding encoding = new UTF8Encoding();
            MemoryStream memoryStream = new MemoryStream(encoding.GetBytes(status));

            object deserializeFile = dataContractSerializer.ReadObject(memoryStream);

            if (!(deserializeFile is GuessValueSetup))
            {
                return null;
            }

            return (GuessValueSetup)deserializeFile;
        }



        /// <summary>
        /// Equality covers exactly the three serialized values, matching GetHashCode.
        /// </summary>
        public override bool Equals(Object obj)
        {
            // If parameter is null or of another type return false.
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            GuessValueSetup p = (GuessValueSetup)obj;

            // Return true if the fields match:
            if (this.ValueBase != p.ValueBase)
            {
                return false;
            }

            if (this.NumberOfDigits != p.NumberOfDigits)
            {
                return false;
            }

            if (this.SelectedInputMethod != p.SelectedInputMethod)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Combines the same three values Equals compares, so equal setups hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return ValueBase.GetHashCode() ^ 
                                        NumberOfDigits.GetHashCode() ^
                                        SelectedInputMethod.GetHashCode();
        }
    }
}
