// Stand-in (Mono.Android): Android.Graphics.BitmapFactory; reads a PNG or JPEG header for the size.
using Android.Content.Res;

namespace Android.Graphics
{
    public class BitmapFactory : Java.Lang.Object
    {
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            if (data == null || length < 24)
            {
                return null;
            }
            if (data[offset] == 0x89 && data[offset + 1] == (byte)'P')
            {
                return new Bitmap(BigEndian(data, offset + 16), BigEndian(data, offset + 20), length + " bytes");
            }
            for (int i = offset + 2; i + 8 < offset + length; i++)
            {
                if (data[i] == 0xFF && (data[i + 1] == 0xC0 || data[i + 1] == 0xC2))
                {
                    return new Bitmap((data[i + 7] << 8) | data[i + 8], (data[i + 5] << 8) | data[i + 6], length + " bytes");
                }
            }
            return data[offset] == 0xFF && data[offset + 1] == 0xD8 ? new Bitmap(0, 0, length + " bytes") : null;
        }

        public static Bitmap DecodeResource(Resources res, int id)
        {
            // Always a 1x1 bitmap named after the resource, whatever its image; Android decodes
            // the real pixels and size.
            return new Bitmap(1, 1, Android.StandIn.ResourceTable.NameOf(id).name);
        }

        static int BigEndian(byte[] data, int at) => (data[at] << 24) | (data[at + 1] << 16) | (data[at + 2] << 8) | data[at + 3];
    }
}
