/*
 * Wraps a byte array for binary serialization and for component-model conversion through
 * BinaryContainerTypeConverter. GetObjectData only retypes the serialization entry to Byte[] and
 * adds no values. GetRealObject returns the held array when the runtime resolves the object
 * reference.
 */
using System.Runtime.Serialization;
using System;
using System.ComponentModel;
using System.IO;
using System.Security.Permissions;
using System.Xml.Serialization;


[Serializable]
[ TypeConverterAttribute(typeof(BinaryContainerTypeConverter))]
public class BinaryContainer: System.Runtime.Serialization.IObjectReference, System.Runtime.Serialization.ISerializable {
    private Byte[] data;

    public BinaryContainer(Byte[] data) {
        // Stores the caller's array itself, with no copy, so later writes to that array show
        // through GetData.
        this.data = data;
    }

    public BinaryContainer(System.IO.Stream data) {
        BinaryContainerTypeConverter container = new BinaryContainerTypeConverter();
        // Reads the whole stream through the converter, which closes it; a null stream leaves data
        // null.
        this.data = container.ConvertStreamToByteArray(data);
    }

    public  int Size {
            get {
                if (data != null) {
                    return data.Length;
                }
                // A null array reports a size of zero rather than throwing.
                return 0;
            }
    }

    public Byte[] GetData() {
        return data;
    }
    public void SetData(Byte[] data) {
        this.data = data;
    }

    #region ISerializable Members

    /// <summary>
    /// Tricking the serializer to serialize our class as a binary chunk.
    /// </summary>
    public  void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
        info.SetType(typeof(Byte[]));
    }

    //from IObjectReference
    public object GetRealObject(System.Runtime.Serialization.StreamingContext context) {
        // Returns the held array itself, which may be null.
        return data;
    }
#endregion
}
