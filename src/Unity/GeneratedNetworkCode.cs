/*
 * Serializes string, int and bool arrays to a Unity NetworkWriter and reads them back from a
 * NetworkReader. Each array is written as a 16-bit element count followed by its elements, so the
 * format carries at most 65535 elements. Ints go through the packed unsigned encoding, which uses
 * fewer bytes for small non-negative values. A null array is written as count 0 and read back as
 * an empty array, not null. Each read method must be called on the receiving side in the same
 * order as its matching write on the sending side, because nothing in the stream marks which type
 * comes next.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.Networking;
namespace Unity
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    public class GeneratedNetworkCode
    {
        // String[]
        public static void _WriteArrayString_None(NetworkWriter writer, string[] value)
        {
            if (value == null)
            {
                // A null array is encoded exactly like an empty one.
                writer.Write((UInt16)0);
                return;
            }
            writer.Write((UInt16)value.Length);
            for (UInt16 i = 0; i < value.Length; i++)
            {
                writer.Write(value[i]);
            }
        }
        // Int32[]
        public static void _WriteArrayInt32_None(NetworkWriter writer, int[] value)
        {
            if (value == null)
            {
                writer.Write((UInt16)0);
                return;
            }
            writer.Write((UInt16)value.Length);
            for (UInt16 i = 0; i < value.Length; i++)
            {
                // The cast to UInt32 keeps the bits, so -1 goes out as 4294967295 and takes the
                // largest packed size. The reader's cast back to int restores -1.
                writer.WritePackedUInt32((UInt32)value[i]);
            }
        }
        // Boolean[]
        public static void _WriteArrayBoolean_None(NetworkWriter writer, bool[] value)
        {
            if (value == null)
            {
                writer.Write((UInt16)0);
                return;
            }
            writer.Write((UInt16)value.Length);
            for (UInt16 i = 0; i < value.Length; i++)
            {
                writer.Write(value[i]);
            }
        }
        // String[]
        public static string[] _ReadArrayString_None(NetworkReader reader)
        {
            // Reads the same 16-bit count prefix that the writer emits.
            int count = reader.ReadUInt16();
            if (count == 0)
            {
                // An empty or null array on the sending side arrives here as a new empty array.
                return new string[0];
            }
            string[] array = new string[count];
            for (int i = 0; i < count; i++)
            {
                // ReadString pairs with writer.Write(string) in the string writer above.
                array[i] = reader.ReadString();
            }
            return array;
        }
        // Int32[]
        public static int[] _ReadArrayInt32_None(NetworkReader reader)
        {
            int count = reader.ReadUInt16();
            if (count == 0)
            {
                return new int[0];
            }
            int[] array = new int[count];
            for (int i = 0; i < count; i++)
            {
                // Reverses the writer's uint cast, so negative values come back intact.
                array[i] = (int)reader.ReadPackedUInt32();
            }
            return array;
        }
        // Boolean[]
        public static bool[] _ReadArrayBoolean_None(NetworkReader reader)
        {
            int count = reader.ReadUInt16();
            if (count == 0)
            {
                return new bool[0];
            }
            bool[] array = new bool[count];
            for (int i = 0; i < count; i++)
            {
                // ReadBoolean pairs with writer.Write(bool) in the bool writer above.
                array[i] = reader.ReadBoolean();
            }
            return array;
        }
    }
}
