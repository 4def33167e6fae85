/*
 * Holds nested settings parsed from JSON as a string-keyed dictionary. JSON objects become nested
 * instances, arrays become lists, and scalars become strings, longs, doubles or booleans. Keys are
 * paths split on '/' or '\' and walked through nested instances by GetObject and SetObject. The
 * typed getters build on GetObject and turn arrays or comma-separated strings into numbers,
 * points, sizes, rectangles and colours. SetObject writes drawing types back as comma-separated
 * strings, so the same getters can read them again.
 */
using System.Drawing;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace ZENVONEX.Common
{
    public class VXDictionary : Dictionary<string, object>
    {
        public VXDictionary()
        {
        }

        public VXDictionary(string json)
        {
            try
            {
                // Remove comments
                json = Regex.Replace(json, @"/\*.*?\*/", "", RegexOptions.Singleline);

                var parsed = JsonSerializer.Deserialize<Dictionary<string, object>>(json);
                if (parsed != null)
                {
                    foreach (var kvp in parsed)
                    {
                        var element = ParseElement(kvp.Value);
                        if (element != null)
                            this[kvp.Key] = element;
                    }
                }
            }
            catch (JsonException ex)
            {
                // Deserialize throws before any entry is added, so malformed JSON leaves this
                // dictionary empty and only logs the message; nested objects catch their own
                // errors in their own constructor.
                Console.WriteLine("Error parsing JSON from file: " + ex.Message);
            }

        }

        public string Content()
        {
            return JsonSerializer.Serialize(this);
        }

        // -------------------- Keypath Access --------------------

        public object? GetObject(string key)
        {
            var container = this;
            // For "window/size", moves into the nested instance under "window" and then looks up
            // "size"; a missing or non-dictionary step returns null.
            var components = VXFiles.PathComponentList(key);
            while (components.Count > 1)
            {
                var head = components[0];
                if (container.TryGetValue(head, out var next) && next is VXDictionary subcontainer)
                {
                    container = subcontainer;
                    components.RemoveAt(0);
                }
                else
                    return null;
            }

            try
            {
                // The indexer throws for a missing final key, and the catch turns that into null.
                return container[components[0]];
            }
            catch
            {
                return null;
            }
        }

        public void SetObject(string key, object value)
        {
            var container = this;
            // Intermediate levels must already exist: if any step is missing or is not a nested
            // instance, nothing is stored; only the last component is added or overwritten.
            var components = VXFiles.PathComponentList(key);
            while (components.Count > 1)
            {
                var head = components[0];
                if (container.TryGetValue(head, out var next) && next is VXDictionary subcontainer)
                {
                    container = subcontainer;
                    components.RemoveAt(0);
                }
                else
                {
                    return;
                }
            }

            try
            {
                container[components[0]] = EncodeElement(value);
            }
            catch
            {
            }
        }

        // -------------------- Typed Getters --------------------

        public List<T> GetList<T>(string key, List<T>? fallback = null) where T : struct
        {
            // Takes either a comma-separated string such as "10, 20" or an array; array items that
            // fail to convert become default(T), so they keep their position instead of being
            // skipped.
            var obj = GetObject(key);
            if (obj is string s)
                return VXUtility.StringToList<T>(s);

            if (obj is System.Collections.IList list)
                return list.Cast<object>().Select(Convert<T>).ToList();

            return fallback ?? new List<T>();
        }

        public List<string> GetList(string key, List<string>? fallback = null)
        {
            // Only arrays qualify here; a plain string value gives the fallback, unlike the
            // generic overload.
            if (GetObject(key) is System.Collections.IList list)
                return list.Cast<object>().Select(item => item?.ToString() ?? string.Empty).ToList();

            return fallback ?? new List<string>();
        }

        public VXDictionary GetDictionary(string key, VXDictionary? fallback = null)
        {
            return GetObject(key) as VXDictionary ?? fallback ?? new VXDictionary();
        }

        public string GetString(string key, string fallback = "")
        {
            // A number or any other non-string value gives the fallback, not its text.
            return GetObject(key) as string ?? fallback;
        }

        public T GetValue<T>(string key, T fallback) where T : struct
        {
            var obj = GetObject(key);
            // The fallback applies only when the key is absent; a value that is present but cannot
            // convert gives default(T), for example 0.
            return obj != null ? Convert<T>(obj) : fallback;
        }

        // -------------------- Special Types --------------------

        public Point GetPoint(string key, Point? fallback = null)
        {
            // A single value fills both coordinates, so [5] gives (5,5); values after the second
            // are ignored, and an empty list gives the fallback or (0,0).
            var values = this.GetList<int>(key);
            if (values.Count > 0)
            {
                if (values.Count == 1)
                    values.Add(values[0]);
                return new Point(values[0], values[1]);
            }
            return fallback ?? new Point();
        }

        public Size GetSize(string key, Size? fallback = null)
        {
            var values = this.GetList<int>(key);
            if (values.Count > 0)
            {
                if (values.Count == 1)
                    values.Add(values[0]);
                return new Size(values[0], values[1]);
            }
            return fallback ?? new Size();
        }

        public Rectangle GetRectangle(string key, Rectangle? fallback = null)
        {
            var values = this.GetList<int>(key);
            if (values.Count > 0)
            {
                // Gaps are filled in order, so [10] gives (10,10,100,50), [10,20] gives
                // (10,20,100,50) and [10,20,30] gets height 50.
                if (values.Count < 2) values.Add(values[0]);
                if (values.Count < 3) values.Add(WIDTH_DEFAULT);
                if (values.Count < 4) values.Add(HEIGHT_DEFAULT);
                return new Rectangle(values[0], values[1], values[2], values[3]);
            }
            return fallback ?? new Rectangle();
        }

        public Color GetColor(string key, Color? fallback = null)
        {
            var values = this.GetList<float>(key);
            if (values.Count > 0)
            {
                // The list counts as normalised only if no value exceeds 1.0, and is then scaled
                // by 255, so [1, 0.5, 0] becomes 255, 127.5, 0, and green truncates to 127 below.
                bool normalised = true;
                foreach (var val in values)
                {
                    if (val > 1.0f)
                        normalised = false;
                    if (!normalised)
                        break;
                }
                if (normalised)
                    values = values.Select(value => value * MAX_COLOR).ToList();

                // Missing channels copy the first value, so [128] gives grey 128,128,128, and a
                // missing alpha becomes 255, which is opaque.
                while (values.Count < 3)
                    values.Add(values[0]);
                if (values.Count < 4)
                    values.Add(MAX_COLOR);

                // Values are held as R,G,B,A, but FromArgb takes alpha first; every channel must
                // end up between 0 and 255, because FromArgb rejects anything else.
                return Color.FromArgb((int)values[3], (int)values[0], (int)values[1], (int)values[2]);
            }
            return fallback ?? new Color();
        }

        // -------------------- Helpers --------------------

        private object? ParseElement(object value)
        {
            // Objects are re-parsed from their raw text by the JSON constructor, and arrays
            // convert each item and drop any that come back null.
            if (value is JsonElement el)
            {
                switch (el.ValueKind)
                {
                    case JsonValueKind.Object:
                        return new VXDictionary(el.GetRawText());
                    case JsonValueKind.Array:
                        {
                            var list = new List<object>();
                            foreach (var item in el.EnumerateArray())
                            {
                                var parsed = ParseElement(item);
                                if (parsed != null)
                                    list.Add(parsed);
                            }
                            return list;
                        }
                    case JsonValueKind.String: return el.GetString();
                    // Integers that fit in a long stay long, so 3 becomes a long while 3.5 becomes
                    // a double.
                    case JsonValueKind.Number: return el.TryGetInt64(out var l) ? l : el.GetDouble();
                    case JsonValueKind.True:
                    case JsonValueKind.False: return el.GetBoolean();
                    // A null result makes the caller skip the entry or array item.
                    case JsonValueKind.Null: return null!;
                    default: return el.GetRawText();
                }
            }
            return value;
        }

        private object EncodeElement(object value)
        {
            switch (value)
            {
                // Each drawing type is written as the comma-separated string that GetList's string
                // branch parses again; colour is written R,G,B,A, the order GetColor reads.
                case Color color: return $"{color.R},{color.G},{color.B},{color.A}";
                case Point point: return $"{point.X},{point.Y}";
                case Size size: return $"{size.Width},{size.Height}";
                case Rectangle rect: return $"{rect.Location.X},{rect.Location.Y},{rect.Size.Width},{rect.Size.Height}";
                default: return value;
            }
        }

        private static T Convert<T>(object value) where T : struct
        {
            try
            {
                // A value that is already T returns directly. Otherwise ChangeType converts with
                // the invariant culture: a double 2.5 to int rounds to even and gives 2, and a
                // long 300 to byte overflows and gives 0 through the catch.
                if (value is T t) return t;
                return (T)System.Convert.ChangeType(value, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                return default;
            }
        }

        public const int WIDTH_DEFAULT = 100;
        public const int HEIGHT_DEFAULT = 50;
        /// <summary>
        /// Scale factor for normalised colour channels, and the alpha used when none is given.
        /// </summary>
        public const uint MAX_COLOR = 255;

        /// <summary>
        /// Indented form of the compact text that Content returns; nested instances serialize as
        /// JSON objects because they are dictionaries.
        /// </summary>
        public string JsonString => JsonSerializer.Serialize(this, new JsonSerializerOptions { WriteIndented = true });
    }
}
