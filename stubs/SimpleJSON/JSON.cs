// Stand-in for the SimpleJSON library, written on System.Text.Json: JSON.Parse and a node's string
// indexer, Count, AsInt, AsBool, Value and ToString. A missing key gives an empty node (0, false, "").
using System.Globalization;
using System.Linq;
using System.Text.Json;

namespace SimpleJSON
{
	public static class JSON
	{
		public static JSONNode Parse(string text) => new JSONNode(JsonDocument.Parse(text).RootElement);
	}

	public class JSONNode
	{
		readonly JsonElement? element;
		internal JSONNode(JsonElement? element) { this.element = element; }

		public JSONNode this[string key] =>
			new JSONNode(element?.ValueKind == JsonValueKind.Object && element.Value.TryGetProperty(key, out var v) ? v : (JsonElement?)null);

		public int Count => element?.ValueKind == JsonValueKind.Object ? element.Value.EnumerateObject().Count() : element?.ValueKind == JsonValueKind.Array ? element.Value.GetArrayLength() : 0;

		public int AsInt
		{
			get
			{
				switch (element?.ValueKind)
				{
					case JsonValueKind.Number: return (int)element.Value.GetDouble();
					case JsonValueKind.String: return double.TryParse(element.Value.GetString(), NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? (int)d : 0;
					default: return 0;
				}
			}
		}

		public bool AsBool
		{
			get
			{
				switch (element?.ValueKind)
				{
					case JsonValueKind.True: return true;
					case JsonValueKind.Number: return element.Value.GetDouble() != 0;
					case JsonValueKind.String: return bool.TryParse(element.Value.GetString(), out var b) && b;
					default: return false;
				}
			}
		}

		/// <summary>
		/// For an object or array this gives the raw JSON text, whereas SimpleJSON's Value gives an
		/// empty string.
		/// </summary>
		public string Value => element?.ValueKind == JsonValueKind.String ? element.Value.GetString() : ToString();

		public override string ToString() => element?.GetRawText() ?? "";
	}
}
