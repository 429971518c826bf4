/*
 * Splits strings into the static array buffer instead of building a new array for each call. Every
 * method returns the piece count and leaves the pieces in buffer[0] through buffer[count - 1].
 * Each separator shape (one char, a string, a set of chars) comes in two forms: Split calls
 * restoreBuffer and writes without bounds checks, while SafeSplit doubles the array whenever it is
 * full. Only the single-char SafeSplit without options also sizes buffer to exactly the piece
 * count. All methods share one array, so the pieces from a call stay valid only until the next
 * call, and init has to run before the first one.
 */
using System;

class StringSplitter
{
    /// <summary>
    /// Null until init runs; the methods index it and read its Length without a null check, so init
    /// must run before the first split.
    /// </summary>
    public static string[] buffer;

    public StringSplitter()
    {
    }

    public static void init()
    {
        // Replaces whatever array was there, so a direct call also drops a buffer that SafeSplit
        // had grown beyond 128 slots.
        buffer = new string[128];
    }

    /// <summary>
    /// The non-safe forms need init's 128 slots, so a buffer that the char SafeSplit trimmed below
    /// that is replaced first.
    /// </summary>
    static void restoreBuffer()
    {
        if (buffer.Length < 128)
        {
            init();
        }
    }

    /// <summary>
    /// Returns the whole shared array, not a copy cut to the piece count; read it together with the
    /// count the split returned, and before the next split overwrites it.
    /// </summary>
    public static string[] Results
    {
        get { return buffer; }
    }

    /// <summary>
    /// No bounds check: more than 127 separators overflow the 128-slot buffer, which
    /// restoreBuffer brings back first. Entries past the returned count are stale from earlier
    /// calls. "a,b," gives 3 pieces: "a", "b", "".
    /// </summary>
    public static int Split(string value, char separator)
    {
        restoreBuffer();
        int pieces = 0;
        int last = 0;

        for (int i = 0; i < value.Length; i++)
        {
            if (value[i] == separator)
            {
                buffer[pieces] = value.Substring(last, i - last);
                pieces++;
                last = i + 1;
            }
        }

        // The text after the last separator is always stored, so a string with no separator gives
        // one piece, the whole string, and "" gives one empty piece.
        buffer[pieces] = value.Substring(last, value.Length - last);
        pieces++;

        return pieces;
    }

    /// <summary>
    /// Grows buffer by doubling when a piece would not fit, then sets its length to exactly the
    /// piece count, shrinking it if needed; after this call buffer.Length equals the returned
    /// count. Example: "a,b" on a 128-slot buffer stores "a", resizes the array to 2, then stores
    /// "b" and returns 2.
    /// </summary>
    public static int SafeSplit(string value, char separator)
    {
        int pieces = 0;
        int last = 0;

        for (int i = 0; i < value.Length; i++)
        {
            if (value[i] == separator)
            {
                if (buffer.Length == pieces)
                {
                    Array.Resize<string>(ref buffer, buffer.Length * 2);
                }

                buffer[pieces] = value.Substring(last, i - last);
                pieces++;
                last = i + 1;
            }
        }

        // The resize comes before the last piece is written because it may shrink the array;
        // Array.Resize keeps the entries that fit, so the pieces already stored survive.
        if (buffer.Length != pieces + 1)
        {
            Array.Resize<string>(ref buffer, pieces + 1);
        }

        buffer[pieces] = value.Substring(last, value.Length - last);
        return pieces + 1;
    }

    /// <summary>
    /// Matches are leftmost and never overlap, because after a hit the scan skips the whole
    /// separator. Example with "::" on "a:::b": the hit at index 1 stores "a", scanning resumes at
    /// 3 where ":b" does not match, and the last piece is ":b", giving 2.
    /// </summary>
    public static int Split(string value, string separator)
    {
        restoreBuffer();
        int pieces = 0;
        int last = 0;
        // This is the last start index where the separator still fits; when value is shorter than
        // separator it is negative, the loop never runs, and the whole value is one piece.
        int stop = value.Length - separator.Length;

        for (int i = 0; i <= stop; i++)
        {
            bool match = true;
            // While i <= stop the second condition is always true, so only the separator length
            // bounds this comparison.
            for (int j = 0; (j < separator.Length) && ((j + i) < value.Length); j++)
            {
                if (value[i + j] != separator[j])
                {
                    match = false;
                    break;
                }
            }

            if (match)
            {
                // The length expression reduces to i - last, the text between the end of the
                // previous separator and this match.
                buffer[pieces] = value.Substring(last, ((i + separator.Length) - last) - separator.Length);
                pieces++;
                last = i + separator.Length;
                // Together with the loop's i++, this moves i to the first character after the
                // separator.
                i += separator.Length - 1;
            }
        }

        buffer[pieces] = value.Substring(last, value.Length - last);
        return pieces + 1;
    }

