// Stand-in for the PDFTron SDK's UString: a string that PDFNet calls fill or read through its handle.
using System;
using pdftron.Native;

namespace pdftron.trn
{
    /// <summary>
    /// A PDFNet string. mp_impl is the handle of the text; a call that returns a string writes a new
    /// handle into it.
    /// </summary>
    public class UString
    {
        public IntPtr mp_impl;

        public UString()
        {
            mp_impl = HandleTable.Add(string.Empty);
        }

        public UString(IntPtr impl)
        {
            mp_impl = impl;
        }

        public string ConvToManagedStr()
        {
            return HandleTable.Get<string>(mp_impl);
        }

        public static UString ConvertToUString(string value)
        {
            return new UString(HandleTable.Add(value ?? string.Empty));
        }
    }
}
