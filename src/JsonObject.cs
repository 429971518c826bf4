/*
 * Turns JSON text into plain .NET values and back. The string constructor walks a System.Text.Json
 * document with toValue, building dictionaries, lists, strings, long or double numbers, bools and
 * nulls into m_dict. The getters read m_dict and wrap a nested Dictionary in a new JsonObject that
 * shares that same dictionary, so edits made through the returned object appear in the parent.
 * Serialize and GetString write values back to text through the recursive write.
 */
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.Json;

/// <summary>
/// A JSON object kept as a dictionary (m_dict). Values are strings, numbers, bools, nested
/// dictionaries and lists; parsing turns nested objects into Dictionary&lt;string, object&gt; and
/// arrays into List&lt;object&gt;. Used for the SDK envelopes {"eventName":..., "eventData":...}.
/// </summary>
public class JsonObject
{
    /// <summary>
    /// Public, and replaced as a whole by the parsing constructor. Keys use the default string
    /// comparer, so lookups are case-sensitive.
    /// </summary>
    public Dictionary<string, object> m_dict;

    public JsonObject()
    {
        m_dict = new Dictionary<string, object>();
    }

    /// <summary>Parses a JSON object text. Text that is not an object gives an empty object.</summary>
    public JsonObject(string json)
    {
        m_dict = new Dictionary<string, object>();
        // Null or empty text gives an empty object without parsing. Other malformed text is not
        // caught here, so the exception from JsonDocument.Parse reaches the caller.
        if (string.IsNullOrEmpty(json))
        {
            return;
        }
        // toValue copies everything out into new strings, lists and dictionaries, so nothing
        // refers to the document after it is disposed.
        using (JsonDocument doc = JsonDocument.Parse(json))
        {
            // A root that is not an object, such as "[1,2]" or "5", is not a Dictionary, so m_dict
            // stays empty.
            Dictionary<string, object> dict = toValue(doc.RootElement) as Dictionary<string, object>;
            if (dict != null)
            {
                m_dict = dict;
            }
        }
    }

    /// <summary>
    /// Wraps the given dictionary without copying it. GetJsonObject and GetListJsonObject rely on
    /// this to return views into the parent's data.
    /// </summary>
    JsonObject(Dictionary<string, object> dict)
    {
        m_dict = dict;
    }

    public object this[string key]
    {
        get
        {
            object value;
            // A missing key and a stored JSON null both come back as null.
            m_dict.TryGetValue(key, out value);
            return value;
        }
        set
        {
            m_dict[key] = value;
        }
    }

    /// <summary>The value as text: "" when missing or null; nested objects and lists as JSON.</summary>
    public string GetString(string key)
    {
        object value = this[key];
        if (value == null)
        {
            return string.Empty;
        }
        // A string comes back bare, without quotes. Other values go through write, so 5 gives 5,
        // true gives true and {"b":1} gives {"b":1}.
        if (value is string)
        {
            return (string)value;
        }
        StringBuilder sb = new StringBuilder();
        write(sb, value);
        return sb.ToString();
    }

    /// <summary>The nested object under key (a JSON text value is parsed); null when there is none.</summary>
    public JsonObject GetJsonObject(string key)
    {
        object value = this[key];
        // Only this exact Dictionary type is shared with the parent. Any other IDictionary is
        // copied shallowly into a new object, with every key turned into a string by ToString.
        if (value is Dictionary<string, object>)
        {
            return new JsonObject((Dictionary<string, object>)value);
        }
        if (value is IDictionary)
        {
            JsonObject copy = new JsonObject();
            foreach (DictionaryEntry entry in (IDictionary)value)
            {
                copy.m_dict[entry.Key.ToString()] = entry.Value;
            }
            return copy;
        }
        // A string whose text starts with "{" after leading whitespace is parsed as JSON, so an
        // object that arrived as escaped text still gives a JsonObject.
        if (value is string && ((string)value).TrimStart().StartsWith("{"))
        {
            return new JsonObject((string)value);
        }
        // Lists, numbers, bools and other strings all give null.
        return null;
    }

