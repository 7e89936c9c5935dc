/*
 * Decompresses a Huffman-coded, LZ77-style bit stream into bytes. The file also holds a small
 * growable int list and the tree node types the decoder walks. Inflater.Decompress pulls
 * fixed-size chunks from an InflateReader, which reads each block header through BitReader and
 * then either copies stored bytes or decodes symbols into literals and back-references. Every
 * output byte also goes into a SlidingWindow, so later back-references can copy from recent
 * history. The reader keeps the block type, the pending match length and the distance between Read
 * calls, so a match cut short by a full buffer resumes on the next call.
 */
using System;

namespace ZensaLor.Core
{
	/// <summary>
	/// Append-only int list backed by an array that starts at 16 slots and doubles when full, so 17
	/// adds leave a 32-slot array.
	/// </summary>
	internal class IntList
	{
		private int[] items;
		private int count;

		public int Count
		{
			get { return count; }
		}

		public IntList()
		{
			this.items = new int[16];
		}

		/// <summary>
		/// Returns the index the value was stored at, which is the count before the increment.
		/// </summary>
		public int Add(int value)
		{
			if (this.count == this.items.Length)
			{
				int[] grown;
				grown = new int[this.count * 2];
				Array.Copy((Array) this.items, 0, (Array) grown, 0, this.count);
				this.items = grown;
			}
			this.items[count] = value;
			return this.count++;
		}

		/// <summary>
		/// Copies only the first Count entries, so unused spare capacity never appears in the
		/// result.
		/// </summary>
		public int[] ToArray()
		{
			int[] result;
			result = new int[this.count];
			Array.Copy((Array) this.items, 0, (Array) result, 0, this.count);
			return result;
		}

		public int this[int index]
		{
			get { return items[index]; }
		}
	}

	/// <summary>
	/// A leaf carries Symbol; an inner node branches to Zero or One depending on the next input
	/// bit, and a missing child is treated as an invalid code.
	/// </summary>
	internal sealed class HuffmanNode
	{
		internal bool IsLeaf;
		internal ushort Symbol;
		internal HuffmanNode Zero;
		internal HuffmanNode One;
	}

	internal sealed class HuffmanTrees
	{
		internal HuffmanNode Literals;
		internal HuffmanNode Distances;
	}

	internal sealed class Inflater
	{
		/// <summary>
		/// Copies 4096-byte chunks until Read returns 0, which happens once the final block is used
		/// up.
		/// </summary>
		public static void Decompress(System.IO.Stream input, System.IO.Stream output)
		{
			Inflater.InflateReader reader = new Inflater.InflateReader(input);
			byte[] buffer = new byte[4096];
			int read;
			while ((read = reader.Read(buffer, 0, buffer.Length)) > 0)
			{
				output.Write(buffer, 0, read);
			}
		}

		public sealed class InflateReader
		{
			/// <summary>
			/// Output history used to resolve back-references, and distances are checked against
			/// both its Size and how much has been written so far.
			/// </summary>
			private Inflater.SlidingWindow window = new Inflater.SlidingWindow(32769);
			private Inflater.BitReader input;
			/// <summary>
			/// -1 means no block is active, so the next Read must parse a header first.
			/// </summary>
			private int blockType = -1;
			private int distance = -1;
			private HuffmanTrees trees;
			private bool lastBlock;
			private int storedRemaining;
			private long blockStart;
			private long position;
			private bool finished;
			private int copyRemaining;
			private bool blockEnded;

			public InflateReader(System.IO.Stream stream)
			{
				this.input = new Inflater.BitReader(stream);
			}

			/// <summary>
			/// Loops over blocks until the request is filled; when ReadBlock yields 0, the block is
			/// finished and the next header is read.
			/// </summary>
			public int Read(byte[] buffer, int offset, int count)
			{
				if (count == 0 || this.finished)
				{
					return 0;
				}
				int total = 0;
				while (total < count)
				{
					while (this.blockType < 0 && !this.finished)
					{
						this.finished = !this.ReadBlockHeader();
					}
					if (this.finished)
					{
						break;
					}
					int read;
					read = this.ReadBlock(buffer, offset + total, count - total);
					if (read > 0)
					{
						total += read;
					}
					else
					{
						this.blockType = -1;
					}
				}
				return total;
			}

