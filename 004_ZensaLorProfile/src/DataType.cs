using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace ZensaLor.Profile
{
	[DataContract(IsReference=true)]
	[Serializable]
	public class DataType : INotifyPropertyChanged
	{
		#region Properties

		#region DataTypeId
		private int _dataTypeId;
		/// <summary>
		/// Gets or sets the data type id.
		/// </summary>
		/// <value>The data type id.</value>
		[DataMember]
		public int DataTypeId
		{
			get
			{
				return _dataTypeId;
			}

			set
			{
				if (value != _dataTypeId)
				{
					_dataTypeId = value;
					OnPropertyChanged("DataTypeId");
				}
			}
		}
		#endregion

		#region Name
		private string _name;
		/// <summary>
		/// Gets or sets the name of the data type.
		/// </summary>
		/// <value>The name.</value>
		[DataMember]
		public string Name
		{
			get
			{
				return _name;
			}

			set
			{
				if (value != _name)
				{
					_name = value;
					OnPropertyChanged("Name");
				}
			}
		}
		#endregion

		#region Description
		private string _description;
		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>The description.</value>
		[DataMember]
		public string Description
		{
			get
			{
				return _description;
			}

			set
			{
				if (value != _description)
				{
					_description = value;
					OnPropertyChanged("Description");
				}
			}
		}
		#endregion

		#region Flags
		private int _flags;
		/// <summary>
		/// Gets or sets the flags.
		/// </summary>
		/// <value>The flags.</value>
		[DataMember]
		public int Flags
		{
			get
			{
				return _flags;
			}

			set
			{
				if (value != _flags)
				{
					_flags = value;
					OnPropertyChanged("Flags");
				}
			}
		}
		#endregion

		#region Length
		private int? _length;
		/// <summary>
		/// Gets or sets the length.
		/// </summary>
		/// <value>The length.</value>
		[DataMember]
		public int? Length
		{
			get
			{
				return _length;
			}

			set
			{
				if (value != _length)
				{
					_length = value;
					OnPropertyChanged("Length");
				}
			}
		}
		#endregion

		#region DataMembers
		private ObservableCollection<DataTypeMember> _dataMembers = new ObservableCollection<DataTypeMember>();
		/// <summary>
		/// Gets or sets the data members.
		/// </summary>
		/// <value>The data members.</value>
		[DataMember]
		public virtual ObservableCollection<DataTypeMember> DataMembers
		{
			get
			{
				return _dataMembers;
			}

			set
			{
				if (value != _dataMembers)
				{
					_dataMembers = value;
					OnPropertyChanged("DataMembers");
				}
			}
		}
		#endregion
		#endregion

		#region Methods

		public DataTypeMember GetTypeMemberByIndex(int oneBasedIndex)
		{
			if (oneBasedIndex < 1)
				return null;

			return DataMembers.FirstOrDefault(f => f.Sequence == oneBasedIndex);
		}
		#endregion

		#region Events

		#region PropertyChanged
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			var eh = PropertyChanged;
			if (eh != null)
				eh(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		#endregion

		#region Helper Properties
		public DataTypeFlags DataTypeFlags
		{
			get
			{ 
				return (DataTypeFlags) Flags;
			}
		}
		#endregion

		#region Fields
		private ObservableCollection<Field> _fields = new ObservableCollection<Field>();
		[DataMember]
		public virtual ObservableCollection<Field> Fields
		{
			get
			{
				return _fields;
			}

			set
			{
				if (value != _fields)
				{
					_fields = value;
					OnPropertyChanged("Fields");
				}
			}
		}
		#endregion

		#region Object Overrides

		public override string ToString()
		{
			return Name;
		}
		#endregion

#if WPF // the WPF views: nothing in the WinForms app opens them
		#region Views
		private ICollectionView m_DataMembersView;
		public ICollectionView DataMembersView
		{
			get
			{
				if (m_DataMembersView == null)
				{
					m_DataMembersView = System.Windows.Data.CollectionViewSource.GetDefaultView(DataMembers);
					m_DataMembersView.SortDescriptions.Add(new SortDescription("Sequence", ListSortDirection.Ascending));
				}

				return m_DataMembersView;
			}
		}
		#endregion
#endif

		#region State Flags

		private bool m_IsNew;
		public bool IsNew
		{
			get
			{
				return m_IsNew;
			}

			set
			{
				if (m_IsNew != value)
				{
					m_IsNew = value;
					OnPropertyChanged("IsNew");
				}
			}
		}

		// there is always one memeber for primitives
		// so we also need to get out if elementary flag is true
		public bool IsPrimitive
		{
			get
			{
				return DataMembers.Count == 0 || (DataTypeFlags & DataTypeFlags.IsElementary) == DataTypeFlags.IsElementary;
			}
		}

		#endregion


	}
}