    /// <summary>The objects of the list under key; an empty list when there is none.</summary>
    public List<JsonObject> GetListJsonObject(string key)
    {
        List<JsonObject> list = new List<JsonObject>();
        IList items = this[key] as IList;
        if (items == null)
        {
            return list;
        }
        foreach (object item in items)
        {
            // Items that are not objects are skipped: [{"a":1},2,"x"] gives a list with one
            // JsonObject.
            if (item is Dictionary<string, object>)
            {
                list.Add(new JsonObject((Dictionary<string, object>)item));
            }
        }
        return list;
    }

    public string Serialize()
    {
        StringBuilder sb = new StringBuilder();
        write(sb, m_dict);
        return sb.ToString();
    }

    /// <summary>
    /// Recursively maps an element to a plain value. A number that fits a long becomes a long, so 3
    /// gives 3L; any other number becomes a double, so 3.5 gives 3.5.
    /// </summary>
    static object toValue(JsonElement e)
    {
        switch (e.ValueKind)
        {
            case JsonValueKind.Object:
                Dictionary<string, object> dict = new Dictionary<string, object>();
                foreach (JsonProperty p in e.EnumerateObject())
                {
                    // With a duplicate property name, the later value overwrites the earlier one.
                    dict[p.Name] = toValue(p.Value);
                }
                return dict;
            case JsonValueKind.Array:
                List<object> list = new List<object>();
                foreach (JsonElement item in e.EnumerateArray())
                {
                    list.Add(toValue(item));
                }
                return list;
            case JsonValueKind.String:
                return e.GetString();
            case JsonValueKind.Number:
                long l;
                if (e.TryGetInt64(out l))
                {
                    return l;
                }
                return e.GetDouble();
            case JsonValueKind.True:
                return true;
            case JsonValueKind.False:
                return false;
            // JSON null, and any other kind, maps to null.
            default:
                return null;
        }
    }

    /// <summary>
    /// The order of these checks matters. Strings are caught before IEnumerable, or they would be
    /// written as arrays of chars. Dictionaries are caught before IEnumerable, or they would be
    /// written as lists of entries.
    /// </summary>
    static void write(StringBuilder sb, object value)
    {
        if (value == null)
        {
            sb.Append("null");
        }
        else if (value is string || value is char)
        {
            // Serializing a string gives it quoted and escaped. A char is written as a
            // one-character string.
            sb.Append(JsonSerializer.Serialize(value.ToString(), JsonOpts));
        }
        else if (value is bool)
        {
            sb.Append((bool)value ? "true" : "false");
        }
        else if (value is JsonObject)
        {
            write(sb, ((JsonObject)value).m_dict);
        }
        else if (value is IDictionary)
        {
            sb.Append('{');
            bool first = true;
            foreach (DictionaryEntry entry in (IDictionary)value)
            {
                if (!first)
                {
                    sb.Append(',');
                }
                first = false;
                // Keys are always written as quoted strings, so a key of 5 becomes "5".
                write(sb, entry.Key.ToString());
                sb.Append(':');
                write(sb, entry.Value);
            }
            sb.Append('}');
        }
        else if (value is IEnumerable)
        {
            sb.Append('[');
            bool first = true;
            foreach (object item in (IEnumerable)value)
            {
                if (!first)
                {
                    sb.Append(',');
                }
                first = false;
                write(sb, item);
            }
            sb.Append(']');
        }
        else if (value is float)
        {
            // The "R" format with the invariant culture gives text that reads back to the same
            // value and always uses a dot, so 0.1f is written as 0.1 on any locale.
            sb.Append(((float)value).ToString("R", CultureInfo.InvariantCulture));
        }
        else if (value is double)
        {
            sb.Append(((double)value).ToString("R", CultureInfo.InvariantCulture));
        }
        else if (value is System.IConvertible)
        {
            // Other convertible values, such as int, long and decimal, are written bare with
            // invariant formatting.
            sb.Append(System.Convert.ToString(value, CultureInfo.InvariantCulture));
        }
        else
        {
            // Any other object is written as its ToString text, quoted.
            write(sb, value.ToString());
        }
    }

    /// <summary>
    /// The relaxed encoder leaves non-ASCII and HTML-sensitive characters, such as é or &lt;, as
    /// they are. Quotes, backslashes and control characters are still escaped.
    /// </summary>
    static readonly JsonSerializerOptions JsonOpts = new JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
}