    /// <summary>
    /// Matches the same way as Split(string, string) but doubles buffer when it is full; unlike the
    /// single-char form it never shrinks the array, so slots after the returned count may hold
    /// stale pieces.
    /// </summary>
    public static int SafeSplit(string value, string separator)
    {
        int pieces = 0;
        int last = 0;
        int stop = value.Length - separator.Length;

        for (int i = 0; i <= stop; i++)
        {
            bool match = true;
            for (int j = 0; (j < separator.Length) && ((j + i) < value.Length); j++)
            {
                if (value[i + j] != separator[j])
                {
                    match = false;
                    break;
                }
            }

            if (match)
            {
                if (buffer.Length == pieces)
                {
                    Array.Resize<string>(ref buffer, buffer.Length * 2);
                }

                buffer[pieces] = value.Substring(last, ((i + separator.Length) - last) - separator.Length);
                pieces++;
                last = i + separator.Length;
                i += separator.Length - 1;
            }
        }

        // Room for the final piece is checked on its own, since the loop may have filled the last
        // slot.
        if (buffer.Length == pieces)
        {
            Array.Resize<string>(ref buffer, buffer.Length * 2);
        }

        buffer[pieces] = value.Substring(last, value.Length - last);
        return pieces + 1;
    }

    /// <summary>
    /// A character equal to any entry in separators ends a piece; an empty separators array matches
    /// nothing, so the whole value comes back as one piece.
    /// </summary>
    public static int Split(string value, char[] separators)
    {
        restoreBuffer();
        int pieces = 0;
        int last = 0;

        for (int i = 0; i < value.Length; i++)
        {
            bool match = false;
            for (int j = 0; j < separators.Length; j++)
            {
                if (value[i] == separators[j])
                {
                    match = true;
                    break;
                }
            }

            if (match)
            {
                buffer[pieces] = value.Substring(last, i - last);
                pieces++;
                last = i + 1;
            }
        }

        buffer[pieces] = value.Substring(last, value.Length - last);
        pieces++;

        return pieces;
    }

    /// <summary>
    /// Doubles buffer as needed and never shrinks it, so entries past the returned count may be
    /// left from earlier calls.
    /// </summary>
    public static int SafeSplit(string value, char[] separators)
    {
        int pieces = 0;
        int last = 0;

        for (int i = 0; i < value.Length; i++)
        {
            bool match = false;
            for (int j = 0; j < separators.Length; j++)
            {
                if (value[i] == separators[j])
                {
                    match = true;
                    break;
                }
            }

            if (match)
            {
                if (buffer.Length == pieces)
                {
                    Array.Resize<string>(ref buffer, buffer.Length * 2);
                }

                buffer[pieces] = value.Substring(last, i - last);
                pieces++;
                last = i + 1;
            }
        }

        if (buffer.Length == pieces)
        {
            Array.Resize<string>(ref buffer, buffer.Length * 2);
        }

        buffer[pieces] = value.Substring(last, value.Length - last);
        pieces++;

        return pieces;
    }

    /// <summary>
    /// Any options value other than None drops zero-length pieces, while last still moves past each
    /// separator. Example with ',' on "a,,b,": None gives "a", "", "b", "" (4 pieces);
    /// RemoveEmptyEntries gives "a", "b" (2 pieces).
    /// </summary>
    public static int Split(string value, char separator, StringSplitOptions options)
    {
        restoreBuffer();
        int pieces = 0;
        int last = 0;

        for (int i = 0; i < value.Length; i++)
        {
            if (value[i] == separator)
            {
                if ((options == StringSplitOptions.None) || ((i - last) > 0))
                {
                    buffer[pieces] = value.Substring(last, i - last);
                    pieces++;
                }
                last = i + 1;
            }
        }

        // With empty pieces removed, an empty value or one made only of separators gives a count
        // of 0 and writes nothing to buffer.
        if ((options == StringSplitOptions.None) || ((value.Length - last) > 0))
        {
            buffer[pieces] = value.Substring(last, value.Length - last);
            pieces++;
        }

        return pieces;
    }

    /// <summary>
    /// The growth check sits inside the branch for kept pieces, so skipped empty pieces never cause
    /// a resize.
    /// </summary>
    public static int SafeSplit(string value, char separator, StringSplitOptions options)
    {
        int pieces = 0;
        int last = 0;

        for (int i = 0; i < value.Length; i++)
        {
            if (value[i] == separator)
            {
                if ((options == StringSplitOptions.None) || ((i - last) > 0))
                {
                    if (buffer.Length == pieces)
                    {
                        Array.Resize<string>(ref buffer, buffer.Length * 2);
                    }

                    buffer[pieces] = value.Substring(last, i - last);
                    pieces++;
                }
                last = i + 1;
            }
        }

        if ((options == StringSplitOptions.None) || ((value.Length - last) > 0))
        {
            if (buffer.Length == pieces)
            {
                Array.Resize<string>(ref buffer, buffer.Length * 2);
            }

            buffer[pieces] = value.Substring(last, value.Length - last);
            pieces++;
        }

        return pieces;
    }

