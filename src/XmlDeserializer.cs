/*
 * Rebuilds an object graph from XML written by XmlSerializer. Deserialize starts ReadValue at the
 * root element with object as the declared type. ReadValue then recurses through item,
 * entry/key/value and property children. At each step the element's type attribute replaces the
 * declared type whenever FindType can resolve it. Simple values go through ParseSimple and arrays
 * are sized from their item count. Dictionaries, lists and plain objects are first made empty by
 * CreateInstance and then filled from their children.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;

/// <summary>
/// Reads back what XmlSerializer wrote. Each object is made again as the class its type attribute
/// names, through its parameterless constructor, and then its properties are set in the order they
/// were written. A property the class no longer has is skipped.
/// </summary>
public class XmlDeserializer
{
    public object Deserialize(XmlDocument _document)
    {
        return ReadValue(_document.DocumentElement, typeof(object));
    }

    private object ReadValue(XmlElement _element, Type _declaredType)
    {
        // null="true" is checked before anything else, so the type attribute and content of a null
        // element are never read.
        if (_element.GetAttribute("null") == "true")
        {
            return null;
        }

        Type type = _declaredType;
        string typeName = _element.GetAttribute("type");
        if (typeName.Length > 0)
        {
            Type found = FindType(typeName);
            // An unresolvable type name falls back to the declared type instead of failing. At the
            // root that type is object, so the result is a bare object with nothing set on it.
            if (found != null)
            {
                type = found;
            }
        }

        // A Type value is stored as its name in the element text. The typeName test still catches
        // it when FindType could not resolve "System.Type". An unknown name gives null.
        if (type == typeof(Type) || typeName == "System.Type")
        {
            return FindType(_element.InnerText);
        }
        // Nullable<T> is unwrapped, so an int? property is parsed as int. A null value was already
        // returned above.
        if (Nullable.GetUnderlyingType(type) != null)
        {
            type = Nullable.GetUnderlyingType(type);
        }
        if (XmlSerializer.IsSimple(type))
        {
            return ParseSimple(_element.InnerText, type);
        }

        if (type.IsArray)
        {
            Type elementType = type.GetElementType();
            System.Collections.Generic.List<XmlElement> items = ChildElements(_element, "item");
            // The array length is the number of item children. Children with any other name are
            // ignored.
            Array array = Array.CreateInstance(elementType, items.Count);
            for (int i = 0; i < items.Count; i++)
            {
                array.SetValue(ReadValue(items[i], elementType), i);
            }
            return array;
        }

        object result = CreateInstance(type);
        if (result is IDictionary)
        {
            Type keyType = typeof(object);
            Type valueType = typeof(object);
            // Key and value types come from the generic arguments only when there are exactly two.
            // Otherwise each entry relies on its own type attribute.
            if (type.IsGenericType && type.GetGenericArguments().Length == 2)
            {
                keyType = type.GetGenericArguments()[0];
                valueType = type.GetGenericArguments()[1];
            }
            IDictionary dictionary = (IDictionary)result;
            foreach (XmlElement entry in ChildElements(_element, "entry"))
            {
                // Every entry needs a key child and a value child; indexing [0] throws if one is
                // missing.
                object key = ReadValue(ChildElements(entry, "key")[0], keyType);
                object value = ReadValue(ChildElements(entry, "value")[0], valueType);
                // The indexer is used rather than Add, so a repeated key keeps its last value
                // instead of throwing.
                dictionary[key] = value;
            }
        }
        else if (result is IList)
        {
            Type elementType = typeof(object);
            // For List<GameEvent>, for example, items default to GameEvent, while each item's type
            // attribute can still name a subclass.
            if (type.IsGenericType && type.GetGenericArguments().Length == 1)
            {
                elementType = type.GetGenericArguments()[0];
            }
            IList list = (IList)result;
            foreach (XmlElement item in ChildElements(_element, "item"))
            {
                list.Add(ReadValue(item, elementType));
            }
        }
        else
        {
            foreach (XmlElement propertyElement in ChildElements(_element, "property"))
            {
                // Properties are matched by name, not by position, and are set in document order.
                PropertyInfo property = type.GetProperty(propertyElement.GetAttribute("name"), BindingFlags.Public | BindingFlags.Instance);
                // Read-only and indexed properties are skipped, as they are on the writing side.
                if (property == null || property.GetSetMethod() == null || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                property.SetValue(result, ReadValue(propertyElement, property.PropertyType), null);
            }
        }
        return result;
    }

    /// <summary>
    /// Classes without a parameterless constructor are made without running one.
    /// </summary>
    private static object CreateInstance(Type _type)
    {
        if (_type.IsValueType || _type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null) != null)
        {
            // Passing true lets Activator run a private or protected parameterless constructor as
            // well. Value types always get their default.
            return Activator.CreateInstance(_type, true);
        }
        // Every field is left at its default, and field initialisers do not run either.
        return RuntimeHelpers.GetUninitializedObject(_type);
    }

    private static object ParseSimple(string _text, Type _type)
    {
        if (_type == typeof(string))
        {
            return _text;
        }
        if (_type.IsEnum)
        {
            // Enum.Parse accepts the name that ToString wrote, including comma-joined flag names.
            return Enum.Parse(_type, _text);
        }
        if (_type == typeof(Guid))
        {
            return new Guid(_text);
        }
        if (_type == typeof(DateTime))
        {
            // RoundtripKind keeps the DateTimeKind carried by the "o" format the serializer
            // writes.
            return DateTime.Parse(_text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }
        // Other primitives and decimal are parsed with the invariant culture, as they were
        // written. So "1.5" reads as 1.5 whatever the machine's decimal separator is.
        return Convert.ChangeType(_text, _type, CultureInfo.InvariantCulture);
    }

    private static System.Collections.Generic.List<XmlElement> ChildElements(XmlElement _element, string _name)
    {
        System.Collections.Generic.List<XmlElement> result = new System.Collections.Generic.List<XmlElement>();
        foreach (XmlNode node in _element.ChildNodes)
        {
            // Only direct children with exactly this name count, in document order; text and
            // comment nodes are skipped.
            if (node is XmlElement && node.Name == _name)
            {
                result.Add((XmlElement)node);
            }
        }
        return result;
    }

    /// <summary>
    /// Looks in this assembly first, where the saved classes live, then in every loaded assembly.
    /// </summary>
    private static Type FindType(string _name)
    {
        Type type = typeof(XmlDeserializer).Assembly.GetType(_name);
        if (type != null)
        {
            return type;
        }
        try
        {
            // Type.GetType can throw on a malformed name, and that case is treated as not found.
            type = Type.GetType(_name);
        }
        catch
        {
            type = null;
        }
        if (type != null)
        {
            return type;
        }
        // As a last resort every loaded assembly is scanned, and the first match wins.
        foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
        {
            type = assembly.GetType(_name);
            if (type != null)
            {
                return type;
            }
        }
        // A null result makes ReadValue keep the declared type.
        return null;
    }
}