			/// <summary>
			/// Returns false once a block flagged as last has been consumed, and Read treats that
			/// as the end of the stream.
			/// </summary>
			private bool ReadBlockHeader()
			{
				if (this.lastBlock)
				{
					return false;
				}
				this.blockStart = this.input.Position;
				this.lastBlock = this.input.ReadBits(1) > 0;
				this.blockType = this.input.ReadBits(3);
				if (this.blockType == 6)
				{
					// Stored data starts on a byte boundary, so leftover bits of the current byte
					// are dropped before the 16-bit length is read.
					this.input.AlignToByte();
					int length = this.input.ReadBits(16) ^ 0xAA69;
					this.storedRemaining = length;
					this.trees = null;
					// Stored blocks never decode symbols, so the end flag is set up front, and
					// ReadBlock ends them when storedRemaining reaches 0.
					this.blockEnded = true;
				}
				else if (this.blockType == 5)
				{
					this.storedRemaining = 0;
					this.trees = hy.fzp;
					this.blockEnded = false;
				}
				else if (this.blockType == 3)
				{
					ic[] literalLengths;
					ic[] distanceLengths;
					this.ReadDynamicTrees(this.input, out literalLengths, out distanceLengths);
					this.storedRemaining = 0;
					this.trees = hy.fzv(literalLengths, distanceLengths);
					this.blockEnded = false;
				}
				this.position = this.input.Position;
				return true;
			}

			/// <summary>
			/// Returns the number of bytes placed in the buffer, and 0 when the current block has
			/// nothing left.
			/// </summary>
			private int ReadBlock(byte[] buffer, int offset, int count)
			{
				int start = offset;
				if (this.blockType == 6)
				{
					if (storedRemaining > 0)
					{
						int chunk = Math.Min(count, storedRemaining);
						input.ReadBytes(buffer, offset, chunk);
						window.Write(buffer, offset, chunk);
						storedRemaining -= chunk;
						count -= chunk;
						offset += chunk;
					}
				}
				else if (!blockEnded)
				{
					// Finishes a match left over from the previous call before any new symbols are
					// decoded.
					if (copyRemaining > 0)
					{
						this.CopyMatch(buffer, ref offset, ref count);
					}
					while (count > 0)
					{
						int symbol = DecodeSymbol(input, trees.Literals);
						// Symbol 256 ends the block without producing output, and the next call
						// then returns 0.
						blockEnded = (symbol == 256);
						if (blockEnded)
						{
							break;
						}
						if (symbol < 256)
						{
							buffer[offset++] = (byte) symbol;
							window.Write((byte) symbol);
							--count;
						}
						else if (symbol <= 285)
						{
							int length = DecodeLength(input, symbol);
							distance = DecodeDistance(input, trees.Distances);
							// A distance of 1 means the byte just written, and anything beyond the
							// bytes written so far has no history to copy.
							if (distance < 1 || distance > window.Size || distance > window.TotalWritten)
							{
								throw new System.IO.InvalidDataException("Invalid back-reference distance in compressed data.");
							}
							copyRemaining = length;
							this.CopyMatch(buffer, ref offset, ref count);
						}
					}
				}
				this.position = input.Position;
				return offset - start;
			}

			/// <summary>
			/// Copies at most count bytes of the pending match. When distance is shorter than the
			/// length, the history slice is repeated: distance 2 with length 5 over "ab" gives
			/// "ababa".
			/// </summary>
			private void CopyMatch(byte[] buffer, ref int offset, ref int count)
			{
				int remaining = Math.Min(copyRemaining, count);
				// The slice is taken from the current window position, so a match resumed in a
				// later call still continues the same repeating pattern.
				byte[] history = window.GetHistory(distance, Math.Min(remaining, distance));
				count -= remaining;
				copyRemaining -= remaining;
				while (remaining > history.Length)
				{
					Array.Copy((Array) history, 0, (Array) buffer, offset, history.Length);
					offset += history.Length;
					remaining -= history.Length;
					window.Write(history, 0, history.Length);
				}
				Array.Copy((Array) history, 0, (Array) buffer, offset, remaining);
				offset += remaining;
				window.Write(history, 0, remaining);
			}

			/// <summary>
			/// Returns false when the stream ends before count bytes could be discarded.
			/// </summary>
			public bool Skip(int count)
			{
				byte[] buffer = new byte[1024];
				int read;
				while (count > 0 && (read = this.Read(buffer, 0, Math.Min(1024, count))) > 0)
				{
					count -= read;
				}
				return count <= 0;
			}

			public void SkipToEnd()
			{
				byte[] buffer = new byte[1024];
				while (this.Read(buffer, 0, 1024) > 0)
				{
				}
			}

