/*
 * Converts delimited strings into lists of value types by calling each type's own TryParse through
 * reflection, and lightens colours by blending them towards white. StringToList is what the
 * settings dictionary uses when a list is stored as text.
 */
using System.Drawing;

namespace ZENVONEX.Common
{
    public class VXUtility
    {
        public static List<T> StringToList<T>(string input, char delimiter = ',') where T : struct
        {
            List<T> result = new List<T>();

            // Null, empty or whitespace-only input gives an empty list.
            if (string.IsNullOrWhiteSpace(input))
                return result;

            // Every piece, empty ones included, adds an entry, and unparsable pieces become
            // default, so "1,,x,4" read as int gives [1,0,0,4].
            string[] parts = input.Split(new string[] { delimiter.ToString() }, StringSplitOptions.None);

            foreach (string part in parts)
            {
                try
                {
                    // The string-only TryParse overload found by reflection uses the current
                    // culture, so the decimal separator for floats follows it.
                    if (TryParse<T>(part.Trim(), out T parsedValue))
                    {
                        result.Add(parsedValue);
                    }
                    else
                    {
                        result.Add(default);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"Error parsing '{part}': {ex.Message}");
                }
            }

            return result;
        }

        public static Color LighterColor(Color color, float blendFactor)
        {
            // Ensure blendFactor is between 0.0 and 1.0
            blendFactor = Math.Min(Math.Max(blendFactor, 0.0f), 1.0f);

            // Blend the RGB components towards white (255)
            int r = (int)(color.R + (255 - color.R) * blendFactor);
            // Each channel moves the given fraction of the way to 255 and is truncated: G=100 at
            // 0.5 gives 100 + 155×0.5 = 177; alpha is kept as it was.
            int g = (int)(color.G + (255 - color.G) * blendFactor);
            int b = (int)(color.B + (255 - color.B) * blendFactor);

            return Color.FromArgb(color.A, r, g, b);
        }

        private static bool TryParse<T>(string s, out T result) where T : struct
        {
            result = default;
            try
            {
                // Try to invoke the TryParse method with a value of type 'T'
                var method = typeof(T).GetMethod("TryParse", new[] { typeof(string), typeof(T).MakeByRefType() });
                // A type without a public static TryParse(string, out T) gets false here, so every
                // piece becomes default.
                if (method != null)
                {
                    // The out slot starts as a boxed default(T); Invoke writes the parsed value
                    // back into args[1], which is then unboxed to T.
                    object[] args = new object[] { s, default(T) };
                    if (method.Invoke(null, args) is true)
                    {
                        result = (T)args[1];
                        return true;
                    }
                }
            }
            catch
            {
                // Ignore exceptions, as TryParse should work for standard types.
            }

            return false;
        }
    }
}
