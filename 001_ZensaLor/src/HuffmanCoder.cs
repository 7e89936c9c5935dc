/*
 * Implements the DEFLATE Huffman machinery: the fixed literal/length and distance codes, canonical
 * code assignment from bit lengths, decoding trees, the length and distance base/extra-bit tables,
 * length-limited code lengths computed from symbol frequencies, and run-length encoding of code
 * lengths for dynamic block headers. Code lengths go into CreateCodeEntries, which uses
 * AssignHuffmanCodes to give each symbol its canonical code. BuildTrees then turns those entries
 * into bit-by-bit decoding trees. The static constructor fills the fixed entry tables before
 * building FixedTrees from them, so that order must be kept.
 */
using System;

/// <summary>
/// Provides static methods and fields needed to perform Huffman encoding and decoding.
/// </summary>
internal sealed class HuffmanCoder
{
    #region static fields

    /// <summary>
    /// Fixed literal/length code table indexed by symbol 0..287; the static constructor fills it
    /// with the DEFLATE fixed code values and lengths.
    /// </summary>
    internal static CodeEntry[] FixedLiteralEntries;
    /// <summary>
    /// Fixed distance code table: 32 symbols, each with a 5-bit code equal to its index.
    /// </summary>
    internal static CodeEntry[] FixedDistanceEntries;

    /// <summary>
    /// Represents the static literal/length and distance trees.
    /// </summary>
    internal static BlockTrees FixedTrees;

    /// <summary>
    /// Order in which a dynamic block header lists the code lengths of the 19 code-length symbols.
    /// </summary>
    internal static readonly Int32[] CodeLengthOrder = new Int32[19]{16,17,18,0,8,7,9,6,10,5,
        11,4,12,3,13,2,14,1,15};

    /// <summary>
    /// Smallest match length for each length symbol 257..285, indexed by symbol minus 257; the
    /// matching extra-bits value picks the offset within that range.
    /// </summary>
    internal static readonly Int32[] LengthBase = new Int32[29]{3,4,5,6,7,8,9,10,
        11,13,15,17,19,23,27,31,35,43,
        51,59,67,83,99,115,131,163,195,227,258};

    internal static readonly Int32[] LengthExtraBits = new Int32[29]{0,0,0,0,0,0,0,0,1,1,
        1,1,2,2,2,2,3,3,3,3,4,4,4,4,5,5,5,5,0};

    /// <summary>
    /// Smallest distance for each distance symbol 0..29, paired with DistanceExtraBits by index.
    /// </summary>
    internal static readonly Int32[] DistanceBase = new Int32[30]{1,2,3,4,5,7,9,13,17,25,
        33,49,65,97,129,193,
        257,385,513,769,1025,1537,2049,3073,
        4097,6145,8193,12289,16385,24577};

    internal static readonly Int32[] DistanceExtraBits = new Int32[30]{0,0,0,0,1,1,2,2,3,3,
        4,4,5,5,6,6,7,7,8,8,
        9,9,10,10,11,11,12,12,13,13};

    static HuffmanCoder()
    {
        FixedLiteralEntries = new CodeEntry[288];
        FixedDistanceEntries = new CodeEntry[32];

        for (Int32 i = 0; i <= 143; i += 1)
        {
            // Symbols 0..143 get consecutive 8-bit codes starting at 48, binary 00110000.
            FixedLiteralEntries[i].Code = 48 + i;
            FixedLiteralEntries[i].Length = 8;
        }
        for (Int32 i = 144; i <= 255; i += 1)
        {
            // Symbols 144..255 get 9-bit codes starting at 400, binary 110010000.
            FixedLiteralEntries[i].Code = 400 + i - 144;
            FixedLiteralEntries[i].Length = 9;
        }
        for (Int32 i = 256; i <= 279; i += 1)
        {
            // Symbols 256..279, end of block plus the shortest lengths, get 7-bit codes starting
            // at 0.
            FixedLiteralEntries[i].Code = i - 256;
            FixedLiteralEntries[i].Length = 7;
        }
        for (Int32 i = 280; i <= 287; i += 1)
        {
            // Symbols 280..287 continue the 8-bit codes at 192, binary 11000000.
            FixedLiteralEntries[i].Code = 192 + i - 280;
            FixedLiteralEntries[i].Length = 8;
        }

        for (Int32 i = 0; i <= 31; i += 1)
        {
            FixedDistanceEntries[i].Code = i;
            FixedDistanceEntries[i].Length = 5;
        }

        FixedTrees = BuildTrees(FixedLiteralEntries, FixedDistanceEntries);
    }

    #endregion static fields

    #region internal static methods

