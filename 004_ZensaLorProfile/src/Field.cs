using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.ConstrainedExecution;
using System.Text;

namespace ZensaLor.Profile
{
    // A field places a restriction on a datatype.
    // For example VID is a coded element with values 0-13
    // with vocabulary domain on HL70078
    // This class does NOT include the code table. While it is possible to add
    // it to the binding, I was not sure we need it. Keep in mind that it can
    // make the Message really big because HL7 code tables are quite large.
    //
    // Sample Segment-SEQ definitions:
    // MSH-1
    // MSH-2
    // MSH-3
    // MSH-4
    // MSH-5
    // MSH-6
    // MSH-7
    // MSH-8
    // MSH-9
    // MSH-10    
    // MSH-11
    // MSH-12
    // PID-1
    // PID-2
    // PID-3
    // PID-4
    // PID-5
    // PID-6
    [Serializable()]
    [DataContract(IsReference = true)]
    public class Field : INotifyPropertyChanged, IDataTypeMember
    {
        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion


        #region Properties

        [DataMember()]
        public string SegmentName
        {
            get { return _segmentName; }
            set
            {
                if (value != _segmentName)
                {
                    _segmentName = value;
                    OnPropertyChanged("SegmentName");
                }
            }
        }

        [DataMember()]
        public short Sequence
        {
            get { return _sequence; }
            set
            {
                if (value != _sequence)
                {
                    _sequence = value;
                    OnPropertyChanged("Sequence");
                }
            }
        }

        [DataMember()]
        public int DataTypeId
        {
            get { return _dataTypeId; }
            set
            {
                if (value != _dataTypeId)
                {
                    _dataTypeId = value;
                    OnPropertyChanged("DataTypeId");
                }
            }
        }

        [DataMember()]
        public string Repetitional
        {
            get { return _repetitional; }
            set
            {
                if (value != _repetitional)
                {
                    _repetitional = value;
                    OnPropertyChanged("Repetitional");
                }
            }
        }

        [DataMember()]
        public short? Repetitions
        {
            get { return _repetitions; }
            set
            {
                if (value != _repetitions)
                {
                    _repetitions = value;
                    OnPropertyChanged("Repetitions");
                }
            }
        }

        [DataMember()]
        public string Description
        {
            get { return _description; }
            set
            {
                if (value != _description)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }


        [DataMember()]
        public int? ItemNo
        {
            get { return _itemNo; }
            set
            {
                if (value != _itemNo)
                {
                    _itemNo = value;
                    OnPropertyChanged("ItemNo");
                }
            }
        }

        [DataMember()]
        public int? MinLength
        {
            get { return _minLength; }
            set
            {
                if (value != _minLength)
                {
                    _minLength = value;
                    OnPropertyChanged("MinLength");
                }
            }
        }

        [DataMember()]
        public int? MaxLength
        {
            get { return _maxLength; }
            set
            {
                if (value != _maxLength)
                {
                    _maxLength = value;
                    OnPropertyChanged("MaxLength");
                }
            }
        }

        [DataMember()]
        public string Optionality
        {
            get { return _optionality; }
            set
            {
                if (value != _optionality)
                {
                    _optionality = value;
                    OnPropertyChanged("Optionality");
                }
            }
        }

        [DataMember()]
        public string CodeTableName
        {
            get { return _codeTableName; }
            set
            {
                if (value != _codeTableName)
                {
                    _codeTableName = value;
                    OnPropertyChanged("CodeTableName");
                }
            }
        }

        [DataMember()]
        public string Reference
        {
            get { return _reference; }
            set
            {
                if (value != _reference)
                {
                    _reference = value;
                    OnPropertyChanged("Reference");
                }
            }
        }

        [DataMember()]
        public virtual DataType DataType 
        { 
            get { return _dataType; }
            set
            {
                if (value != _dataType)
                {
                    _dataType = value;
                    OnPropertyChanged("DataType");
                }
            }
        }

        /// <summary>
        /// Gets and sets the parent Segment of the field.
        /// </summary>        
        [DataMember()]
        public virtual Segment Segment 
        { 
            get { return _segment; }
            set
            {
                if (value != _segment)
                {
                    _segment = value;
                    OnPropertyChanged("Segment");
                }
            }
        }


        #endregion

        /// <summary>
        /// Gets string value representing the field
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (_fieldName != null) return _fieldName;
            _fieldName = string.Format("{0}-{1}", SegmentName, Sequence);
            return _fieldName;
        }