			/// <summary>
			/// Walks the tree one input bit at a time from the root down to a leaf.
			/// </summary>
			private static int DecodeSymbol(Inflater.BitReader reader, HuffmanNode node)
			{
				while (node != null && !node.IsLeaf)
				{
					node = reader.ReadBits(1) > 0 ? node.One : node.Zero;
				}
				if (node == null)
				{
					throw new System.IO.InvalidDataException("Invalid code in compressed data.");
				}
				return node.Symbol;
			}

			/// <summary>
			/// The base length and the number of extra bits come from hy.fzv; the extra bits are
			/// read as a plain number and added to the base.
			/// </summary>
			private static int DecodeLength(Inflater.BitReader reader, int symbol)
			{
				int baseLength, extraBits;
				hy.fzv(symbol, out baseLength, out extraBits);
				if (extraBits > 0)
				{
					return baseLength + reader.ReadBits(extraBits);
				}
				return baseLength;
			}

			private static int DecodeDistance(Inflater.BitReader reader, HuffmanNode tree)
			{
				int code = DecodeSymbol(reader, tree);
				int baseDistance = hy.fzt[code];
				int extraBits = hy.fzu[code];
				if (extraBits > 0)
				{
					int extra = reader.ReadBits(extraBits);
					return baseDistance + extra;
				}
				return baseDistance;
			}

			private void ReadDynamicTrees(Inflater.BitReader reader, out ic[] literalLengths, out ic[] distanceLengths)
			{
				// Header fields give 257–288 literal/length codes, 1–32 distance codes and 4–19
				// code-length codes.
				int literalCount = reader.ReadBits(5) + 257;
				int distanceCount = reader.ReadBits(5) + 1;
				int codeLengthCount = reader.ReadBits(4) + 4;
				int[] order = hy.fzq;
				int[] codeLengths = new int[19];
				for (int index = 0; index < codeLengthCount; index++)
				{
					// Code-length code lengths arrive in the permuted order of hy.fzq, and codes
					// that are not sent stay at 0.
					codeLengths[order[index]] = reader.ReadBits(3);
				}
				HuffmanNode codeTree = hy.gei(hy.fzv(codeLengths));
				// Literal and distance lengths are read as one run, so a repeat may cross from the
				// literal part into the distance part.
				int[] lengths = ReadCodeLengths(reader, codeTree, literalCount + distanceCount);
				literalLengths = new ic[literalCount];
				for (int index = 0; index < literalCount; index++)
				{
					literalLengths[index].gah = lengths[index];
				}
				hy.fzv(literalLengths);
				distanceLengths = new ic[distanceCount];
				for (int index = 0; index < distanceCount; index++)
				{
					distanceLengths[index].gah = lengths[index + literalCount];
				}
				hy.fzv(distanceLengths);
			}

			private static int[] ReadCodeLengths(Inflater.BitReader reader, HuffmanNode codeTree, int count)
			{
				int[] lengths = new int[count];
				// Codes 0–15 are lengths. Code 16 repeats the previous length 3–6 times, code 17
				// writes 3–10 zeros and code 18 writes 11–138 zeros.
				for (int index = 0; index < count;)
				{
					int code = DecodeSymbol(reader, codeTree);
					if (code >= 16)
					{
						if (code == 16)
						{
							int repeat = reader.ReadBits(2) + 3;
							// Code 16 needs a previous length to copy and must not run past count.
							// For example, 2 extra bits of value 2 give 5 copies.
							if (index == 0 || index + repeat > count)
							{
								throw new System.IO.InvalidDataException("Invalid code length repeat in compressed data.");
							}
							for (int step = 0; step < repeat; step++)
							{
								lengths[index + step] = lengths[index - 1];
							}
							index += repeat - 1;
						}
						else if (code == 17)
						{
							int zeros = reader.ReadBits(3) + 3;
							if (index + zeros > count)
							{
								throw new System.IO.InvalidDataException("Invalid code length repeat in compressed data.");
							}
							// Zeros need no writes because a new int array already holds 0;
							// skipping ahead is enough.
							index += zeros - 1;
						}
						else if (code == 18)
						{
							int zeros = reader.ReadBits(7) + 11;
							if (index + zeros > count)
							{
								throw new System.IO.InvalidDataException("Invalid code length repeat in compressed data.");
							}
							index += zeros - 1;
						}
					}
					else
					{
						lengths[index] = code;
					}
					index++;
				}
				return lengths;
			}
		}

		/// <summary>
		/// Reads bits least-significant first. bitBuffer holds the unread bits between bitOffset
		/// and bitCount, and Position counts bits consumed.
		/// </summary>
		private sealed class BitReader
		{
			private uint bitBuffer;
			private int bitOffset;
			private int bitCount;
			private System.IO.Stream stream;
			internal long Position;

