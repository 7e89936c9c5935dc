/*
 * Holds a named string value with creation and modification timestamps as a serializable entity
 * that reports its changes. Each property setter stores a new value and raises PropertyChanged
 * with that property's name only when the value differs from the current one.
 */
using System;
using System.Runtime.Serialization;

namespace ZensaLor.Model.Entity
{
	[Serializable]
	[DataContract(IsReference = true)]
	public class KeyValue : System.ComponentModel.INotifyPropertyChanged
	{
		
		private string _name;
		
		private string _value;
		
		private System.DateTime _createdDateTime;
		
		private DateTime _modifiedDateTime;

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Copying the event to a local first means a handler removed after the null check
			// cannot leave a null delegate to invoke.
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = PropertyChanged;
			if ((propertyChanged != null))
			{
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		[DataMember()]
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				// String inequality compares contents ordinally, so assigning a different instance
				// with the same text raises no event.
				if ((value != _name))
				{
					_name = value;
					OnPropertyChanged("Name");
				}
			}
		}
		
		[DataMember()]
		public string Value
		{
			get
			{
				return _value;
			}
			set
			{
				if ((value != _value))
				{
					_value = value;
					OnPropertyChanged("Value");
				}
			}
		}
		
		[DataMember()]
		public System.DateTime CreatedDateTime
		{
			get
			{
				return _createdDateTime;
			}
			set
			{
				if ((value != _createdDateTime))
				{
					_createdDateTime = value;
					OnPropertyChanged("CreatedDateTime");
				}
			}
		}
		
		[DataMember()]
		public DateTime ModifiedDateTime
		{
			get
			{
				return _modifiedDateTime;
			}
			set
			{
				// Nothing here updates ModifiedDateTime when Name or Value changes; it changes
				// only when assigned directly.
				if ((value != _modifiedDateTime))
				{
					_modifiedDateTime = value;
					OnPropertyChanged("ModifiedDateTime");
				}
			}
		}
	}

}
