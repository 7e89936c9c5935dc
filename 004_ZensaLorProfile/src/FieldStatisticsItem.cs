/*
 * Accumulates statistics for one HL7 field path: how many non-blank values were seen, their
 * shortest and longest lengths, a sample value, and, when the field has a code table, up to 50
 * distinct values. HL7MessageStatistics creates one item per path, sets Path, SampleValue and
 * HasTableValues up front, then calls Set for each value found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Profile
{
    public class FieldStatisticsItem
    {
        private HashSet<string> _tableValues;
        private int _count;
        private int _minSize;
        private int _maxSize;
        private HL7Path _path;
        private string _description;
        private bool _hasTableValues;
        private string _sampleValue;

        public int Count
        {
            get { return _count; }
            internal set { _count = value; }
        }

        public int MinSize
        {
            get { return _minSize; }
            internal set { _minSize = value; }
        }

        public int MaxSize
        {
            get { return _maxSize; }
            internal set { _maxSize = value; }
        }

        public HL7Path Path
        {
            get { return _path; }
            internal set { _path = value; }
        }

        public string Description
        {
            get { return _description; }
            internal set { _description = value; }
        }

        public bool HasTableValues
        {
            get { return _hasTableValues; }
            internal set { _hasTableValues = value; }
        }

        public string SampleValue
        {
            get { return _sampleValue; }
            internal set { _sampleValue = value; }
        }

        public FieldStatisticsItem()
        {
            // Starts at Int32.MaxValue so the first length always replaces it; an item that never
            // receives non-blank data keeps this value, which the global merge uses to skip it.
            MinSize = Int32.MaxValue;
        }

        /// <summary>
        /// Blank or whitespace-only input is ignored entirely, leaving Count, sizes and table
        /// values unchanged. Example: values "AB" then "ABCD" give Count 2, MinSize 2, MaxSize 4.
        /// </summary>
        public void Set(string data)
        {
            if(!string.IsNullOrWhiteSpace(data))
            {
                for (int i = 0, len = data.Length; i < len; ++i)
                {
                    if (MinSize > data.Length)
                    {
                        MinSize = data.Length;
                    }
                    if (data.Length > MaxSize)
                    {
                        MaxSize = data.Length;
                    }
                }
                ++Count;
                if (HasTableValues)
                {
                    // Caps the set at 50 distinct entries; once it is full, further new values are
                    // dropped.
                    if (TableValues.Count < 50)
                    {
                        TableValues.Add(data);
                    }
                }
            }
        }

        public HashSet<string> TableValues
        {
            get
            {
                // Created on first access, so items whose set is never read or filled allocate
                // nothing.
                if (_tableValues == null)
                {
                    _tableValues = new HashSet<string>();
                }

                return _tableValues;
            }
        }
    }
}
