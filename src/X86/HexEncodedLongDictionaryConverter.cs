/*
 * Converts a map from register names to longs into JSON and back, with each value written as a
 * "0x" string of hex digits. Write formats each long with "x", which gives the two's complement
 * digits for a negative value. Read deserialises a string-to-string map and parses each value as
 * unsigned hex, then keeps its bits as a long.
 */
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SyleZa.Business.Domain.Lessons.Curriculum.X86;

/// <summary>
/// Writes register values as "0x..." strings of their 64-bit two's complement (-5 is
/// "0xfffffffffffffffb"), so no JSON reader rounds them; reads them back the same way.
/// </summary>
public sealed class HexEncodedLongDictionaryConverter : JsonConverter<IReadOnlyDictionary<string, long>>
{
    public override IReadOnlyDictionary<string, long> Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        var values = JsonSerializer.Deserialize<Dictionary<string, string>>(ref reader, options)
            ?? throw new JsonException("register values expected");
        return values.ToDictionary(pair => pair.Key, pair => Parse(pair.Value));
    }

    public override void Write(Utf8JsonWriter writer, IReadOnlyDictionary<string, long> value, JsonSerializerOptions options)
    {
        writer.WriteStartObject();
        foreach (var (register, number) in value)
        {
            writer.WriteString(register, "0x" + number.ToString("x", CultureInfo.InvariantCulture));
        }
        writer.WriteEndObject();
    }

    /// <summary>
    /// A value without the 0x prefix, or with no digits, non-hex digits or more than 16 digits,
    /// throws JsonException. For example, 0xfffffffffffffffb parses to 2^64 - 5, and the unchecked
    /// cast turns it into -5.
    /// </summary>
    private static long Parse(string text) =>
        text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
        && ulong.TryParse(text.AsSpan(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out var bits)
            ? unchecked((long)bits)
            : throw new JsonException($"'{text}' is not a 0x... register value");
}