    /// <summary>
    /// Sums first[i] * second[i] over first's length; second must be at least that long.
    /// </summary>
    internal static Int32 DotProduct(Int32[] first, Int32[] second)
    {
        Int32 sum = 0;
        for (Int32 i = 0; i < first.Length; i += 1)
        {
            sum += first[i] * second[i];
        }
        return sum;
    }

    /// <summary>
    /// Returns the bits needed to emit the counted symbols with the fixed codes, not counting extra
    /// bits; the count arrays must be no longer than 288 and 32.
    /// </summary>
    internal static Int32 CalculateBitCost(Int32[] literalCounts, Int32[] distanceCounts)
    {
        Int32 cost = 0;
        for (Int32 i = 0; i < literalCounts.Length; i += 1)
        {
            cost += literalCounts[i] * FixedLiteralEntries[i].Length;
        }
        for (Int32 i = 0; i < distanceCounts.Length; i += 1)
        {
            cost += distanceCounts[i] * FixedDistanceEntries[i].Length;
        }
        return cost;
    }

    internal static CodeEntry[] CreateCodeEntries(Int32[] lengths)
    {
        CodeEntry[] entries = new CodeEntry[lengths.Length];
        for (Int32 i = 0; i < lengths.Length; i += 1)
        {
            entries[i].Length = lengths[i];
        }
        AssignHuffmanCodes(entries);
        return entries;
    }

    /// <summary>
    /// Assigns canonical codes in place. Example lengths {2,1,3,3}: next_code[1]=0, [2]=2, [3]=6,
    /// so the symbols get codes 10, 0, 110 and 111. Entries must be non-empty because the first
    /// length seeds max.
    /// </summary>
    internal static void AssignHuffmanCodes(CodeEntry[] entries)
    {
        Int32 max = entries[0].Length;
        for (Int32 i = 1; i < entries.Length; i += 1)
        {
            if (max < entries[i].Length)
                max = entries[i].Length;
        }

        Int32[] bl_count = new Int32[max + 1];
        for (Int32 i = 0; i < entries.Length; i += 1)
        {
            bl_count[entries[i].Length] += 1;
        }

        Int32[] next_code = new Int32[max + 1];
        Int32 code = 0;
        // Unused symbols were counted under length 0; clearing that count keeps them from shifting
        // the first codes.
        bl_count[0] = 0;
        for (Int32 bits = 1; bits <= max; bits += 1)
        {
            code = (code + bl_count[bits - 1]) << 1;
            next_code[bits] = code;
        }

        for (Int32 i = 0; i < entries.Length; i += 1)
        {
            Int32 len = entries[i].Length;
            // Zero-length symbols get no code, and next_code is not advanced for them.
            if (len != 0)
            {
                entries[i].Code = next_code[len];
                next_code[len] += 1;
            }
        }
    }

    internal static BlockTrees BuildTrees(CodeEntry[] literalEntries, CodeEntry[] distanceEntries)
    {
        return new BlockTrees() { LiteralTree = BuildTree(literalEntries), DistanceTree = BuildTree(distanceEntries) };
    }

    /// <summary>
    /// Collects only symbols with a nonzero length, keeping each original symbol number, then
    /// builds the tree from the root with an empty prefix.
    /// </summary>
    internal static TreeNode2 BuildTree(CodeEntry[] entries)
    {
        SymbolEntry[] symbols = new SymbolEntry[entries.Length];
        Int32 count = 0;
        for (Int32 i = 0; i < entries.Length; i += 1)
        {
            if (entries[i].Length > 0)
            {
                SymbolEntry symbol = default(SymbolEntry);
                symbol.Entry = entries[i];
                symbol.Index = (ushort)i;
                symbols[count++] = symbol;
            }
        }
        return BuildNode(symbols, count, 0, 0);
    }

    /// <summary>
    /// A symbol whose length equals depth and whose code equals the prefix becomes this node's
    /// leaf. Every other symbol goes to the Zero or One child by the bit at position depth, counted
    /// from the first (most significant) bit of its code. Example: code 110 of length 3 goes right,
    /// right, then left, and matches at depth 3 with prefix 6.
    /// </summary>
    private static TreeNode2 BuildNode(SymbolEntry[] symbols, Int32 count, Int32 prefix, Int32 depth)
    {
        SymbolEntry[] zeroBranch = new SymbolEntry[count];
        SymbolEntry[] oneBranch = new SymbolEntry[count];
        TreeNode2 node = new TreeNode2();
        node.IsLeaf = false;
        Int32 oneCount = 0, zeroCount = 0;

        for (Int32 i = 0; i < count; i += 1)
        {
            SymbolEntry symbol = symbols[i];
            if (symbol.Entry.Length == depth && symbol.Entry.Code == prefix)
            {
                node.IsLeaf = true;
                node.Symbol = symbol.Index;
                continue;
            }

            // The shift brings the code's bit for this depth to the lowest position; codes are
            // read most significant bit first.
            if (((symbol.Entry.Code >> (symbol.Entry.Length - depth - 1)) & 1) != 0)
                oneBranch[oneCount++] = symbol;
            else
                zeroBranch[zeroCount++] = symbol;
        }

        // In a prefix code no other symbol extends a leaf's code, so the other branches are not
        // built.
        if (node.IsLeaf)
            return node;

        if (zeroCount > 0)
            node.Zero = BuildNode(zeroBranch, zeroCount, prefix << 1, depth + 1);
        if (oneCount > 0)
            node.One = BuildNode(oneBranch, oneCount, (prefix << 1) | 1, depth + 1);
        return node;
    }