        /// <summary>
        /// Helper property for Add-In. This indicates whether field 
        /// was created by the user.
        /// </summary>
        public bool IsNew
        {
            get { return m_IsNew; }
            set
            {
                if (value != m_IsNew)
                {
                    m_IsNew = value;
                    OnPropertyChanged("IsNew");
                }
            }
        }

        /// <summary>
        /// Helper property for Add-In, not persisted, not cloned.
        /// Indicates whether code table associated with this field binding is not null but missing in the 
        /// loaded Message valuesets collection.
        /// </summary>
        public bool IsCodeTableMissing
        {
            get
            {
                return m_IsCodeTableMissing;
            }
            set
            {
                if (value != m_IsCodeTableMissing)
                {
                    m_IsCodeTableMissing = value;
                }
            }
        }

        /// <summary>
        /// Helper property for Add-In, not persisted, not cloned.
        /// Indicates whether data type of this field is not null but missing in the 
        /// loaded Message collection.
        /// </summary>
        public bool IsDataTypeMissing
        {
            get
            {
                return m_IsDataTypeMissing;
            }
            set
            {
                if (value != m_IsDataTypeMissing)
                {
                    m_IsDataTypeMissing = value;
                }
            }
        }

        /// <summary>
        /// Returns DataTypeMember using this data type hierarchy for example ST-3 would produce <PID.3.st>
        /// </summary>
        /// <param name="component">component position starting at 1</param>
        /// <param name="subcomponent">subcomponent position starting at 1</param>        
        /// <returns>DataTypeMember instance or null</returns>
        public DataTypeMember GetDataTypeMember(int component, int subcomponent)
        {
            DataTypeMember rootMember = this.DataType.GetTypeMemberByIndex(component);
            if (rootMember == null) return null;
            if (rootMember.DataType.IsPrimitive)
            {
                return subcomponent == 1 ? rootMember : null;
            }
            DataTypeMember subMember = rootMember.DataType.GetTypeMemberByIndex(subcomponent);
            return subMember;
        }

        /// <summary>
        /// Returns field description with optionaly added subcomponent description
        /// </summary>
        /// <param name="component">Component of the field hierarchy</param>
        /// <param name="subcomponent">Sub-Component of the field</param>
        /// <param name="includeDataTypes">include data types in descriptions</param>
        /// <returns>String representing description of the field and optional subcomponent</returns>
        public string BuildDescription(int component, int subcomponent, bool includeDataTypes)
        {
            StringBuilder sb = new StringBuilder(Description);
            if (includeDataTypes) sb.AppendFormat(" ({0})", DataType.Name);
            if(DataType.IsPrimitive){
                if (component == 1 && subcomponent == 1) return sb.ToString();
                return string.Empty; // up/downcast
            }

            DataTypeMember rootMember = DataType.GetTypeMemberByIndex(component);
            if (rootMember == null) return string.Empty;
            sb.Append(".");
            sb.Append(rootMember.Description);
            if (includeDataTypes)
            {
                sb.Append(" (");
                sb.Append(rootMember.DataType.Name);
                sb.Append(")");
            }

            if (rootMember.DataType.IsPrimitive) return sb.ToString();
            DataTypeMember subMember = rootMember.DataType.GetTypeMemberByIndex(subcomponent);
            if (subMember == null) return string.Empty;
            sb.Append(".");
            sb.Append(subMember.Description);
            if (includeDataTypes)
            {
                sb.Append(" (");
                sb.Append(subMember.DataType.Name);
                sb.Append(")");
            }
            return sb.ToString();
        }

        #region Members

        private string _segmentName;
        private short _sequence;
        private int _dataTypeId;
        private string _repetitional;
        private short? _repetitions;
        private string _description;
        private int? _itemNo;
        private int? _minLength;
        private int? _maxLength;
        private string _optionality;
        private string _codeTableName;
        private string _reference;
        DataType _dataType;
        Segment _segment;

        string _fieldName;
        bool m_IsNew;
        bool m_IsCodeTableMissing;
        bool m_IsDataTypeMissing;

        #endregion
    }
}