			internal BitReader(System.IO.Stream stream)
			{
				this.stream = stream;
			}

			internal int ReadBits(int count)
			{
				this.Position += (long) count;
				// Only whole bytes are fetched. After a call, fewer than 8 bits stay buffered, so
				// a 16-bit read still fits in the uint.
				int needed = count - (this.bitCount - this.bitOffset);
				while (needed > 0)
				{
					this.bitBuffer |= checked((uint) this.stream.ReadByte()) << this.bitCount;
					this.bitCount += 8;
					needed -= 8;
				}
				int value = (int) (this.bitBuffer >> this.bitOffset) & (1 << count) - 1;
				this.bitOffset += count;
				if (this.bitCount == this.bitOffset)
				{
					this.bitCount = this.bitOffset = 0;
					this.bitBuffer = 0;
					return value;
				}
				// Dropping consumed bits keeps bitOffset below 8, so later byte shifts cannot push
				// bits out of the 32-bit buffer.
				if (this.bitOffset >= 8)
				{
					this.bitBuffer >>= this.bitOffset;
					this.bitCount -= this.bitOffset;
					this.bitOffset = 0;
				}
				return value;
			}

			/// <summary>
			/// Leftover bits are always fewer than 8, so discarding them moves the reader to the
			/// next byte boundary. That in turn lets ReadBytes read straight from the stream.
			/// </summary>
			internal void AlignToByte()
			{
				if (this.bitCount != this.bitOffset)
				{
					this.Position += (this.bitCount - this.bitOffset);
				}
				this.bitCount = this.bitOffset = 0;
				this.bitBuffer = 0;
			}

			internal void ReadBytes(byte[] buffer, int offset, int count)
			{
				int read = 0;
				while (read < count)
				{
					int chunk = this.stream.Read(buffer, offset + read, count - read);
					if (chunk <= 0)
					{
						throw new System.IO.EndOfStreamException("Unexpected end of compressed data.");
					}
					read += chunk;
				}
				// Position is counted in bits, so bytes are multiplied by 8.
				this.Position += read << 3;
			}
		}

		private sealed class SlidingWindow
		{
			private byte[] buffer;
			private int writePos;
			internal int Size;
			internal long TotalWritten;

			internal SlidingWindow(int size)
			{
				this.Size = size;
				this.buffer = new byte[size];
			}

			/// <summary>
			/// writePos wraps to 0 at Size, so the buffer always holds the latest Size bytes.
			/// </summary>
			internal void Write(byte value)
			{
				this.buffer[this.writePos++] = value;
				if (this.writePos >= this.Size)
				{
					this.writePos = 0;
				}
				++this.TotalWritten;
			}

			internal void Write(byte[] source, int offset, int count)
			{
				this.TotalWritten += count;
				if (count >= this.Size)
				{
					Array.Copy((Array) source, offset, (Array) this.buffer, 0, this.Size);
					this.writePos = 0;
					return;
				}
				// A write that crosses the end is split in two. For example, Size 10, writePos 8
				// and count 5 put 2 bytes at 8–9 and 3 bytes at 0–2, leaving writePos at 3.
				if (writePos + count > Size)
				{
					int firstPart = Size - writePos;
					int secondPart = writePos + count - Size;
					Array.Copy((Array) source, offset, (Array) this.buffer, this.writePos, firstPart);
					writePos = secondPart;
					Array.Copy((Array) source, offset + firstPart, (Array) this.buffer, 0, secondPart);
				}
				else
				{
					Array.Copy((Array) source, offset, (Array) this.buffer, this.writePos, count);
					this.writePos = this.writePos + count;
					if (this.writePos == this.Size)
					{
						this.writePos = 0;
					}
				}
			}

			/// <summary>
			/// Reads length bytes starting distance bytes behind writePos. When that start lies
			/// before index 0, it wraps to the end of the buffer and may continue from index 0.
			/// </summary>
			internal byte[] GetHistory(int distance, int length)
			{
				byte[] result = new byte[length];
				if (this.writePos >= distance)
				{
					Array.Copy((Array) this.buffer, this.writePos - distance, (Array) result, 0, length);
				}
				else
				{
					int wrapped = distance - this.writePos;
					if (wrapped < length)
					{
						Array.Copy((Array) this.buffer, this.Size - wrapped, (Array) result, 0, wrapped);
						Array.Copy((Array) this.buffer, 0, (Array) result, wrapped, length - wrapped);
					}
					else
					{
						Array.Copy((Array) this.buffer, this.Size - wrapped, (Array) result, 0, length);
					}
				}
				return result;
			}
		}
	}
}