    /// <summary>
    /// Maps a length symbol 257..285 to its base length and extra-bit count.
    /// </summary>
    internal static void GetLengthBase(Int32 symbol, out Int32 length, out Int32 extraBits)
    {
        length = LengthBase[symbol - 257];
        extraBits = LengthExtraBits[symbol - 257];
    }

    /// <summary>
    /// Finds the largest base not greater than length. Example: 12 is not in the table, the first
    /// larger base is 13 at index 9, so i becomes 8, giving symbol 265, base 11, extraValue 1 and 1
    /// extra bit. A length of 258 matches exactly and gives symbol 285 with no extra bits.
    /// </summary>
    internal static void EncodeLength(Int32 length, out Int32 symbol, out Int32 extraValue, out Int32 extraBits)
    {
        Int32 i = Array.BinarySearch<Int32>(LengthBase, length);
        // A miss returns the complement of the first larger index; stepping back one gives the
        // enclosing range.
        if (i < 0)
            i = ~i - 1;

        symbol = i + 257;
        extraValue = length - LengthBase[i];
        extraBits = LengthExtraBits[i];
    }

    internal static void EncodeDistance(Int32 distance, out Int32 symbol, out Int32 extraValue, out Int32 extraBits)
    {
        // Same lookup for distances. Example: 6 falls between bases 5 and 7, giving symbol 4,
        // extraValue 1 and 1 extra bit.
        Int32 i = Array.BinarySearch<Int32>(DistanceBase, distance);
        if (i < 0)
            i = ~i - 1;

        symbol = i;
        extraValue = distance - DistanceBase[i];
        extraBits = DistanceExtraBits[i];
    }

    internal static Int32[] ComputeCodeLengths(Int32[] frequencies, Int32 maxBits)
    {
        return LengthLimiter.LimitCodeLengths(frequencies, maxBits);
    }

    internal static Int32[] ComputeDefaultCodeLengths(Int32[] frequencies)
    {
        // 15 is the DEFLATE limit for literal/length and distance code lengths.
        return LengthLimiter.LimitCodeLengths(frequencies, 15);
    }

