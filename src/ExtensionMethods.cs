/*
 * Conversion helpers usable on any object that never let a conversion exception escape. Each
 * method starts from a fixed fallback value, attempts a System.Convert call (or Guid
 * construction), and returns the fallback if that throws.
 */
using System;

namespace MidiStylusLibrary
{
    public static class ExtensionMethods
    {
        public static DateTime ToDateTime(this object input)
        {
            // DateTime.MinValue is returned when the input cannot be read as a date.
            DateTime inputConverted = DateTime.MinValue;
            try
            {
                inputConverted = Convert.ToDateTime(input);
            }
            catch { }
            return inputConverted;
        }

        public static Int32 ToInteger32(this object input)
        {
            Int32 inputConverted = 0;
            try
            {
                // For example, "12" gives 12, while "abc" throws inside and yields 0.
                inputConverted = Convert.ToInt32(input);
            }
            catch { }
            return inputConverted;
        }

        public static char ToCharacter(this object input)
        {
            char inputConverted = ' ';
            try
            {
                // A multi-character string such as "ab" throws and leaves the fallback space.
                inputConverted = Convert.ToChar(input);
            }
            catch { }
            return inputConverted;
        }

        public static bool ToBoolean(this object input)
        {
            bool inputConverted = false;
            try
            {
                // Text such as "yes" is not recognised and gives false.
                inputConverted = Convert.ToBoolean(input);
            }
            catch { }
            return inputConverted;
        }

        public static Guid ToGuid(this object input)
        {
            Guid inputConverted = new Guid();
            try
            {
                // A null input throws on ToString, which is caught, so the result is the all-zero
                // Guid.
                inputConverted = new Guid(input.ToString());
            }
            catch { }
            return inputConverted;
        }
    }

}
