using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Xml;

/// <summary>
/// Writes an object to XML by reflection, for the saves. Each public property that can be read and
/// written becomes a &lt;property name="..."&gt; element, unless it carries the ignored attribute.
/// Objects name their class in a type attribute, so a list of a base type (such as the kingdom's
/// GameEvents) is read back as the classes it held. Arrays and lists are written as &lt;item&gt;
/// elements, dictionaries as &lt;entry&gt; elements with a &lt;key&gt; and a &lt;value&gt;, and null as
/// null="true". XmlDeserializer reads the result back.
/// </summary>
public class XmlSerializer
{
    private Type serializationIgnoredAttributeType;

    public Type SerializationIgnoredAttributeType
    {
        get { return serializationIgnoredAttributeType; }
        set { serializationIgnoredAttributeType = value; }
    }

    public void Serialize(object _object, string _rootName, XmlDocument _document)
    {
        XmlElement root = _document.CreateElement(_rootName);
        _document.AppendChild(root);
        WriteValue(_document, root, _object);
    }

    private void WriteValue(XmlDocument _document, XmlElement _element, object _value)
    {
        if (_value == null)
        {
            _element.SetAttribute("null", "true");
            return;
        }

        Type type = _value.GetType();
        if (IsSimple(type))
        {
            _element.InnerText = SimpleToString(_value);
            return;
        }
        if (_value is Type)
        {
            _element.SetAttribute("type", "System.Type");
            _element.InnerText = TypeName((Type)_value);
            return;
        }

        _element.SetAttribute("type", TypeName(type));
        if (_value is IDictionary)
        {
            IDictionary dictionary = (IDictionary)_value;
            foreach (DictionaryEntry entry in dictionary)
            {
                XmlElement entryElement = _document.CreateElement("entry");
                _element.AppendChild(entryElement);
                XmlElement keyElement = _document.CreateElement("key");
                entryElement.AppendChild(keyElement);
                WriteValue(_document, keyElement, entry.Key);
                XmlElement valueElement = _document.CreateElement("value");
                entryElement.AppendChild(valueElement);
                WriteValue(_document, valueElement, entry.Value);
            }
        }
        else if (_value is IList)
        {
            foreach (object item in (IList)_value)
            {
                XmlElement itemElement = _document.CreateElement("item");
                _element.AppendChild(itemElement);
                WriteValue(_document, itemElement, item);
            }
        }
        else
        {
            foreach (PropertyInfo property in GetSerializedProperties(type, serializationIgnoredAttributeType))
            {
                XmlElement propertyElement = _document.CreateElement("property");
                propertyElement.SetAttribute("name", property.Name);
                _element.AppendChild(propertyElement);
                WriteValue(_document, propertyElement, property.GetValue(_value, null));
            }
        }
    }

    /// <summary>
    /// The public instance properties with a public getter and setter, in declaration order.
    /// </summary>
    public static PropertyInfo[] GetSerializedProperties(Type _type, Type _ignoredAttributeType)
    {
        System.Collections.Generic.List<PropertyInfo> result = new System.Collections.Generic.List<PropertyInfo>();
        foreach (PropertyInfo property in _type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            if (property.GetGetMethod() == null || property.GetSetMethod() == null || property.GetIndexParameters().Length > 0)
            {
                continue;
            }
            if (_ignoredAttributeType != null && property.IsDefined(_ignoredAttributeType, true))
            {
                continue;
            }
            result.Add(property);
        }
        return result.ToArray();
    }

    public static bool IsSimple(Type _type)
    {
        return _type.IsPrimitive || _type.IsEnum || _type == typeof(string) || _type == typeof(decimal) || _type == typeof(Guid) || _type == typeof(DateTime);
    }

    private static string SimpleToString(object _value)
    {
        if (_value is float)
        {
            return ((float)_value).ToString("R", CultureInfo.InvariantCulture);
        }
        if (_value is double)
        {
            return ((double)_value).ToString("R", CultureInfo.InvariantCulture);
        }
        if (_value is DateTime)
        {
            return ((DateTime)_value).ToString("o", CultureInfo.InvariantCulture);
        }
        if (_value is Enum || _value is Guid)
        {
            return _value.ToString();
        }
        return Convert.ToString(_value, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Project classes are named by their plain name; generic types keep their assembly-qualified
    /// arguments so they can be found again.
    /// </summary>
    public static string TypeName(Type _type)
    {
        return _type.FullName ?? _type.Name;
    }
}
