/*
 * Strips inline markup such as <b>, <i> and <c:FF8844> from a string and records, for each start
 * tag, the character range it covers in the stripped text. VXTag wraps one raw tag string and
 * derives its letter, start and end forms and parameter from fixed character positions, so it
 * expects one-letter tag names. VXTagSplitter does all its work in the constructor. One pass
 * removes the tags and records their positions, and a second pass pairs each start with the first
 * later end tag of the same letter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ZENVONEX.Common
{
    public class VXTag
    {
        public const string START = "<";
        public const string END = ">";
        public const string TERMINATOR = "/";
        public const string PARAMETER = ":";
        public enum Type
        {
            /// <summary>
            /// Values are character codes, so casting the tag letter gives the type directly; an
            /// unlisted letter gives an unnamed value instead of an error.
            /// </summary>
            Bold = 'b',
            Italic = 'i',
            Color = 'c'
        }

        public string Tag;
        public int Location;
        public int Length;   // Will be updated when we find an end tag

        public Type TagType
        {
            get
            { 
                // The default here is (Type)0, which matches none of the named members, because
                // they all use character codes.
                if (Tag.Length <= 2)
                    return default; // default fallback.
                // "<c:FF8844>" gives 'c' from index 1, and "</c>" gives 'c' from index 2.
                if (!isEndTag)
                    return (Type)Tag[1];
                else
                    return (Type)Tag[2];
            }
        }

        public bool isStartTag
        {
            get { return !isEndTag; }
        }

        public bool isEndTag
        {
            // The tag needs at least two characters, or Substring throws.
            get { return Tag.Substring(1, 1) == TERMINATOR; }
        }

        public string StartTag
        {
            get
            {
                // "</b>" is rebuilt as "<b>"; a start tag with a parameter, such as "<c:FF8844>",
                // is returned whole.
                if (isEndTag)
                    return START + Tag[2] + END;
                else
                    return Tag;
            }
        }
        public string EndTag
        {
            get
            {
                // For "<c:FF8844>" this gives "</c>", the form the splitter compares end tags
                // against.
                if (isEndTag)
                    return Tag;
                else
                    return START + TERMINATOR + Tag[1] + END;
            }
        }
        public string Parameter
        {
            get
            {
                if (!Tag.Contains(PARAMETER))
                    return "";
                // Drops the first three characters and the closing '>', so "<c:FF8844>" gives
                // "FF8844".
                return Tag.Substring(3, Tag.Length - 4);
            }
        }

        public VXTag(int location, string tag)
        {
            Location = location;
            Length = 0;
            Tag = tag;
        }
    }

    /// <summary>
    /// This class takes an input string containing embedded tags and
    /// creates a list of VXTag objects. Each VXTag records the position,
    /// the tag string, and the length of text it applies to.
    /// 
    /// For example:
    ///   "<c:FF8844>sun</c>..." yields a single 'c' tag
    ///   that covers “sun”.
    /// </summary>

    public class VXTagSplitter
    {
        public string Text
        {   get {  return _text; } }

        public List<VXTag> TagList
        {
            get { return _tagList;}
        }

        private string _text = "";
        private List<VXTag> _tagList = new List<VXTag>();
        /// <summary>
        /// Constructs a VXTagSplitter from the raw input text with embedded tags.
        /// It processes the tags immediately and stores them in TagList.
        /// </summary>
        public VXTagSplitter(string text)
        {
            Parse(text);
        }

        /// <summary>
        /// The main procedure of the class. Parses the input string to find
        /// recognized tags, removes them from the text, and records their
        /// positions and lengths in a list of VXTag objects.
        /// </summary>
        private void Parse(string text)
        {
            // Search position within the text as it is being stripped, not within the original
            // input.
            int location = 0;
            List<VXTag> starts = new List<VXTag>();
            List<VXTag> ends = new List<VXTag>();
            string matchingTags = "";
            string allTypes = "";
            // Build a string of all possible start tags, like "<b><c><i>"
            foreach (VXTag.Type t in Enum.GetValues(typeof(VXTag.Type)))
                allTypes += VXTag.START + (char)t + VXTag.END;
            bool repeat;
            do
            {
                // Find next open tag '<'
                int tagStart = text.IndexOf(VXTag.START, location);
                // Scanning stops at the first '<' that has no later '>', so everything after an
                // unclosed '<' stays as it is, tags included.
                if (tagStart >= 0 && tagStart < text.Length)
                {
                    // Find its closing '>' after the opening
                    int tagEnd = text.IndexOf(VXTag.END, tagStart + 1);
                    if (tagEnd >= 0)
                    {
                        // Extract the tag string
                        var tag = text.Substring(tagStart, tagEnd - tagStart + 1);
                        // Every complete tag is logged, recognised or not, and each log line is
                        // truncated if truncation is on.
                        VXDebug.WriteLine("Tag : " + tag); // headless debug

                        // Handle variations like "<c:FF8844>" by scrubbing the ':' parameter
                        if (tag.Length > 4 && tag.Substring(2, 1) == VXTag.PARAMETER)
                        {
                            // Reduces "<c:FF8844>" to "<c>" only for the membership test; the
                            // stored VXTag takes the full tag text from the string.
                            tag = tag.Substring(0, 2) + tag.Substring(tag.Length - 1, 1);
                        }

                        // If it's a recognized start tag
                        if (allTypes.Contains(tag))
                        {
                            // The location is an index into the stripped text because earlier tags
                            // are already removed: in "a<b>x</b>", <b> sits at 1, and so does "x"
                            // once the tag is removed.
                            VXTag newTag = new VXTag(tagStart, text.Substring(tagStart, tagEnd - tagStart + 1));
                            // The end forms of every start seen are collected, so an end tag is
                            // recognised only after a start with the same letter.
                            starts.Add(newTag);

                            // Remove the tag from text
                            text = text.Remove(tagStart, tagEnd - tagStart + 1);
                            // Update searching location to where the tag used to be
                            location = tagStart;
                            // Keep track of matching end tags in case we need them
                            matchingTags += newTag.EndTag;
                        }
                        // If it's a recognized end tag
                        else if (matchingTags.Contains(tag))
                        {
                            // The end's location is likewise in stripped-text terms, which lets
                            // the pairing below subtract locations directly.
                            ends.Add(new VXTag(tagStart, text.Substring(tagStart, tagEnd - tagStart + 1)));
                            // Remove the tag from text
                            text = text.Remove(tagStart, tagEnd - tagStart + 1);
                            // Searching resumes at the removal point, which now holds the
                            // character after the tag, so adjacent tags such as "<b><i>" are both
                            // found.
                            location = tagStart;
                        }
                        else
                        {
                            // Unrecognized tag; just skip past it
                            location = tagEnd;
                        }
                        // An unrecognised tag such as "<u>" stays in the text, and the search
                        // resumes at its '>'.
                        repeat = true;
                    }
                    else
                    {
                        // No closing '>' found
                        repeat = false;
                    }
                }
                else
                {
                    // No more tags
                    repeat = false;
                }

            } while (repeat);

            // Now pair each start tag with its matching end tag
            _tagList.Clear();
            // Ends already paired with an earlier start; see the pairing below.
            List<VXTag> taken = new List<VXTag>();
            // Only start tags go into the result; end tags are used just to measure lengths.
            foreach (VXTag start in starts)
            {
                // An unclosed start runs to the end of the stripped text, so "ab<b>cd" gives
                // location 2 and length 2.
                start.Length = text.Length - start.Location;

                // Search for the matching end tag that closes this particular start tag
                foreach (VXTag end in ends)
                {
                    // The first later end of the same letter wins, so nested same-letter tags
                    // close at the inner end; an end at the start's own location closes it when
                    // no earlier start took it, so "<b></b>xy" gives length 0, while in
                    // "<b>x</b><b>y</b>" the second start skips the first end.
                    if (end.Tag == start.EndTag && (end.Location > start.Location || (end.Location == start.Location && !taken.Contains(end))))
                    {
                        // "a<b>xy</b>z" strips to "axyz" with the start at 1 and the end at 3,
                        // giving length 2, which covers "xy".
                        start.Length = end.Location - start.Location;
                        taken.Add(end);
                        break;
                    }
                }
                _tagList.Add(start);
            }
            // Text keeps any unrecognised tags, because only recognised ones were removed.
            _text = text;
        }

    }
}
