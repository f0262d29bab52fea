/*
 * Converts between a marshalled struct and its bytes. A null or short buffer is zero-filled to the
 * struct's size, so an empty slot decodes as the zero struct.
 */
using System;
using System.Runtime.InteropServices;

namespace HCP.Pol.Internal
{
    public static class BytesConverter
    {
        public static object BytesToStuct(byte[] bytes, Type type)
        {
            int size = Marshal.SizeOf(type);
            byte[] data = new byte[size];
            if (null != bytes) Array.Copy(bytes, data, Math.Min(bytes.Length, size));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(data, 0, ptr, size);
                return Marshal.PtrToStructure(ptr, type);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        public static byte[] StructToBytes(object obj)
        {
            int size = Marshal.SizeOf(obj);
            byte[] data = new byte[size];
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(obj, ptr, false);
                Marshal.Copy(ptr, data, 0, size);
                return data;
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }
    }
}
