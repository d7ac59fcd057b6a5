/*
 * Static helpers shared by the analyzer: IP protocol numbers to names, capture timestamps to
 * seconds, copying a range of bytes, and turning any list into a DataTable. GenericListToDataTable
 * uses reflection. It picks a type's public instance fields and non-indexed properties of simple
 * types once. It then reads those same members from every item, so all rows share one column set.
 * None of the helpers keeps state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace packetAnalyzer
{
    /// <summary>
    /// Protocol names, time conversion, byte slicing and list-to-table conversion.
    /// </summary>
    public static class util
    {
        /// <summary>
        /// Wireshark's lower-case name of an IP protocol number, else the number.
        /// </summary>
        public static string toIPProtocol(int ipProtocolNumber)
        {
            // Examples: 6 gives "tcp", 17 gives "udp", 1 gives "icmp", and 47 has no case, so it
            // gives "47".
            switch (ipProtocolNumber)
            {
                case (int)PacketDotNet.ProtocolType.Icmp: return "icmp";
                case (int)PacketDotNet.ProtocolType.Tcp: return "tcp";
                case (int)PacketDotNet.ProtocolType.Udp: return "udp";
                default: return ipProtocolNumber.ToString();
            }
        }

        public static double PosixTimevalToDouble(SharpPcap.PosixTimeval timeval)
        {
            // Microseconds become the fraction: 12 seconds and 250000 microseconds give 12.25.
            return timeval.Seconds + timeval.MicroSeconds / 1000000.0;
        }

        public static byte[] byteSlicer(byte[] bytes, int start, int length)
        {
            // There are no bounds checks here. A start plus length past the end of the array makes
            // Array.Copy throw, and a negative length throws when the array is created.
            byte[] slice = new byte[length];
            Array.Copy(bytes, start, slice, 0, length);
            return slice;
        }

        /// <summary>
        /// A column per public field or property of simple type (enums as text), a row per item in
        /// list order.
        /// </summary>
        public static DataTable GenericListToDataTable<T>(List<T> list)
        {
            DataTable dt = new DataTable();
            List<MemberInfo> members = new List<MemberInfo>();
            // Only public instance members are considered. Methods, events and nested types fall
            // through the next checks with no type and are skipped.
            foreach (MemberInfo member in typeof(T).GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                Type memberType = null;
                if (member is FieldInfo)
                    memberType = ((FieldInfo)member).FieldType;
                else if (member is PropertyInfo && ((PropertyInfo)member).GetIndexParameters().Length == 0)
                    memberType = ((PropertyInfo)member).PropertyType;

                // Members of other types, such as lists or nested objects, get no column, because
                // a DataTable column can't show them directly.
                if (memberType != null && (memberType.IsPrimitive || memberType.IsEnum || memberType == typeof(string) || memberType == typeof(decimal) || memberType == typeof(DateTime)))
                {
                    // An enum column is typed string, so its cells hold the value's name rather
                    // than its number.
                    dt.Columns.Add(member.Name, memberType.IsEnum ? typeof(string) : memberType);
                    members.Add(member);
                }
            }

            foreach (T item in list)
            {
                DataRow dr = dt.NewRow();
                foreach (MemberInfo member in members)
                {
                    object value = member is FieldInfo ? ((FieldInfo)member).GetValue(item) : ((PropertyInfo)member).GetValue(item, null);
                    // A DataRow can't hold null, so null becomes DBNull. An enum value is stored
                    // by name, so DayOfWeek.Monday becomes "Monday".
                    dr[member.Name] = value is Enum ? value.ToString() : (value ?? DBNull.Value);
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}
