#pragma warning disable 1587
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Represents a list of zero or more HL7 segments
    /// </summary>
    public class HL7SegmentCollection : IList<HL7Segment>
    {
        /// <summary>
        /// Pointer to the parent HL7Message object this collection belongs to
        /// </summary>
        private readonly HL7Message _parent;

        /// <summary>
        /// Index from segment name to the segments of that name, kept in the same order as
        /// _segments. Lookups ignore case, so "pid" and "PID" share one list. Every path that
        /// changes _segments must rebuild or extend the matching list here, or Get, GetCount,
        /// First(name) and OfType go stale.
        /// </summary>
        private readonly Dictionary<string, List<HL7Segment>> _segmentDictionary =
            new Dictionary<string, List<HL7Segment>>(StringComparer.InvariantCultureIgnoreCase);

        private readonly List<HL7Segment> _segments = new List<HL7Segment>(25);

        public HL7SegmentCollection(HL7Message message)
        {
            _parent = message;
        }

        /// <summary>
        /// Clears the segment collection and dictionary.
        /// </summary>
        public void Clear()
        {
            _segmentDictionary.Clear();
            // Segments are unflagged so they can be added to a message again. The private Append
            // rejects any segment whose BelongsToMessage is still true.
            _segments.ForEach(s => s.BelongsToMessage = false);
            _segments.Clear();

            _parent.IsDirty = true;
        }

        /// <summary>
        /// gets a reference to the parent HL7Message
        /// </summary>
        public HL7Message Message
        {
            get { return _parent; }
        }

        /// <summary>
        /// Gets the segment with the given name, specified by the given repeat.
        /// </summary>
        /// <param name="segment">segment name</param>
        /// <param name="segmentRepeat">segment repeat, starting at 1</param>
        /// <returns></returns>
        public HL7Segment Get(string segment, int segmentRepeat)
        {
            // Repeats are 1-based: repeat 1 maps to list index 0, and a repeat beyond the count
            // returns null instead of throwing.
            if (1 > segmentRepeat)
            {
                throw new ArgumentException("Valid segment repeat values: SegmentRepeat>=1");
            }

            List<HL7Segment> segments;
            if (_segmentDictionary.TryGetValue(segment, out segments))
            {
                int segmentIndex = segmentRepeat - 1;

                if (segmentIndex >= segments.Count)
                {
                    return null;
                }

                return segments[segmentIndex];
            }

            return null;
        }

        /// <summary>
        /// Gets the count of the segments by name
        /// </summary>
        /// <param name="segmentName">name of the segment whose occurences to return</param>
        /// <returns>the number of segmentes with the o whose occurences to return</returns>
        public int GetCount(string segmentName)
        {
            List<HL7Segment> segments;
            if (!_segmentDictionary.TryGetValue(segmentName, out segments))
            {
                return 0;
            }

            return segments.Count;
        }

        /// <summary>
        /// Gets the given field's repetitions
        /// </summary>
        /// <param name="path"></param>
        /// <returns>
        /// Number of repeated fields found at the give location in the HL7 message for the provided segment.
        /// </returns>
        public int GetFieldRepeatCount(HL7Path path)
        {
            // Both values are 1-based; zero or negative values throw before any lookup happens.
            if (1 > path.SegmentRepeat)
            {
                throw new ArgumentException(string.Format("SegmentRepeat must be >=1, [{0}] was supplied",
                    path.SegmentRepeat), "path");
            }
            if (1 > path.Field)
            {
                throw new ArgumentException(string.Format("Field must be >= 1. [{0}] was supplied.", path.Field), "path");
            }

            var segment = Get(path.Segment, path.SegmentRepeat);

            if (null != segment)
            {
                // GetOrCreate is called with false here. A null field, like a missing segment,
                // yields a count of 0.
                var field = segment.GetOrCreate(path.Field, false);

                if (null != field)
                {
                    return field.Repeats.Count;
                }
            }

            return 0;
        }

        /// <summary>
        /// Gets the number of repeats in the specified field, e.g. if the field is (AAA|BBB~CCC), than the return value will be 2.
        /// </summary>
        /// <param name="segment">segment id to look for</param>
        /// <param name="segmentRepeat">the repeat number of the segment</param>
        /// <param name="field">which field to count the repeats of</param>
        /// <returns></returns>
        public int GetFieldRepeatCount(string segment, int segmentRepeat, int field)
        {
            if (1 > segmentRepeat)
            {
                throw new ArgumentException(string.Format("SegmentRepeat must be >=1, [{0}] was supplied", segmentRepeat),
                    "segmentRepeat");
            }
            if (1 > field)
            {
                throw new ArgumentException(string.Format("Field must be >= 1. [{0}] was supplied.", field), "field");
            }

            var seg = Get(segment, segmentRepeat);

            if (null != seg)
            {
                var fld = seg.GetOrCreate(field, false);

                if (null != fld)
                {
                    return fld.Repeats.Count;
                }
            }

            return 0;
        }

        /// <summary>
        /// Returns the first segment from this collection
        /// </summary>
        /// <returns></returns>
        public HL7Segment First()
        {
            // Throws InvalidOperationException on an empty collection; use FirstOrDefault to get
            // null instead.
            return _segments.First();
        }

        /// <summary>
        /// Returns the first segment from this collection of null if none found
        /// </summary>
        /// <returns></returns>
        public HL7Segment FirstOrDefault()
        {
            return _segments.FirstOrDefault();
        }

        /// <summary>
        /// Returns the first segment with the given name or null if none found.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public HL7Segment First(string name)
        {
            List<HL7Segment> segments;
            if (!_segmentDictionary.TryGetValue(name, out segments))
            {
                return null;
            }
            return segments.FirstOrDefault();
        }

        /// <summary>
        /// Returns the last segment with the given name or null if none found.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public HL7Segment Last(string name)
        {
            List<HL7Segment> segments;
            if (!_segmentDictionary.TryGetValue(name, out segments))
            {
                return null;
            }
            return segments.LastOrDefault();
        }

        /// <summary>
        /// returns the last segment from this collection
        /// </summary>
        /// <returns></returns>
        public HL7Segment Last()
        {
            // Throws InvalidOperationException on an empty collection; use LastOrDefault to get
            // null instead.
            return _segments.Last();
        }

        /// <summary>
        /// Returns the last segment not this collection or null if none found.
        /// </summary>
        /// <returns></returns>
        public HL7Segment LastOrDefault()
        {
            return _segments.LastOrDefault();
        }

        /// <summary>
        /// returns all segments from this collection or returns an empty list.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public List<HL7Segment> All(string name)
        {
            List<HL7Segment> segments;
            if (!_segmentDictionary.TryGetValue(name, out segments))
            {
                return new List<HL7Segment>();
            }

            // Returns a copy, so callers cannot change the internal name list through it.
            return segments.ToList();
        }

        /// <summary>
        /// Returns all segments that match the given predicate (List.FindAll(predicate))
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public List<HL7Segment> All(Predicate<HL7Segment> predicate)
        {
            return _segments.FindAll(predicate);
        }

        /// <summary>
        /// Finds the 1st segment of the given type and returns it, or null if none found.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns>First segment with a matching name or null</returns>
        public T FirstOrDefault<T>() where T : BaseSegment, new()
        {
            // The instance is created only to read its SegmentName and is reused as the returned
            // wrapper. When nothing is found, null is returned and the instance is discarded.
            var template = new T();
            var segment = First(template.SegmentName);

            if (null == segment)
            {
                return default(T);
            }

            template.Segment = segment;
            return template;
        }

        /// <summary>
        /// Finds the 1st segment of the given type and returns it, or null if none found.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns>First segment with a matching name or null</returns>
        public T First<T>() where T : BaseSegment, new()
        {
            // Returns null when no segment matches; unlike First(), this does not throw.
            return FirstOrDefault<T>();
        }

        /// <summary>
        /// Finds the last segment of the given type and returns it, or null if none found.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns>Last segment with a matching name or null</returns>
        public T LastOrDefault<T>() where T : BaseSegment, new()
        {
            var template = new T();

            var segment = Last(template.SegmentName);

            if (null == segment)
            {
                return default(T);
            }

            template.Segment = segment;
            return template;
        }

        /// <summary>
        /// Finds the last segment of the given type and returns it, or null if none found.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns>Last segment with a matching name or null</returns>
        public T Last<T>() where T : BaseSegment, new()
        {
            // Returns null when no segment matches; unlike Last(), this does not throw.
            return LastOrDefault<T>();
        }

        /// <summary>
        /// Returns a list of segments of the given generic type.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public List<T> OfType<T>() where T : BaseSegment, new()
        {
            T template = new T();
            string segmentName = template.SegmentName;

            List<HL7Segment> frameworkSegments;
            if (!_segmentDictionary.TryGetValue(segmentName, out frameworkSegments))
            {
                return new List<T>();
            }

            // The capacity is the total segment count, an upper bound on the matches.
            List<T> templates = new List<T>(_segments.Count);
            foreach (HL7Segment seg in frameworkSegments)
            {
                // The first wrapper reuses the instance built to read the name. Each later segment
                // gets a fresh instance, so no two entries share a wrapper.
                if (null == template)
                {
                    template = new T();
                }
                template.Segment = seg;
                templates.Add(template);
                template = null;
            }

            return templates;
        }

        /// <summary>
        /// Finds related segments
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="referenceSegment"></param>
        /// <param name="endSegment">segment to use as looking stopping criteria.</param>
        /// <returns>List of templated segments, if not specialized segments were found, an empty list is returned.</returns>
        public List<T> FindRelated<T>(HL7Segment referenceSegment, string endSegment) where T : BaseSegment, new()
        {
            // Name matching here is exact and case-sensitive, unlike the dictionary lookups.
            return FindRelated<T>(referenceSegment, s => s.SegmentName == endSegment);
        }

        /// <summary>
        /// Enables searching for related segments using a predicate to identify whent o stop searching.
        /// 
        /// Related segments are considered segments which come after the initial segment.
        /// 
        /// This is particularly useful mostly for related segments that do not have a repeat count. 
        /// 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="referenceSegment"></param>
        /// <param name="stopSearchPredicate">predicate indicating the end of the search list</param>
        /// <returns>List of templated segments, if no specialized segments were found, an empty list is returned.</returns>
        public List<T> FindRelated<T>(HL7Segment referenceSegment, Predicate<HL7Segment> stopSearchPredicate)
            where T : BaseSegment, new()
        {
            // A reference that is not in this collection yields an empty list rather than an
            // exception.
            int index = IndexOf(referenceSegment);
            if (0 > index)
            {
                return new List<T>();
            }

            T template = new T();
            string segmentName = template.SegmentName;

            // The capacity is the number of segments from the reference onward, an upper bound on
            // the matches.
            List<T> templates = new List<T>(_segments.Count - index);
            // Scanning starts after the reference segment; the reference itself is never returned.
            for (int i = index + 1; i < _segments.Count; i++)
            {
                // A fresh wrapper is created only after the previous one was handed out, so
                // skipped segments do not allocate.
                if (null == template)
                {
                    template = new T();
                }

                HL7Segment otherSegment = _segments[i];

                //check for guard condition
                if (stopSearchPredicate(otherSegment))
                {
                    return templates;
                }

                //skip segments which we're not interested in
                if (otherSegment.SegmentName != segmentName)
                {
                    continue;
                }

                template.Segment = otherSegment;
                templates.Add(template);
                template = null;
            }

            return templates;
        }

        /// <summary>
        /// Searches for the index of the given segment and returns the index. If the segment is not
        /// in the list returns -1.
        /// </summary>
        /// <param name="segment"></param>
        /// <returns></returns>
        public int IndexOf(HL7Segment segment)
        {
            return _segments.IndexOf(segment);
        }

        /// <summary>
        /// Appends the segment after the reference segment
        /// </summary>
        /// <param name="referenceSegment"></param>
        /// <param name="segmentToAdd"></param>
        /// <param name="after">if true the segment is added  after the reference segment otherwise iot is added before it</param>
        private void Append(HL7Segment referenceSegment, HL7Segment segmentToAdd, bool after)
        {
            if (null == segmentToAdd)
            {
                throw new ArgumentException("segmentToAdd is null", "segmentToAdd");
            }

            //check if it's already in this message
            if (segmentToAdd.BelongsToMessage && segmentToAdd.Message == _parent)
            {
                throw new ArgumentException("segmentToAdd already belongs to this message", "segmentToAdd");
            }
            if (segmentToAdd.BelongsToMessage)
            {
                throw new ArgumentException("segmentToAdd already belongs to this or another message", "segmentToAdd");
            }

            int refIndex = _segments.IndexOf(referenceSegment);
            if (0 > refIndex)
            {
                throw new ArgumentException("Reference segment not found in message", "referenceSegment");
            }
            // The index is moved one past the reference for "after"; otherwise the insert shifts
            // the reference back and lands before it.
            if (after)
            {
                refIndex++;
            }

            // Ownership is set around the insert so the segment is linked to this message before
            // its name list is rebuilt.
            segmentToAdd.Message = _parent;
            _segments.Insert(refIndex, segmentToAdd);
            segmentToAdd.BelongsToMessage = true;

            segmentToAdd.IsDirty = true;

            // Insertion can land anywhere, so the whole name list is rebuilt instead of appending.
            // Appending would give the new segment the highest repeat even when it sits before its
            // namesakes.
            ReorganizeSegmentCollection(segmentToAdd.SegmentName);
        }

        /// <summary>
        /// Appends the HL7 segment to the HL7 message using the old behavior if using an External Segment for appending.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="segment"></param>
        /// <returns></returns>
        public T Append<T>(T segment = null) where T : BaseSegment, new()
        {
            // When no wrapper is passed, a new one is created and its underlying segment appended.
            // Either way the same wrapper is returned.
            if (null == segment)
            {
                segment = new T();
            }
            Append(segment.Segment);
            return segment;
        }

        /// <summary>
        /// Appends the HL7 segment to the HL7 message.
        /// </summary>
        /// <param name="segment">Segment.</param>
        /// <returns>
        /// The segment that was appended.
        /// </returns>
        public HL7Segment Append(HL7Segment segment)
        {
            return Append(segment, true);
        }

        /// <summary>
        /// This overload does not check BelongsToMessage; ownership is simply claimed for this
        /// message.
        /// </summary>
        internal HL7Segment Append(HL7Segment segment, bool markDirty)
        {
            if (null == segment)
            {
                throw new ArgumentException("Can't append a null segment", "v");
            }

            HL7Message message = segment.Message;

            // Fields are reorganized with this collection's encoding characters, not the source
            // message's. The returned segment replaces the argument from here on, so the caller
            // may get back a different instance than it passed in.
            if (message != null)
            {
                segment = segment.ReorganizeFields(Message.EncodingCharacters);
            }

            List<HL7Segment> segments;
            if (!_segmentDictionary.TryGetValue(segment.SegmentName, out segments))
            {
                //new segment name like ZBE for example
                segments = new List<HL7Segment>();
                _segmentDictionary.Add(segment.SegmentName, segments);
            }

            segment.BelongsToMessage = true;
            segment.Message = _parent;
            _segments.Add(segment);
            segments.Add(segment);

            //reset the segment counter
            segment.Repeat = segments.Count;

            // Only the segment is flagged dirty here. Unlike the insert and remove paths, this
            // path does not set the parent's IsDirty.
            if (markDirty)
            {
                segment.IsDirty = true;
            }

            return segment;
        }

        public HL7Segment Append(string segmentName, bool forceAsMSH)
        {
            var segment = new HL7Segment(segmentName);
            // The segment is appended before its type is forced, so the append itself runs on the
            // type the constructor derived from the name.
            Append(segment);

            if (forceAsMSH)
            {
                segment.SegmentType = HL7SegmentType.MSH;
            }

            // The comparison relies on the numeric order of HL7SegmentType: only types ordered
            // after MSH load encoding characters. The forced MSH type is applied before this test,
            // so a forced segment skips loading.
            if (segment.SegmentType > HL7SegmentType.MSH)
            {
                segment.LoadEncodingCharacters(Message.EncodingCharacters);
            }

            return segment;
        }

        /// <summary>
        /// Appends a segment with the given name
        /// </summary>
        /// <param name="segmentName"></param>
        /// <returns></returns>
        public HL7Segment Append(string segmentName)
        {
            return Append(segmentName, false);
        }

        /// <summary>
        /// Inserts a segment before the reference segment
        /// </summary>
        /// <param name="referenceSegment"></param>
        /// <param name="segmentToAdd"></param>
        public void InsertBefore(HL7Segment referenceSegment, HL7Segment segmentToAdd)
        {
            Append(referenceSegment, segmentToAdd, false);
        }

        /// <summary>
        /// Inserts a segment before the reference segment
        /// </summary>
        /// <param name="referenceSegment"></param>
        /// <param name="segmentName"></param>
        public HL7Segment InsertBefore(HL7Segment referenceSegment, string segmentName)
        {
            var newSegment = new HL7Segment(segmentName);
            Append(referenceSegment, newSegment, false);
            return newSegment;
        }

        /// <summary>
        /// Inserts a segment before the reference segment
        /// </summary>
        /// <param name="referenceSegment"></param>
        public T InsertBefore<T>(HL7Segment referenceSegment) where T : BaseSegment, new()
        {
            var newSegment = new T();
            Append(referenceSegment, newSegment.Segment, false);
            return newSegment;
        }

        /// <summary>
        /// Inserts a segment before the reference segment
        /// </summary>
        /// <param name="referenceSegment"></param>
        public T InsertBefore<T>(BaseSegment referenceSegment) where T : BaseSegment, new()
        {
            var newSegment = new T();
            Append(referenceSegment.Segment, newSegment.Segment, false);
            return newSegment;
        }

        /// <summary>
        /// Inserts a new segment after the reference segment
        /// </summary>
        /// <param name="referenceSegment"></param>
        /// <param name="segmentToAdd"></param>
        public void InsertAfter(HL7Segment referenceSegment, HL7Segment segmentToAdd)
        {
            Append(referenceSegment, segmentToAdd, true);
        }

        /// <summary>
        /// Inserts a new segment after the reference segment
        /// </summary>
        /// <param name="referenceSegment"></param>
        /// <param name="segmentName"></param>
        public HL7Segment InsertAfter(HL7Segment referenceSegment, string segmentName)
        {
            var newSegment = new HL7Segment(segmentName);
            Append(referenceSegment, newSegment, true);
            return newSegment;
        }

        /// <summary>
        /// Inserts a new segment after the reference segment
        /// </summary>
        /// <param name="referenceSegment"></param>
        public T InsertAfter<T>(HL7Segment referenceSegment) where T : BaseSegment, new()
        {
            var newSegment = new T();
            Append(referenceSegment, newSegment.Segment, true);
            return newSegment;
        }

        /// <summary>
        /// Inserts a new segment after the reference segment
        /// </summary>
        /// <param name="referenceSegment"></param>
        public T InsertAfter<T>(BaseSegment referenceSegment) where T : BaseSegment, new()
        {
            var newSegment = new T();
            Append(referenceSegment.Segment, newSegment.Segment, true);
            return newSegment;
        }

        /// <summary>
        /// Removes all segments that satisfies the condition
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns>List containing all removed segments or an empty list</returns>
        public List<HL7Segment> Remove(Predicate<HL7Segment> predicate)
        {
            // Matches are collected first because removing from _segments while FindAll enumerates
            // it is not allowed.
            var segmentList = _segments.FindAll(predicate);

            if (segmentList.Count > 0)
            {
                foreach (var segment in segmentList)
                {
                    _segments.Remove(segment);
                    segment.BelongsToMessage = false;
                }

                // Each affected name list is rebuilt once rather than once per removed segment.
                // Distinct compares names case-sensitively, so names differing only in case may
                // trigger a repeated, harmless rebuild.
                foreach (string segmentName in segmentList.Select(s => s.SegmentName).Distinct())
                {
                    ReorganizeSegmentCollection(segmentName);
                }
            }

            return segmentList;
        }

        public IEnumerable<HL7Subcomponent> AllNodes
        {
            // Evaluation is deferred: the nodes are read when enumerated, so they reflect the
            // segments present at that time.
            get { return _segments.SelectMany(s => s.AllNodes); }
        }

        /// <summary>
        /// Rebuilds one name's list from _segments in message order and renumbers Repeat from 1.
        /// Example: PID segments A and B, then C is inserted before B, giving A=1, C=2, B=3. An
        /// existing list is cleared and refilled rather than replaced. A name with no segments left
        /// keeps an empty list, so GetCount returns 0 for it.
        /// </summary>
        private void ReorganizeSegmentCollection(string name)
        {
            List<HL7Segment> segments;
            if (!_segmentDictionary.TryGetValue(name, out segments))
            {
                segments = new List<HL7Segment>();
                _segmentDictionary.Add(name, segments);
            }
            else
            {
                segments.Clear();
            }

            foreach (var segment in _segments.Where(s => String.Compare(s.SegmentName, name, StringComparison.OrdinalIgnoreCase) == 0))
            {
                segments.Add(segment);
                segment.Repeat = segments.Count;
            }

            // Any rebuild marks the whole message dirty.
            _parent.IsDirty = true;
        }

        #region IEnumerable<HL7Segment> Members

        /// <summary>
        /// This is the list's own enumerator. Adding, inserting or removing segments while
        /// iterating throws InvalidOperationException.
        /// </summary>
        public IEnumerator<HL7Segment> GetEnumerator()
        {
            return _segments.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _segments.GetEnumerator();
        }

        #endregion

        #region IList<HL7Segment> Members

        /// <summary>
        /// Inserts the HL7 Segment at the given index, simply adds it, nothing more nothing less.
        /// Will not try to enrich it, and does not work very well with the segment reset counter behavior of the library. 
        /// </summary>
        /// <param name="index"></param>
        /// <param name="segment"></param>
        public void Insert(int index, HL7Segment segment)
        {
            // Only the name list is rebuilt here; BelongsToMessage, Message and IsDirty on the
            // segment are left untouched.
            _segments.Insert(index, segment);
            ReorganizeSegmentCollection(segment.SegmentName);
        }

        /// <summary>
        /// Removes the segment at the given index and adjusts the internal segment numbering.
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            // The segment is read before removal because its name is needed afterwards to rebuild
            // its list.
            var segment = _segments[index];
            _segments.RemoveAt(index);
            segment.BelongsToMessage = false;
            ReorganizeSegmentCollection(segment.SegmentName);
        }

        /// <summary>
        /// Gets or sets the HL7Segment at the given index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public HL7Segment this[int index]
        {
            get { return _segments[index]; }

            set
            {
                var replaced = _segments[index];
                _segments[index] = value;
                // Assigning the same instance skips unlinking it, which would otherwise leave a
                // segment in the list marked as not belonging. Both name lists are rebuilt because
                // the old and new segments may have different names.
                if (!ReferenceEquals(replaced, value))
                {
                    replaced.BelongsToMessage = false;
                    ReorganizeSegmentCollection(replaced.SegmentName);
                }
                // The incoming segment's BelongsToMessage and Message are not set by this setter.
                ReorganizeSegmentCollection(value.SegmentName);
            }
        }

        #endregion

        #region ICollection<HL7Segment> Members

        /// <summary>
        /// Adds a segment to the end of the list.
        /// </summary>
        /// <param name="segment"></param>
        public void Add(HL7Segment segment)
        {
            Append(segment);
        }

        /// <summary>
        /// Lets internal callers add without flagging the segment dirty.
        /// </summary>
        internal void Add(HL7Segment segment, bool markDirty)
        {
            Append(segment, markDirty);
        }

        /// <summary>
        /// Returns true if the list contains the given segment.
        /// </summary>
        /// <param name="item">HL7Segment to find</param>
        /// <returns>True if the element was found, False if not found</returns>
        public bool Contains(HL7Segment item)
        {
            return _segments.Contains(item);
        }

        /// <summary>
        /// Copies the HL7 segments to the provided array
        /// </summary>
        /// <param name="array">Array of HL7Segments</param>
        /// <param name="arrayIndex">Staring index.</param>
        public void CopyTo(HL7Segment[] array, int arrayIndex)
        {
            _segments.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Gets the count of HL7 segments.
        /// </summary>
        public int Count
        {
            get { return _segments.Count; }
        }

        /// <summary>
        /// always returns false for this segment collection.
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Removes a segment from the list. Unlinks the removed segment from the parent HL7Message and stops ownership of that segment.
        /// </summary>
        /// <param name="segment">HL7Segment to remove.</param>
        /// <returns>True if found and removed, False otherwise.</returns>
        public bool Remove(HL7Segment segment)
        {
            bool result = _segments.Remove(segment);

            // A segment that was not found leaves everything untouched, including its ownership
            // flag.
            if (result)
            {
                ReorganizeSegmentCollection(segment.SegmentName);
                segment.BelongsToMessage = false;
            }

            return result;
        }

        #endregion
    }
}