    /// <summary>
    /// Returns the number of extra bits that follow a code length code.
    /// </summary>
    internal static Int32 GetCodeLengthExtraBits(Int32 n)
    {
        // 16 repeats the previous length 3..6 times, 17 writes 3..10 zeros and 18 writes 11..138
        // zeros.
        switch (n)
        {
            case 16:
                return 2;
            case 17:
                return 3;
            case 18:
                return 7;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Run length encodes code lengths using the code length alphabet.
    /// </summary>
    internal static Int32[] RunLengthEncode(Int32[] lengths, Int32 offset, Int32 count)
    {
        // Output interleaves symbols with their extra values, and plain lengths 0..15 have no
        // extra value, so a reader must use GetCodeLengthExtraBits to know whether an extra value
        // follows. Example: {0,0,0,0,0,8,8,8,8,8} becomes {17,2,8,16,1}.
        CodeBuffer encoder = new CodeBuffer();
        Int32 index = 0;

        while (index < count)
        {
            if (lengths[offset + index] == 0)
            {
                Int32 run = 0;
                do
                {
                    run += 1;
                }
                while (index + run < count && run < 138 && lengths[offset + index + run] == 0);

                // Runs of one or two zeros are cheaper written literally.
                if (run < 3)
                {
                    if (run >= 1)
                        encoder.Add(0);
                    if (run >= 2)
                        encoder.Add(0);
                }
                else if (run < 11)
                {
                    encoder.Add(17);
                    encoder.Add(run - 3);
                }
                else
                {
                    encoder.Add(18);
                    encoder.Add(run - 11);
                }
                index += run;
            }
            else
            {
                // A nonzero length is always written once before any repeat, because symbol 16
                // copies the previous length.
                Int32 value = lengths[offset + index++];
                encoder.Add(value);

                Int32 repeat = 0;
                // Symbol 16 covers at most 6 repeats; longer runs write the value again and start
                // a new repeat.
                while (index + repeat < count && repeat < 6 && lengths[offset + index + repeat] == value)
                    repeat += 1;

                if (repeat >= 3)
                {
                    encoder.Add(16);
                    encoder.Add(repeat - 3);
                    index += repeat;
                }
            }
        }

        return encoder.ToArray();
    }

    #endregion internal static methods

    #region private classes

    private sealed class LengthLimiter
    {
        /// <summary>
        /// Sorts frequencies in ascending order and carries the symbol indices along.
        /// Zero-frequency symbols are skipped and keep length 0. A single used symbol gets length
        /// 1, and the computed lengths are then mapped back to the original symbol positions.
        /// </summary>
        internal static Int32[] LimitCodeLengths(Int32[] frequencies, Int32 maxBits)
        {
            Int32[] indices = new Int32[frequencies.Length];
            Int32[] sorted = new Int32[frequencies.Length];

            for (Int32 i = 0; i < indices.Length; i += 1)
            {
                indices[i] = i;
            }

            Array.Copy(frequencies, sorted, frequencies.Length);
            Array.Sort<Int32, Int32>(sorted, indices);

            Int32 firstUsed = 0;
            while (firstUsed < sorted.Length && sorted[firstUsed] == 0)
                firstUsed += 1;

            Int32[] used = new Int32[sorted.Length - firstUsed];
            Array.Copy(sorted, firstUsed, used, 0, used.Length);

            Int32[] lengths;
            if (used.Length == 0)
                lengths = new Int32[0];
            else if (used.Length == 1)
                lengths = new Int32[] { 1 };
            else
                lengths = PackageMerge(used, maxBits);

            Int32[] result = new Int32[frequencies.Length];
            for (Int32 i = 0; i < lengths.Length; i += 1)
            {
                result[indices[i + firstUsed]] = lengths[i];
            }
            return result;
        }

        /// <summary>
        /// Package-merge: level 0 is the sorted leaves, and each higher level merges the leaves
        /// with pairs formed from the level below. The second loop walks from the top level down,
        /// counting how many times each leaf appears among the first take*2 items. That count is
        /// the leaf's code length, so rarer leaves, which appear on more levels, get longer codes.
        /// </summary>
        private static Int32[] PackageMerge(Int32[] leaves, Int32 maxBits)
        {
            Int32 leafCount = leaves.Length;
            Int32[][] levels = new Int32[maxBits][];
            levels[0] = leaves;

            Int32[] packages = new Int32[leaves.Length / 2];
            for (Int32 i = 0; i < packages.Length; i += 1)
            {
                packages[i] = leaves[i * 2] + leaves[i * 2 + 1];
            }

            for (Int32 level = 1; level < maxBits; level += 1)
            {
                Int32[] merged = Merge(packages, leaves);
                levels[level] = merged;
                packages = new Int32[merged.Length / 2];
                for (Int32 i = 0; i < packages.Length; i += 1)
                {
                    packages[i] = merged[i * 2] + merged[i * 2 + 1];
                }
            }

            Int32[] lengths = new Int32[leafCount];
            // A tree with n leaves needs n-1 merges, so the top level uses its first 2n-2 items.
            Int32 take = leafCount - 1;
            for (Int32 level = maxBits - 1; level >= 0; level -= 1)
            {
                Int32[] items = levels[level];
                Int32 packageCount = 0;
                Int32 leaf = 0;
                for (Int32 i = 0; i < take * 2; i += 1)
                {
                    // A leaf is recognised by matching the next unconsumed leaf's value; Merge
                    // places leaves before equal packages, which keeps this test consistent.
                    if (leaf < leaves.Length && leaves[leaf] == items[i])
                    {
                        lengths[leaf] += 1;
                        leaf += 1;
                    }
                    else
                    {
                        packageCount += 1;
                    }
                }
                // Each package used here stands for two items on the level below.
                take = packageCount;
            }
            return lengths;
        }

        private static Int32[] Merge(Int32[] first, Int32[] second)
        {
            Int32[] result = new Int32[first.Length + second.Length];
            Int32 i = 0, j = 0, k = 0;

            while (i < first.Length && j < second.Length)
            {
                // On ties, the item from second (the leaves in PackageMerge) goes first.
                if (first[i] >= second[j])
                    result[k++] = second[j++];
                else
                    result[k++] = first[i++];
            }
            while (i < first.Length)
            {
                result[k++] = first[i++];
            }
            while (j < second.Length)
            {
                result[k++] = second[j++];
            }
            return result;
        }
    }

    #endregion private classes

    #region private structs

    /// <summary>
    /// Pairs a code entry with the symbol number it belongs to, so tree leaves keep the original
    /// symbol after unused symbols are skipped.
    /// </summary>
    private struct SymbolEntry
    {
        internal CodeEntry Entry;
        internal ushort Index;
    }

    #endregion private structs
}
