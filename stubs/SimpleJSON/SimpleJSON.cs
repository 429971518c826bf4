// Stand-in for the SimpleJSON parser (namespace SimpleJSON) that the client config is read with.
// Only what the game calls: JSON.Parse, the key indexer and .Value. The parsing is done by
// System.Text.Json. As with SimpleJSON, a missing key gives a node that compares equal to null
// and whose Value is "".
using System.Text.Json;

namespace SimpleJSON
{
    public static class JSON
    {
        public static JSONNode Parse(string text)
        {
            using (JsonDocument doc = JsonDocument.Parse(text))
            {
                return new JSONNode(doc.RootElement.Clone());
            }
        }
    }

    public class JSONNode
    {
        private static readonly JSONNode missing = new JSONNode(null);

        private readonly JsonElement? element;

        internal JSONNode(JsonElement? element)
        {
            this.element = element;
        }

        public JSONNode this[string key]
        {
            get
            {
                JsonElement child;
                if (element.HasValue && element.Value.ValueKind == JsonValueKind.Object && element.Value.TryGetProperty(key, out child))
                {
                    return new JSONNode(child);
                }
                return missing;
            }
        }

        /// <summary>Strings as they are, numbers and bools as their JSON text; "" for a missing key or null.</summary>
        public string Value
        {
            get
            {
                if (!element.HasValue || element.Value.ValueKind == JsonValueKind.Null)
                {
                    return string.Empty;
                }
                return element.Value.ValueKind == JsonValueKind.String ? element.Value.GetString() : element.Value.GetRawText();
            }
        }

        public static bool operator ==(JSONNode a, object b)
        {
            bool aNull = ReferenceEquals(a, null) || !a.element.HasValue;
            if (b == null)
            {
                return aNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(JSONNode a, object b)
        {
            return !(a == b);
        }
    }
}
