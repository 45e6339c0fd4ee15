/*
 * Converts between BinaryContainer and byte arrays or streams for the component-model type system.
 * An incoming byte array is wrapped in a new container. An incoming stream is read whole into a
 * bare byte array, not a container. Outgoing conversions hand back the container's array, or a
 * MemoryStream over it. Other types fall through to the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Globalization;




public class BinaryContainerTypeConverter : TypeConverter {
    public BinaryContainerTypeConverter() {
    }

    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
        if (sourceType == typeof(byte[])) {
            return true;
        }

        return base.CanConvertFrom(context, sourceType);
    }

    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
        if (value is byte[]) {
            return new BinaryContainer((byte[])value);
        } else if (value is Stream) {
            // This branch returns a byte array, not a BinaryContainer.
            return ConvertStreamToByteArray((Stream)value);
        }

        return base.ConvertFrom(context, culture, value);
    }

    public byte[] ConvertStreamToByteArray(Stream s) {
        if (s == null) {
            return null;
        }

        // The buffer is sized from the stream's Length up front, so the stream must support
        // Length, as seekable streams do.
        Byte[] data = new Byte[s.Length];

        int toRead = (int)s.Length;
        int count = 0;
        // Read may return fewer bytes than asked, so the loop advances the offset until all are
        // read. For example, a 10-byte stream read as 6 then 4 ends with count 10. A zero return
        // stops early and leaves the rest of the buffer zeroed.
        while (toRead > 0) {
            int chunk = s.Read(data, count, toRead);
            if (chunk == 0) {
                //EOF
                break;
            }
            count += chunk;
            toRead -= chunk;
        }
        // Closes the caller's stream, so it cannot be used after conversion.
        s.Close();
        return data;
    }

    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
        if (destinationType == typeof(byte[])) {
            return true;
        } else if (destinationType == typeof(Stream)) {
            return true;
        }

        return base.CanConvertTo(context, destinationType);
    }

    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
        if (destinationType == typeof(byte[])) {
            // The value must be a BinaryContainer; any other type throws an invalid cast here.
            return ((BinaryContainer)value).GetData();
        } else if (destinationType == typeof(Stream)) {
            return new MemoryStream(((BinaryContainer)value).GetData());
        }

        return base.ConvertTo(context, culture, value, destinationType);
    }
}
