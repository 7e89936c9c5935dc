/*
 * Reassembles HL7 messages that arrive split across several continuation parts. A part whose
 * forward-pointer field is filled is cached under that value. A part with only its back-pointer
 * field filled is the last one: FlattenMessages follows back-pointer values through the cache, or
 * through same-named files in the temp directory, and merges every part into one message. The
 * caller passes the returned parts to CleanupContinuationFiles. Initialize must run first, and one
 * lock guards the shared cache.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ZensaLor.Core.Hl7
{
	public class ContinuationManager
	{
		/// <summary>
		/// Keyed by a part's forward-pointer value; the next part's back-pointer value must equal
		/// this key to be found.
		/// </summary>
		private readonly Dictionary<string, ContinuationItem> continuationCache = new Dictionary<string, ContinuationItem>();
		private readonly object _lock = new object();
		private string continuationCacheFileLocation;
		private bool useNonStandardContinuationMode;
		private HL7Path fwdPtr;
		private HL7Path backPtr;
		private DateTime lastCleanupTime;

		public int ItemsInCache => this.continuationCache.Count;

		public void Initialize(HL7Path backPointerPath, HL7Path forwardPointerPath, bool useNonStandardContinuationMode)
		{
			this.continuationCacheFileLocation = Path.GetTempPath();
			this.backPtr = backPointerPath;
			this.fwdPtr = forwardPointerPath;
			this.useNonStandardContinuationMode = useNonStandardContinuationMode;
			this.lastCleanupTime = DateTime.UtcNow;
		}

		public ContinuationType ProcessMessage(ref HL7Message message, ref List<ContinuationItem> itemsToRemove)
		{
			// The local names are crossed: forward holds the back-pointer field and back holds the
			// forward-pointer field. A filled forward-pointer field wins, so a middle part with
			// both fields set is cached as Interm. With neither field set, both ref arguments are
			// left untouched.
			var forward = message[this.backPtr];
			var back = message[this.fwdPtr];
			var result = ContinuationType.NonContinuation;

			if (String.IsNullOrEmpty(forward) && String.IsNullOrEmpty(back))
			{
				return result;
			}

			if (!String.IsNullOrEmpty(back))
			{
				result = ContinuationType.Interm;
				AddMessageToContinuationCache(message, back);
			}
			else
			{
				result = ContinuationType.Last;
				itemsToRemove = this.FlattenMessages(ref message);
			}
			return result;
		}

		/// <summary>
		/// Re-adding an existing key replaces the cached message instead of failing, and the
		/// timestamp is refreshed so the hourly sweep measures age from the latest add.
		/// </summary>
		private void AddMessageToContinuationCache(HL7Message hl7Message, string forwardPtr)
		{
			var fileName = Path.Combine(this.continuationCacheFileLocation, FileUtility.CleanFileName(forwardPtr + ".hl7", ""));

			ContinuationItem item;
			lock (this._lock)
			{
				if (!this.continuationCache.TryGetValue(forwardPtr, out item))
				{
					item = new ContinuationItem(fileName, forwardPtr, hl7Message);
					this.continuationCache.Add(forwardPtr, item);
				}
				else
				{
					item.Message = hl7Message;
				}
			}

			item.InsertedDateTime = DateTime.UtcNow;
		}

		/// <summary>
		/// Example: A has forward field k1; B has back field k1 and forward field k2; C has back
		/// field k2. Starting from C, the loop finds B under k2, then A under k1, and stops at A's
		/// empty back field. That gives sourceItems C, B, A.
		/// </summary>
		private List<ContinuationItem> FlattenMessages(ref HL7Message msg)
		{
			var forwardPtr = msg[this.backPtr];
			var originalMessage = msg;
			var sourceItems = new List<ContinuationItem>();
			// The final part carries an empty path and key, so cleanup neither removes a cache
			// entry nor deletes a file for it.
			sourceItems.Add(new ContinuationItem("", "", originalMessage));

			msg = new HL7Message();
			msg.Segments.Clear();
			msg.Segments.Append(originalMessage.MSH.Segment.Clone());

			var count = 0;
			while (!string.IsNullOrEmpty(forwardPtr))
			{
				ContinuationItem item;
				lock (this._lock)
				{
					if (!this.continuationCache.TryGetValue(forwardPtr, out item))
					{
						var fileName = Path.Combine(this.continuationCacheFileLocation, FileUtility.CleanFileName(forwardPtr + ".hl7", ""));
						if (!File.Exists(fileName))
						{
							throw new InvalidContinuationStateException($"Couldn't find data for continuation at {forwardPtr}");
						}

						item = new ContinuationItem(fileName, "", new HL7Message(File.ReadAllText(fileName)));
					}
				}

				sourceItems.Add(item);

				forwardPtr = item.Message[this.backPtr];
				// Caps the walk at 100 hops so a looping chain ends in an exception.
				if (++count > 100)
				{
					throw new InvalidContinuationStateException($"Couldn't find data for continuation at {forwardPtr}");
				}
			}

			var allSegs = new List<HL7Segment>(200);
			// Walking backwards emits A's, then B's, then C's segments, which is the original
			// order.
			for (var i = sourceItems.Count - 1; i >= 0; i--)
			{
				var segsToProcess = sourceItems[i].Message.Segments.Where(b => string.Compare(b.SegmentName, "MSH", StringComparison.OrdinalIgnoreCase) != 0 && string.Compare(b.SegmentName, "FHS", StringComparison.OrdinalIgnoreCase) != 0);
				foreach (var seg in segsToProcess)
				{
					allSegs.Add(seg);
				}
			}

			foreach (var s in allSegs)
			{
				if (this.useNonStandardContinuationMode)
				{
					// A segment with the same name and field 1 as an earlier one is merged rather
					// than appended. For OBX the observation values are concatenated, and any
					// other duplicate is dropped.
					var existingSegment = msg.Segments.FirstOrDefault(b => b.SegmentName == s.SegmentName && b[1] == s[1]);
					if (existingSegment == null)
					{
						msg.Segments.Append(s.Clone());
					}
					else
					{
						if (string.Compare(s.SegmentName, "OBX", StringComparison.OrdinalIgnoreCase) == 0)
						{
							var existingOBX = existingSegment.Cast<OBX>();
							var newOBX = s.Cast<OBX>();

							existingOBX.ObservationValue_05.Set(existingOBX.ObservationValue_05.ToString() + newOBX.ObservationValue_05.ToString());
						}
					}
				}
				else
				{
					msg.Segments.Append(s.Clone());
				}
			}

			//clear continuation info in message
			msg[this.backPtr] = "";
			msg[this.fwdPtr] = "";

			return sourceItems;
		}

		/// <summary>
		/// Each item is removed and its file deleted inside its own try, so one failure does not
		/// stop the rest.
		/// </summary>
		public void CleanupContinuationFiles(List<ContinuationItem> itemsToRemove)
		{
			if (itemsToRemove == null || itemsToRemove.Count == 0)
			{
				return;
			}

			lock (this._lock)
			{
				foreach (var item in itemsToRemove)
				{
					try
					{
						if (!string.IsNullOrEmpty(item.ForwardPointer))
						{
							this.continuationCache.Remove(item.ForwardPointer);
						}
						if (!string.IsNullOrEmpty(item.FilePath))
						{
							File.Delete(item.FilePath);
						}
					}
					catch
					{
						continue;
					}
				}

				//cleanup cache of any stale events that somehow didn't get removed earlier.
				if (this.continuationCache.Count > 0)
				{
					// Math.Abs lets a backward clock jump also trigger the sweep. ToList snapshots
					// entries older than an hour so the dictionary isn't changed while it is being
					// enumerated.
					if (Math.Abs(DateTime.UtcNow.Subtract(this.lastCleanupTime).TotalHours) > 1)
					{
						try
						{
							foreach (var k in this.continuationCache.Values.Where(b => (DateTime.UtcNow.Subtract(b.InsertedDateTime).TotalHours > 1.0)).ToList())
							{
								this.continuationCache.Remove(k.ForwardPointer);
							}
						}
						finally
						{
							this.lastCleanupTime = DateTime.UtcNow;
						}
					}
				}
			}
		}
	}
}
