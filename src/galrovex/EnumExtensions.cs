/*
 * Reads the first attribute of a given type from an enum member by reflection. ToName returns the
 * DescriptionAttribute text or the member name, and ToList pairs every value of an enum type with
 * that text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;

namespace galrovex
{
    public static class EnumExtensions
    {
        public static T GetAttribute<T>(this Enum value)
            where T : Attribute
        {
            var type = value.GetType();
            var name = value.ToString();
            // A value with no named member, such as a stray number or combined flags, has no
            // matching member, so default(T) is returned.
            var field = type.GetMember(name);
            if (field.Length==0)
                return default(T);

            var attributes = field[0].GetCustomAttributes(typeof (T), false);
            if (attributes.Length == 0)
                return default(T);

            var attribute = attributes[0];
            return (T)attribute;
        }

        public static string ToName(this Enum value)
        {
            var attribute = value.GetAttribute<DescriptionAttribute>();
            return attribute == null ? value.ToString() : attribute.Description;
        }

        public static List<KeyValuePair<TEnum, string>> ToList<TEnum>()
            where TEnum : struct
        {
            if (!typeof(TEnum).IsEnum)
                throw new InvalidOperationException();
            // A member without a DescriptionAttribute gives its name, as in ToName. Two names
            // sharing one value give one entry.
            return ((TEnum[])Enum.GetValues(typeof(TEnum))).Distinct().ToDictionary(k => k, v => ((Enum)(object)v).ToName()).ToList();
        }
    }
    
}