    /// <summary>
    /// Combines the leftmost, non-overlapping matching of the string form with the empty-piece rule
    /// of the char form; the kept-length test again reduces to i - last &gt; 0.
    /// </summary>
    public static int Split(string value, string separator, StringSplitOptions options)
    {
        restoreBuffer();
        int pieces = 0;
        int last = 0;
        int stop = value.Length - separator.Length;

        for (int i = 0; i <= stop; i++)
        {
            bool match = true;
            for (int j = 0; (j < separator.Length) && ((j + i) < value.Length); j++)
            {
                if (value[i + j] != separator[j])
                {
                    match = false;
                    break;
                }
            }

            if (match)
            {
                if ((options == StringSplitOptions.None) || ((((i + separator.Length) - last) - separator.Length) > 0))
                {
                    buffer[pieces] = value.Substring(last, ((i + separator.Length) - last) - separator.Length);
                    pieces++;
                }
                last = i + separator.Length;
                i += separator.Length - 1;
            }
        }

        if ((options == StringSplitOptions.None) || ((value.Length - last) > 0))
        {
            buffer[pieces] = value.Substring(last, value.Length - last);
            pieces++;
        }

        return pieces;
    }

    /// <summary>
    /// Like Split(string, string, options) but doubles buffer when it is full and never shrinks it.
    /// </summary>
    public static int SafeSplit(string value, string separator, StringSplitOptions options)
    {
        int pieces = 0;
        int last = 0;
        int stop = value.Length - separator.Length;

        for (int i = 0; i <= stop; i++)
        {
            bool match = true;
            for (int j = 0; (j < separator.Length) && ((j + i) < value.Length); j++)
            {
                if (value[i + j] != separator[j])
                {
                    match = false;
                    break;
                }
            }

            if (match)
            {
                if ((options == StringSplitOptions.None) || ((((i + separator.Length) - last) - separator.Length) > 0))
                {
                    if (buffer.Length == pieces)
                    {
                        Array.Resize<string>(ref buffer, buffer.Length * 2);
                    }

                    buffer[pieces] = value.Substring(last, ((i + separator.Length) - last) - separator.Length);
                    pieces++;
                }
                last = i + separator.Length;
                i += separator.Length - 1;
            }
        }

        if ((options == StringSplitOptions.None) || ((value.Length - last) > 0))
        {
            if (buffer.Length == pieces)
            {
                Array.Resize<string>(ref buffer, buffer.Length * 2);
            }

            buffer[pieces] = value.Substring(last, value.Length - last);
            pieces++;
        }

        return pieces;
    }

    /// <summary>
    /// Any character in separators ends a piece, and with options other than None zero-length
    /// pieces are skipped.
    /// </summary>
    public static int Split(string value, char[] separators, StringSplitOptions options)
    {
        restoreBuffer();
        int pieces = 0;
        int last = 0;

        for (int i = 0; i < value.Length; i++)
        {
            bool match = false;
            for (int j = 0; j < separators.Length; j++)
            {
                if (value[i] == separators[j])
                {
                    match = true;
                    break;
                }
            }

            if (match)
            {
                if ((options == StringSplitOptions.None) || ((i - last) > 0))
                {
                    buffer[pieces] = value.Substring(last, i - last);
                    pieces++;
                }
                last = i + 1;
            }
        }

        if ((options == StringSplitOptions.None) || ((value.Length - last) > 0))
        {
            buffer[pieces] = value.Substring(last, value.Length - last);
            pieces++;
        }

        return pieces;
    }

    /// <summary>
    /// Applies the same rules as Split(string, char[], options) but grows buffer by doubling
    /// instead of relying on its 128 slots.
    /// </summary>
    public static int SafeSplit(string value, char[] separators, StringSplitOptions options)
    {
        int pieces = 0;
        int last = 0;

        for (int i = 0; i < value.Length; i++)
        {
            bool match = false;
            for (int j = 0; j < separators.Length; j++)
            {
                if (value[i] == separators[j])
                {
                    match = true;
                    break;
                }
            }

            if (match)
            {
                if ((options == StringSplitOptions.None) || ((i - last) > 0))
                {
                    if (buffer.Length == pieces)
                    {
                        Array.Resize<string>(ref buffer, buffer.Length * 2);
                    }

                    buffer[pieces] = value.Substring(last, i - last);
                    pieces++;
                }
                last = i + 1;
            }
        }

        if ((options == StringSplitOptions.None) || ((value.Length - last) > 0))
        {
            if (buffer.Length == pieces)
            {
                Array.Resize<string>(ref buffer, buffer.Length * 2);
            }

            buffer[pieces] = value.Substring(last, value.Length - last);
            pieces++;
        }

        return pieces;
    }
}
