using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace ZensaLor.Profile
{
	[DataContract(IsReference = true)]
	[Serializable]
	public class CodeTable : INotifyPropertyChanged
	{
		#region Properties

		#region CodeTableId
		private int _codeTableId;
		[DataMember]
		public int CodeTableId
		{
			get
			{
				return _codeTableId;
			}

			set
			{
				if (value != _codeTableId)
				{
					_codeTableId = value;
					OnPropertyChanged("CodeTableId");
				}
			}
		}
		#endregion

		#region Name
		private string _name;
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

		#region CodeTableTypeId
		private short _codeTableTypeId;
		[DataMember]
		public short CodeTableTypeId
		{
			get
			{
				return _codeTableTypeId;
			}

			set
			{
				if (value != _codeTableTypeId)
				{
					_codeTableTypeId = value;
					OnPropertyChanged("CodeTableTypeId");
				}
			}
		}
		#endregion

		#region CodeTableType
		private CodeTableType _codeTableType;
		[DataMember]
		public virtual CodeTableType CodeTableType
		{
			get
			{
				return _codeTableType;
			}

			set
			{
				if (value != _codeTableType)
				{
					_codeTableType = value;
					OnPropertyChanged("CodeTableType");
				}
			}
		}
		#endregion

		#region CodeValues
		private ObservableCollection<CodeValue> _codeValues = new ObservableCollection<CodeValue>();
		[DataMember]
		public virtual ObservableCollection<CodeValue> CodeValues
		{
			get
			{
				return _codeValues;
			}

			set
			{
				if (value != _codeValues)
				{
					_codeValues = value;
					OnPropertyChanged("CodeValues");
				}
			}
		}
		#endregion
		#endregion

		#region Methods
		public CodeValue GetCodeValue(string code)
		{
			return CodeValues.FirstOrDefault(cv => (string.Compare(cv.Code, code, StringComparison.OrdinalIgnoreCase) == 0));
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
		public TableType TableType
		{ 
			get 
			{
				return (TableType)CodeTableTypeId;
			}
			set 
			{
				CodeTableTypeId = (short)value;
			} 
		}

		#endregion

		#region Object Overrides

		public override string ToString()
		{
			return string.Format("{0} - {1}", Name, Description);
		}
		#endregion

		#region State Flags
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

		private bool m_IsNew;

		#endregion


#if WPF // the WPF views: nothing in the WinForms app opens them
		#region Views
		private ICollectionView m_CodeValuesView;
		public ICollectionView CodeValuesView
		{
			get
			{
				if (CodeValues.Count == 0)
					return null;

				if (m_CodeValuesView == null)
				{
					m_CodeValuesView = System.Windows.Data.CollectionViewSource.GetDefaultView(CodeValues);

					if (m_CodeValuesView.SortDescriptions.Count == 0)
					{
						m_CodeValuesView.SortDescriptions.Add(new SortDescription("Code", ListSortDirection.Ascending));
					}
				}

				return m_CodeValuesView;
			}
		}



		#endregion
#endif
	}
}
