// Stand-in for MiniJSON, the small JSON codec the game ships with: hands on to System.Text.Json.
// Objects decode to Dictionary<string, object>, arrays to List<object>, numbers to double.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

public class MiniJSON
{
    public static string jsonEncode(object json) => JsonSerializer.Serialize(json);

    public static object jsonDecode(string json)
    {
        using (var doc = JsonDocument.Parse(json))
        {
            return _Read(doc.RootElement);
        }
    }

    private static object _Read(JsonElement e) => e.ValueKind switch
    {
        JsonValueKind.Object => e.EnumerateObject().ToDictionary(p => p.Name, p => _Read(p.Value)),
        JsonValueKind.Array => e.EnumerateArray().Select(_Read).ToList(),
        JsonValueKind.Number => e.GetDouble(),
        JsonValueKind.String => e.GetString(),
        JsonValueKind.True => true,
        JsonValueKind.False => false,
        _ => null
    };
}
