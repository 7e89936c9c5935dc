/*
 * Static extension helpers for collections, strings, streams, exceptions, enums, secure strings,
 * parallel async loops and service channels. Most helpers are independent; the shorter Find,
 * ReverseFind, EndsWith, IndexOf and LastIndexOf overloads only work out default ranges and
 * forward to the ranged versions that do the matching. The one shared state is the
 * ExceptionTranslators dictionary. RegisterExceptionChainException fills it, and
 * BuildInnerException reads it while GetExceptionChain formats an exception. A translator
 * therefore affects only chains formatted after it has been registered.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System;

namespace ZensaLor.Core
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Builds the set with the default equality comparer, so duplicate items in the source
        /// collapse into one entry.
        /// </summary>
        public static HashSet<T> ToHashSet<T>(this IEnumerable<T> source) => new HashSet<T>(source);

        /// <summary>
        /// The size argument sets the initial StringBuilder capacity and the chunk length, with the
        /// chunk capped at 32768 chars; the reader is drained until ReadBlock returns 0.
        /// </summary>
        public static string ReadToEnd(this StreamReader reader, int size)
        {
            var builder = new StringBuilder(size);
            var buffer = new char[Math.Min(size, 32768)];
            int read;
            while ((read = reader.ReadBlock(buffer, 0, buffer.Length)) > 0)
                builder.Append(buffer, 0, read);
            return builder.ToString();
        }

        /// <summary>
        /// Works like the synchronous ReadToEnd, but the token is checked only after each block is
        /// read, so a read that is already in progress is not interrupted.
        /// </summary>
        public static async Task<string> ReadToEndAsync(this StreamReader reader, int size, CancellationToken cancellationToken)
        {
            var builder = new StringBuilder(size);
            var buffer = new char[Math.Min(size, 32768)];
            int read;
            while ((read = await reader.ReadBlockAsync(buffer, 0, buffer.Length)) > 0)
            {
                cancellationToken.ThrowIfCancellationRequested();
                builder.Append(buffer, 0, read);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Returns null or empty input unchanged; with ellipses the result stays exactly maxSize
        /// long, e.g. "abcdefgh" with maxSize 6 gives "abc...".
        /// </summary>
        public static string Truncate(this string theString, int maxSize, bool addEllipses = true)
        {
            if (string.IsNullOrEmpty(theString)) return theString;
            if (theString.Length <= maxSize) return theString;
            return addEllipses ? theString.Substring(0, maxSize - 3) + "..." : theString.Substring(0, maxSize);
        }

        /// <summary>
        /// Encodes the message in chunks through the caller's two buffers, so no per-call arrays
        /// are allocated, and returns the total number of bytes written to the stream.
        /// </summary>
        public static int Write(this Stream stream, Encoding encoding, string message, char[] cbuffer, byte[] bbuffer)
        {
            int maxChars;
            if (encoding.IsSingleByte) maxChars = 1;
            else maxChars = 4;
            // Each chunk holds only as many chars as the byte buffer can take at the worst-case
            // width of 1 byte for single-byte encodings or 4 otherwise; e.g. cbuffer 2048 and
            // bbuffer 4096 with UTF-8 give min(2048, 1024) = 1024 chars per pass.
            int charsPerBuffer = Math.Min(cbuffer.Length, bbuffer.Length / maxChars);

            int idx = 0;
            int bytesWritten = 0;
            while (idx < message.Length)
            {
                int charsToRead = Math.Min(charsPerBuffer, message.Length - idx);
                message.CopyTo(idx, cbuffer, 0, charsToRead);
                var bytesToWrite = encoding.GetBytes(cbuffer, 0, charsToRead, bbuffer, 0);
                stream.Write(bbuffer, 0, bytesToWrite);
                bytesWritten += bytesToWrite;
                idx += charsToRead;
            }
            return bytesWritten;
        }

        /// <summary>
        /// Maps an exact exception type to a callback that appends extra detail after that
        /// exception's message; lookups use GetType(), so base-type registrations do not match
        /// derived exceptions.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, Action<Exception, StringBuilder>> ExceptionTranslators = new ConcurrentDictionary<Type, Action<Exception, StringBuilder>>();

        /// <summary>
        /// The continuation runs only when the task faults, and reading t.Exception marks the
        /// exception as observed so it is not reported as an unobserved task exception; the
        /// original task is returned so calls can be chained.
        /// </summary>
        public static Task IgnoreExceptions(this Task task)
        {
            task.ContinueWith(t => { var ignored = t.Exception; },
                TaskContinuationOptions.NotOnRanToCompletion |
                TaskContinuationOptions.NotOnCanceled |
                TaskContinuationOptions.ExecuteSynchronously);

            return task;
        }

        /// <summary>
        /// TryAdd keeps the first translator registered for a type, and later registrations for the
        /// same type are ignored.
        /// </summary>
        public static void RegisterExceptionChainException(Type type, Action<Exception, StringBuilder> printExceptionAction)
        {
            ExceptionTranslators.TryAdd(type, printExceptionAction);
        }

        /// <summary>
        /// Null gives an empty string; an exception without an inner exception becomes a single
        /// "[TypeName] Message" line, and any failure while formatting falls back to ex.ToString().
        /// </summary>
        public static string GetExceptionChain(this Exception ex, bool includeStackTrace = false)
        {
            if (ex == null) return string.Empty;

            try
            {
                if (ex.InnerException == null)
                {
                    return includeStackTrace && !string.IsNullOrEmpty(ex.StackTrace) ? $"[{ex.GetType().Name}] {ex.Message}\n{ex.StackTrace}" : $"[{ex.GetType().Name}] {ex.Message}";
                }

                // An AggregateException writes its own header and then each inner exception at
                // depth 1, while any other exception with an inner is written by
                // BuildInnerException from depth 0 down its chain.
                var outerEx = ex as AggregateException;
                var sb = new StringBuilder(includeStackTrace ? 4000 : 2000);
                if (outerEx != null)
                {
                    sb.Append("(Multiple Exceptions)");
                    sb.AppendLine(ex.Message);
                    if (includeStackTrace && !string.IsNullOrEmpty(ex.StackTrace)) sb.Append(ex.StackTrace);
                    foreach (var innerEx in outerEx.InnerExceptions)
                    {
                        BuildInnerException(innerEx, 1, sb, includeStackTrace);
                    }
                }
                else
                {
                    BuildInnerException(ex, 0, sb, includeStackTrace);
                }
                return sb.ToString();
            }
            catch
            {
                return ex.ToString();
            }
        }

        /// <summary>
        /// Writes one exception and then recurses into its InnerException with depth + 1, stopping
        /// after depth 5 or when no inner exception is left; the loop body always ends in a break
        /// and so runs once.
        /// </summary>
        private static void BuildInnerException(Exception ex, int depth, StringBuilder sb, bool includeStackTrace)
        {
            const string Separator = "--> ";
            const int WST = 2;
            // The prefix grows two dashes per level, e.g. depth 1 gives "----> " and depth 2 gives
            // "------> ", and depth 0 gets none.
            string prefix = new string('-', WST * depth) + Separator;

            while (true)
            {
                if (depth > 0)
                {
                    // A nested entry always begins on a fresh line, and a newline is added only if
                    // the text so far does not already end with one.
                    if (sb.Length == 0 || sb[sb.Length - 1] != '\n') 
                        sb.AppendLine();
                    sb.Append(prefix);
                }

                // Records where this entry starts so the indentation step below touches only this
                // exception's message, stack trace and translator output.
                var lastIndex = sb.Length;
                sb.Append('[');
                sb.Append(ex.GetType().Name);
                sb.Append("] ");
                sb.Append(ex.Message);
                if (includeStackTrace && !string.IsNullOrEmpty(ex.StackTrace))
                {
                    sb.AppendLine();
                    sb.Append(ex.StackTrace);
                }
                // A failing translator is swallowed so that one bad callback cannot stop the chain
                // from being formatted.
                try
                {
                    Action<Exception, StringBuilder> translator;
                    if (ExceptionTranslators.TryGetValue(ex.GetType(), out translator)) 
                        translator(ex, sb);
                }
                catch { }

                if (depth > 0)
                {
                    // Puts the prefix after every newline inside this entry so multi-line messages
                    // and stack traces stay indented under their level; the last character is left
                    // out of the range, so a trailing newline is not prefixed.
                    sb.Replace("\n", "\n" + prefix, lastIndex, sb.Length - lastIndex - 1);
                }

                if (depth >= 5 || ex.InnerException == null)
                    break;

                BuildInnerException(ex.InnerException, ++depth, sb, includeStackTrace);
                break;
            }
        }

        /// <summary>
        /// Iterates over a snapshot copy so items can be removed from the list during the loop;
        /// each match is removed by value through list.Remove.
        /// </summary>
        public static void Remove<T>(this IList<T> list, Predicate<T> predicate)
        {
            foreach (T item in list.ToList())
            {
                if (predicate(item))
                    list.Remove(item);
            }
        }

        /// <summary>
        /// Removes one occurrence of the list per entry in itemsToRemove, so an item listed twice
        /// removes two equal elements if both are present.
        /// </summary>
        public static void Remove<T>(this IList<T> list, IList<T> itemsToRemove)
        {
            foreach (T item in itemsToRemove)
            {
                if (list.Contains(item))
                    list.Remove(item);
            }
        }

        /// <summary>
        /// Walks from Last back through Previous, so the action sees the values in reverse order
        /// without copying the list.
        /// </summary>
        public static void ForEachReverse<T>(this LinkedList<T> list, Action<T> action)
        {
            var node = list.Last;
            while (node != null)
            {
                action(node.Value);
                node = node.Previous;
            }
        }

        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
            {
                action(item);
            }
        }

        /// <summary>
        /// Keeps the first item seen for each key produced by the selector, and later items with an
        /// equal key are dropped; the source is read fully before anything is returned.
        /// </summary>
        public static IEnumerable<TSource> Distinct<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult> selector)
        {
            var list = new Dictionary<TResult, TSource>();
            foreach (var item in source)
            {
                var key = selector(item);
                if (!list.ContainsKey(key))
                    list.Add(key, item);
            }
            return list.Select(kvp => kvp.Value);
        }

        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                collection.Add(item);
            }
        }

        /// <summary>
        /// Adds the item and hands the same item back, so it can be created and stored in one
        /// expression.
        /// </summary>
        public static T AddWithReturn<T>(this ICollection<T> collection, T item)
        {
            collection.Add(item);
            return item;
        }

        /// <summary>
        /// Reuses the caller's buffer for every chunk and copies until Read reports 0, which marks
        /// the end of the source stream.
        /// </summary>
        public static void CopyTo(this Stream source, Stream target, byte[] buffer)
        {
            int count;
            while ((count = source.Read(buffer, 0, buffer.Length)) != 0)
                target.Write(buffer, 0, count);
        }

        /// <summary>
        /// A null sequence gives an empty string; the separator goes between items only once
        /// something has been written, e.g. [1, 2, 3] gives "1, 2, 3".
        /// </summary>
        public static string Stringify<T>(this IEnumerable<T> items, string separator = ", ")
        {
            if (items == null)
                return string.Empty;

            StringBuilder sb = new StringBuilder();
            foreach (T obj in items)
            {
                if (sb.Length > 0)
                    sb.Append(separator);
                sb.Append(obj);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Sorts in place by the selected key with the default comparer; List.Sort is not stable,
        /// so items with equal keys may change order.
        /// </summary>
        public static void Sort<TSource, TValue>(this List<TSource> list, Func<TSource, TValue> selector)
        {
            var comparer = Comparer<TValue>.Default;
            list.Sort((source, source1) => comparer.Compare(selector(source), selector(source1)));
        }

        /// <summary>
        /// Same as Sort but with the compare arguments swapped, which orders the keys from largest
        /// to smallest.
        /// </summary>
        public static void SortDescending<TSource, TValue>(this List<TSource> list, Func<TSource, TValue> selector)
        {
            var comparer = Comparer<TValue>.Default;
            list.Sort((source, source1) => comparer.Compare(selector(source1), selector(source)));
        }

        /// <summary>
        /// Copies up to count items starting at offset by walking the list; e.g. offset 2 and count
        /// 3 on ten items returns the items at indexes 2, 3 and 4, and an offset past the end
        /// returns an empty list.
        /// </summary>
        public static List<T> SubList<T>(this IList<T> list, int offset, int count)
        {
            int index = -1;
            int retIndex = 0;
            var ret = new List<T>(Math.Min(list.Count, count));

            foreach (T item in list)
            {
                if (++index < offset)
                    continue;

                ret.Add(item);

                if (++retIndex >= count)
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Both sequences must have the same length and the predicate must accept every pair at the
        /// same position; if the second sequence runs out early or has items left over, the result
        /// is false.
        /// </summary>
        public static bool SequenceEqual<TSource>(this IEnumerable<TSource> first, IEnumerable<TSource> second, Func<TSource, TSource, bool> predicate)
        {
            if (first == null)
                throw new ArgumentNullException("first");
            if (second == null)
                throw new ArgumentNullException("second");
            using (IEnumerator<TSource> enumerator1 = first.GetEnumerator())
            {
                using (IEnumerator<TSource> enumerator2 = second.GetEnumerator())
                {
                    while (enumerator1.MoveNext())
                    {
                        if (!enumerator2.MoveNext() || !predicate(enumerator1.Current, enumerator2.Current))
                            return false;
                    }
                    if (enumerator2.MoveNext())
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns null for null input and the same string when nothing matches; otherwise it
        /// copies the text between matches, e.g. "aXbxc" with "x" → "-" and OrdinalIgnoreCase gives
        /// "a-b-c".
        /// </summary>
        public static string Replace(this string str, string oldValue, string newValue, StringComparison comparison)
        {
            if (str == null)
                return null;

            int pos = 0;
            int index = str.IndexOf(oldValue, comparison);
            if (index < 0)
                return str;
            var sb = new StringBuilder();
            while (index != -1)
            {
                sb.Append(str.Substring(pos, index - pos));
                sb.Append(newValue);
                index += oldValue.Length;
                pos = index;
                index = str.IndexOf(oldValue, index, comparison);
            }

            sb.Append(str.Substring(pos));
            return sb.ToString();
        }

        /// <summary>
        /// Contains is called on the list for every character, so each char is checked against the
        /// whole exclusion list.
        /// </summary>
        public static string ExceptChars(this string str, IList<char> toExclude)
        {
            var sb = new StringBuilder();
            foreach (var ch in str)
            {
                if (!toExclude.Contains(ch))
                    sb.Append(ch);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Two nulls count as equal and one null does not; otherwise the items must match in the
        /// same order, with the count check done up front.
        /// </summary>
        public static bool AreEquivalent<TSource>(IList<TSource> first, IList<TSource> second)
        {
            if (first == null) return second == null;
            if (second == null) return false;
            if (first.Count != second.Count) return false;

            return first.SequenceEqual(second);
        }

        /// <summary>
        /// Walks indexes from Count - 1 down to 0, so the action sees the items in reverse order.
        /// </summary>
        public static void ForEachReverse<T>(this IList<T> array, Action<T> action)
        {
            if (array == null)
                throw new ArgumentNullException("array");
            if (action == null)
                throw new ArgumentNullException("action");
            for (int index = array.Count - 1; index >= 0; --index)
                action(array[index]);
        }

        /// <summary>
        /// Searches the whole list for the first place where the sequence in array appears,
        /// returning its start index or -1.
        /// </summary>
        public static int Find<T>(this IList<T> thisArray, IList<T> array) where T : IEquatable<T>
        {
            return Find(thisArray, 0, thisArray.Count, array);
        }

        public static int Find<T>(this IList<T> thisArray, int startIndex, IList<T> array) where T : IEquatable<T>
        {
            return Find(thisArray, startIndex, thisArray.Count - startIndex, array);
        }

        /// <summary>
        /// A one-element pattern goes straight to Array.IndexOf over the range, and only longer
        /// patterns reach the range checks and the element-by-element scan.
        /// </summary>
        public static int Find<T>(this T[] thisArray, int startIndex, int count, T[] array) where T : IEquatable<T>
        {
            if (array.Length == 1)
                return Array.IndexOf(thisArray, array[0], startIndex, count);
            int num1 = startIndex + count;
            if (startIndex < 0 || count < 0 || num1 > thisArray.Length)
                throw new ArgumentException(string.Format("Array of length {0} cannot be found within array {1} with length {2}.", thisArray.Length, startIndex, count));
            if (num1 < array.Length)
                return -1;
            if (array.Length == 0)
                throw new ArgumentException("Array needs to have at least one element");
            // num2 is the last start index at which the pattern still fits in the window; e.g.
            // [1,2,3,2,3] searched for [2,3] over the whole array gives num2 = 3 and a match at 1.
            int num2 = startIndex + count - array.Length;
            for (int index2 = startIndex; index2 <= num2; ++index2)
            {
                int index3;
                // The inner loop advances while elements match, so index3 reaches the pattern
                // length only on a full match.
                for (index3 = 0; index3 < array.Length && thisArray[index2 + index3].Equals(array[index3]); ++index3)
                {
                }
                if (index3 == array.Length)
                    return index2;
            }
            return -1;
        }

        /// <summary>
        /// Same scan as the array overload but through IList indexing, without the one-element
        /// shortcut.
        /// </summary>
        public static int Find<T>(this IList<T> thisArray, int startIndex, int count, IList<T> array) where T : IEquatable<T>
        {
            int num1 = startIndex + count;
            if (startIndex < 0 || count < 0 || num1 > thisArray.Count)
                throw new ArgumentException(string.Format("Array of length {0} cannot be found within array {1} with length {2}.", thisArray.Count, startIndex, count));
            if (num1 < array.Count)
                return -1;
            if (array.Count == 0)
                throw new ArgumentException("Array needs to have at least one element");
            int num2 = startIndex + count - array.Count;
            for (int index2 = startIndex; index2 <= num2; ++index2)
            {
                int index3;
                for (index3 = 0; index3 < array.Count && thisArray[index2 + index3].Equals(array[index3]); ++index3)
                {
                }
                if (index3 == array.Count)
                    return index2;
            }
            return -1;
        }

        /// <summary>
        /// Searches the whole list from its last element backwards and returns the start of the
        /// last occurrence.
        /// </summary>
        public static int ReverseFind<T>(this IList<T> thisArray, T[] array) where T : IEquatable<T>
        {
            return ReverseFind(thisArray, thisArray.Count - 1, thisArray.Count, array);
        }

        /// <summary>
        /// Uses the window from index 0 to startIndex inclusive, which has startIndex + 1 elements.
        /// </summary>
        public static int ReverseFind<T>(this IList<T> thisArray, int startIndex, T[] array) where T : IEquatable<T>
        {
            return ReverseFind(thisArray, startIndex, startIndex + 1, array);
        }

        /// <summary>
        /// The window is the count elements ending at startIndex; candidate starts go down from
        /// startIndex - (length - 1), so a match never runs past startIndex, e.g. [1,2,3,2,3] with
        /// [2,3] over the whole list returns 3.
        /// </summary>
        public static int ReverseFind<T>(this IList<T> thisArray, int startIndex, int count, T[] array) where T : IEquatable<T>
        {
            int num1 = startIndex - count + 1;
            if (startIndex < 0 || count < 0 || num1 < 0 || startIndex >= thisArray.Count)
                throw new ArgumentException(string.Format("Array of length {0} cannot be found within array {1} with length {2}.", thisArray.Count, startIndex, count));
            if (array.Length == 0)
                throw new ArgumentException("Array needs to have at least one element");
            if (count < array.Length)
                return -1;
            for (int index2 = startIndex - (array.Length - 1); index2 >= num1; --index2)
            {
                int index3;
                for (index3 = 0; index3 < array.Length && thisArray[index2 + index3].Equals(array[index3]); ++index3)
                {
                }
                if (index3 == array.Length)
                    return index2;
            }
            return -1;
        }

        /// <summary>
        /// The array form of ReverseFind, with a one-element pattern handed to Array.LastIndexOf
        /// before any range checks.
        /// </summary>
        public static int ReverseFind<T>(this T[] thisArray, int startIndex, int count, T[] array) where T : IEquatable<T>
        {
            if (array.Length == 1)
                return Array.LastIndexOf(thisArray, array[0], startIndex, count);
            int num1 = startIndex - count + 1;
            if (startIndex < 0 || count < 0 || num1 < 0 || startIndex >= thisArray.Length)
                throw new ArgumentException(string.Format("Array of length {0} cannot be found within array {1} with length {2}.", thisArray.Length, startIndex, count));
            if (array.Length == 0)
                throw new ArgumentException("Array needs to have at least one element");
            if (count < array.Length)
                return -1;
            for (int index2 = startIndex - (array.Length - 1); index2 >= num1; --index2)
            {
                int index3;
                for (index3 = 0; index3 < array.Length && thisArray[index2 + index3].Equals(array[index3]); ++index3)
                {
                }
                if (index3 == array.Length)
                    return index2;
            }
            return -1;
        }

        /// <summary>
        /// Parses the first name of this enum's type that the predicate accepts; if no name
        /// matches, the null passed to Enum.TryParse makes it return false.
        /// </summary>
        public static bool TryParse<T>(this Enum eEnum, Predicate<string> predicate, out T result)
            where T : struct
        {
            return Enum.TryParse(
                Enum.GetNames(eEnum.GetType()).FirstOrDefault(b => predicate(b)),
                out result);
        }

        /// <summary>
        /// Compares the leading items position by position with Equals; a list shorter than the
        /// prefix gives false.
        /// </summary>
        public static bool StartsWith<T>(this IList<T> thisArray, IList<T> array)
        {
            if (thisArray.Count < array.Count)
                return false;
            return !array.Where((b, i) => !thisArray[i].Equals(b)).Any();
        }

        /// <summary>
        /// Same as StartsWith but the comparison begins at startIndex; a negative start or too few
        /// remaining items gives false rather than an exception.
        /// </summary>
        public static bool StartsWith<T>(this IList<T> thisArray, int startIndex, IList<T> array)
        {
            if (startIndex < 0 || thisArray.Count - startIndex < array.Count)
                return false;
            return !array.Where((b, i) => !thisArray[startIndex + i].Equals(b)).Any();
        }

        /// <summary>
        /// Ordinal search that builds a substring for every candidate position from startIndex up
        /// to the last position where value still fits.
        /// </summary>
        public static int IndexOf(this StringBuilder builder, string value, int startIndex, bool ignoreCase)
        {
            var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            for (int i = startIndex; i <= builder.Length - value.Length; i++)
            {
                if (string.Compare(builder.ToString(i, value.Length), value, comparison) == 0)
                    return i;
            }
            return -1;
        }

        public static int IndexOf(this StringBuilder builder, string value, bool ignoreCase)
        {
            return builder.IndexOf(value, 0, ignoreCase);
        }

        /// <summary>
        /// Starts from the last character, so any match in the whole builder can be found.
        /// </summary>
        public static int LastIndexOf(this StringBuilder builder, string value, bool ignoreCase)
        {
            return builder.LastIndexOf(value, builder.Length - 1, ignoreCase);
        }

        /// <summary>The last occurrence of <paramref name="value"/> that ends at or before <paramref name="startIndex"/>.</summary>
        public static int LastIndexOf(this StringBuilder builder, string value, int startIndex, bool ignoreCase)
        {
            var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            // The first candidate is the later of no positions past startIndex - value.Length + 1
            // and the last position that fits; e.g. "abcabc" with "bc" and startIndex 3 tries 2
            // and then finds 1.
            for (int i = Math.Min(startIndex - value.Length + 1, builder.Length - value.Length); i >= 0; i--)
            {
                if (string.Compare(builder.ToString(i, value.Length), value, comparison) == 0)
                    return i;
            }
            return -1;
        }

        public static bool EndsWith<T>(this IList<T> thisArray, IList<T> array)
        {
            return thisArray.EndsWith(thisArray.Count, array);
        }

        /// <summary>
        /// Treats the first length elements as the list and checks that they end with array; e.g.
        /// [1,2,3,4] with length 3 and [2,3] compares from index 1 and returns true.
        /// </summary>
        public static bool EndsWith<T>(this IList<T> thisArray, int length, IList<T> array)
        {
            int arrayIndex = length - array.Count;
            if (arrayIndex < 0 || arrayIndex + array.Count > thisArray.Count)
                throw new ArgumentException(string.Format("Invalid argument value {0}, {1}", length, arrayIndex));
            // arrayIndex is advanced inside the lambda, so each element of array is compared with
            // the next element of thisArray.
            return array.All(b => thisArray[arrayIndex++].Equals(b));
        }

        public static string GetUnique(this IEnumerable<string> lst, string initialValue)
        {
            // generate unique name
            var strs = lst.ToList();
            // Tries initialValue, then initialValue1 up to initialValue99, compared
            // case-insensitively; e.g. existing "Item" and "item1" give "Item2", and if all 100
            // are taken initialValue is returned unchanged.
            for (var i = 0; i < 100; i++)
            {
                var val = i == 0 ? initialValue : initialValue + i;
                if (strs.All(d => string.Compare(d, val, StringComparison.InvariantCultureIgnoreCase) != 0))
                {
                    return val;
                }
            }
            return initialValue;
        }

        public static string ConvertToUnsecureString(this SecureString securePassword)
        {
            if (securePassword == null) throw new ArgumentNullException(nameof(securePassword));

            IntPtr unmanagedString = IntPtr.Zero;
            try
            {
                // The secure contents are copied into an unmanaged Unicode buffer just long enough
                // to build a managed string, and the finally block zeroes and frees that buffer
                // even when the copy throws.
                unmanagedString = Marshal.SecureStringToGlobalAllocUnicode(securePassword);
                return Marshal.PtrToStringUni(unmanagedString);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(unmanagedString);
            }
        }

        public static string RemoveWhitespace(this string input)
        {
            if (input == null) return null;

            // Removes every char that char.IsWhiteSpace accepts, including tabs and line breaks;
            // null input gives null.
            var sb = new StringBuilder(input.Length);
            foreach (var c in input)
            {
                if (!char.IsWhiteSpace(c))
                    sb.Append(c);
            }
            return sb.ToString();
        }

        public static T GetAttributeOfType<T>(this Enum enumVal) where T : Attribute
        {
            // Looks up the field named by the value's ToString and reads attributes declared
            // directly on it, without inherited ones; no attribute gives default(T).
            var attr = enumVal.GetType().GetMember(enumVal.ToString())[0].GetCustomAttributes(typeof(T), false);
            return attr.Length == 0 ? default(T) : (T)attr[0];
        }

        /// <summary>
        /// Returns the DescriptionAttribute text, or an empty string when the value has none.
        /// </summary>
        public static string GetAttributeDescription(this Enum enumValue)
        {
            var attribute = enumValue.GetAttributeOfType<DescriptionAttribute>();
            return attribute== null ? string.Empty : attribute.Description;
        }

        /// <summary>
        /// Combines the flags through boxed int casts, e.g. 1 | 4 = 5; if either value cannot be
        /// unboxed as int, the cast failure is rethrown as ArgumentException.
        /// </summary>
        public static T Add<T>(this Enum type, T value)
        {
            try
            {
                return (T)(object)((int)(object)type | (int)(object)value);
            }
            catch (Exception ex)
            {
                throw new ArgumentException(
                    $"Could not append value from enumerated type '{typeof(T).Name}'.", ex);
            }
        }

        /// <summary>
        /// Clears the given bits, e.g. 5 &amp; ~4 = 1; it uses the same int unboxing and error
        /// wrapping as Add.
        /// </summary>
        public static T Remove<T>(this Enum type, T value)
        {
            try
            {
                return (T)(object)((int)(object)type & ~(int)(object)value);
            }
            catch (Exception ex)
            {
                throw new ArgumentException(
                    $"Could not remove value from enumerated type '{typeof(T).Name}'.", ex);
            }
        }

        /// <summary>
        /// Puts a space before an uppercase letter or digit unless the previous char is whitespace
        /// or the char sits inside a run of capitals or digits; blank input gives an empty string.
        /// </summary>
        public static string UnPascalCase(this string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return ("");
            var sb = new StringBuilder(text.Length * 2);
            sb.Append(text[0]);
            for (var i = 1; i < text.Length; i++)
            {
                if (char.IsUpper(text[i]) || char.IsNumber(text[i]))
                {
                    // b is whether the previous char belongs to a run of capitals or digits, and a
                    // is whether the next one does, with the last char reusing b; e.g.
                    // "HTMLParser" becomes "HTML Parser" and "MyValue2" becomes "My Value 2".
                    var b = char.IsUpper(text[i - 1]) || char.IsNumber(text[i - 1]);

                    var a = text.Length > i + 1
                        ? char.IsUpper(text[i + 1]) || char.IsWhiteSpace(text[i + 1]) || char.IsNumber(text[i + 1])
                        : b;

                    var s = char.IsWhiteSpace(text[i - 1]);

                    if (!s)
                    {
                        if (!a || !b)
                            sb.Append(' ');
                    }
                }
                sb.Append(text[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Splits the source into maxDegreeOfParallelism partitions, each drained one item at a
        /// time on its own Task.Run, so at most that many bodies run at once; a failing body
        /// surfaces through Task.WhenAll.
        /// </summary>
        public static Task ForEachAsync<T>(this IEnumerable<T> source, Func<T, Task> body, int maxDegreeOfParallelism)
        {
            return Task.WhenAll(
                from partition in Partitioner.Create(source).GetPartitions(maxDegreeOfParallelism)
                select Task.Run(async () =>
                {
                    using (partition)
                        while (partition.MoveNext())
                            await body(partition.Current);
                }));
        }

        /// <summary>
        /// Same partitioning, but partitions stop taking new items once the token is cancelled, and
        /// the returned task completes when either all items finish or maxTime passes.
        /// </summary>
        public static async Task ForEachAsync<T>(this IEnumerable<T> source, Func<T, Task> body, int maxDegreeOfParallelism, TimeSpan maxTime)
        {
            using (var cancel = new CancellationTokenSource())
            {
                var mainTask = Task.WhenAll(
                    from partition in Partitioner.Create(source).GetPartitions(maxDegreeOfParallelism)
                    select Task.Run(async () =>
                    {
                        using (partition)
                            while (!cancel.IsCancellationRequested && partition.MoveNext())
                                await body(partition.Current);
                    }, cancel.Token));

                // Cancelling after either task finishes stops the delay, or prevents partitions
                // from starting more items; the main task is awaited only if it won, so its
                // exceptions surface, while on timeout bodies that are already running are not
                // waited for.
                var finished = await Task.WhenAny(Task.Delay(maxTime, cancel.Token), mainTask);
                cancel.Cancel();
                if (finished == mainTask)
                    await mainTask;
            }
        }

        /// <summary>
        /// Null is ignored; the channel gets 100 ms to close gracefully, and if Close throws it is
        /// aborted, with any error from Abort swallowed.
        /// </summary>
        public static void SafeClose(this ICommunicationObject clientChannel)
        {
            if (clientChannel == null) return;

            try { clientChannel.Close(TimeSpan.FromMilliseconds(100)); }
            catch
            {
                try { clientChannel.Abort(); } catch { }
            }
        }
    }
}
