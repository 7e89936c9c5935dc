/*
 * Records a purchase: order and invoice numbers, invoice amount, payment method, customer name,
 * billing address, contact, email, notes, creation and modification times, and the License objects
 * bought with it. Every property is a data member, and each setter raises PropertyChanged with its
 * name only when the new value differs from the stored one. The type is a reference-tracking data
 * contract, so it can serialize alongside License objects that point back to it through their
 * Purchase property.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ZensaLor.Model.Entity
{
	[Serializable]
	[DataContract( IsReference = true )]
	public class Purchase: System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Starts as an empty list so Licenses returns a list rather than null until a caller
		/// assigns null.
		/// </summary>
		private List<License> _licenses = new List<License>();

		private Guid _purchaseKey;

		private string _purchaseOrderNumber;

		private string _invoiceNumber;
		
		private decimal _invoiceAmount;
		
		private string _paymentMethod;
		
		private string _customerName;
		
		private string _billingAddress;
		
		private string _primaryContact;
		
		private string _email;
		
		private string _notes;
		
		private System.DateTime _createdDateTime;
		
		private DateTime _modifiedDateTime;

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Reading the event into a local first means a handler removed after the null check
			// cannot leave a null delegate to call.
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = PropertyChanged;
			if((propertyChanged != null))
			{
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		[DataMember()]
		public Guid PurchaseKey
		{
			get
			{
				return this._purchaseKey;
			}
			set
			{
				if ((value != this._purchaseKey))
				{
					this._purchaseKey = value;
					this.OnPropertyChanged("PurchaseKey");
				}
			}
		}
		
		[DataMember()]
		public string PurchaseOrderNumber
		{
			get
			{
				return this._purchaseOrderNumber;
			}
			set
			{
				if ((value != this._purchaseOrderNumber))
				{
					this._purchaseOrderNumber = value;
					this.OnPropertyChanged("PurchaseOrderNumber");
				}
			}
		}
		
		[DataMember()]
		public string InvoiceNumber
		{
			get
			{
				return this._invoiceNumber;
			}
			set
			{
				if ((value != this._invoiceNumber))
				{
					this._invoiceNumber = value;
					this.OnPropertyChanged("InvoiceNumber");
				}
			}
		}
		
		[DataMember()]
		public decimal InvoiceAmount
		{
			get
			{
				return this._invoiceAmount;
			}
			set
			{
				// Decimal equality compares numeric value, not scale, so setting 10.00m over a
				// stored 10.0m raises no event and the stored scale stays the old one.
				if ((value != this._invoiceAmount))
				{
					this._invoiceAmount = value;
					this.OnPropertyChanged("InvoiceAmount");
				}
			}
		}
		
		[DataMember()]
		public string PaymentMethod
		{
			get
			{
				return this._paymentMethod;
			}
			set
			{
				if ((value != this._paymentMethod))
				{
					this._paymentMethod = value;
					this.OnPropertyChanged("PaymentMethod");
				}
			}
		}
		
		[DataMember()]
		public string CustomerName
		{
			get
			{
				return this._customerName;
			}
			set
			{
				if ((value != this._customerName))
				{
					this._customerName = value;
					this.OnPropertyChanged("CustomerName");
				}
			}
		}
		
		[DataMember()]
		public string BillingAddress
		{
			get
			{
				return this._billingAddress;
			}
			set
			{
				if ((value != this._billingAddress))
				{
					this._billingAddress = value;
					this.OnPropertyChanged("BillingAddress");
				}
			}
		}
		
		[DataMember()]
		public string PrimaryContact
		{
			get
			{
				return this._primaryContact;
			}
			set
			{
				if ((value != this._primaryContact))
				{
					this._primaryContact = value;
					this.OnPropertyChanged("PrimaryContact");
				}
			}
		}
		
		[DataMember()]
		public string Email
		{
			get
			{
				return this._email;
			}
			set
			{
				if ((value != this._email))
				{
					this._email = value;
					this.OnPropertyChanged("Email");
				}
			}
		}
		
		[DataMember()]
		public string Notes
		{
			get
			{
				return this._notes;
			}
			set
			{
				if ((value != this._notes))
				{
					this._notes = value;
					this.OnPropertyChanged("Notes");
				}
			}
		}
		
		[DataMember()]
		public System.DateTime CreatedDateTime
		{
			get
			{
				return this._createdDateTime;
			}
			set
			{
				// DateTime equality compares ticks and ignores Kind, so a UTC value and a local
				// value with the same ticks count as equal and raise nothing.
				if ((value != this._createdDateTime))
				{
					this._createdDateTime = value;
					this.OnPropertyChanged("CreatedDateTime");
				}
			}
		}
		
		[DataMember()]
		public DateTime ModifiedDateTime
		{
			get
			{
				return this._modifiedDateTime;
			}
			set
			{
				// ModifiedDateTime changes only when assigned here; none of the other setters
				// update it.
				if ((value != this._modifiedDateTime))
				{
					this._modifiedDateTime = value;
					this.OnPropertyChanged("ModifiedDateTime");
				}
			}
		}

		[DataMember()]
		public virtual List<ZensaLor.Model.Entity.License> Licenses
		{
			get
			{
				return this._licenses;
			}
			set
			{
				// Compares list references only, so changes made inside the current list raise no
				// event. Assigning a new list does not set Purchase on the License objects it
				// contains.
				if ((this._licenses != value))
				{
					this._licenses = value;
					this.OnPropertyChanged("Licenses");
				}
			}
		}
	}
}
