/*
 * Parses an enum value, returning the default for unparsable text or numbers naming no member,
 * such as "5".
 */
using System;

namespace VRPlayer.Utils {
    public class EnumUtils {
        public static T TryParseEnum<T>(string value, T defaultValue) where T : struct {
            T result;
            return Enum.TryParse(value, out result) && Enum.IsDefined(typeof(T), result) ? result : defaultValue;
        }
    }
}
