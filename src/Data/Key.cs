using System;
using DevExpress.Xpo;
using KeyManager.Serial;

namespace KeyManager.Data
{
	/// <summary>
	/// An electronic key. DateTime.MinValue in a date means the date is not set.
	/// </summary>
	public class Key : XPObject
	{
		public Key(Session session) : base(session) { }

		public override void AfterConstruction()
		{
			base.AfterConstruction();
			RegisteredOn = DateTime.Now;
		}

		protected override void OnSaving()
		{
			base.OnSaving();
			UpdatedOn = DateTime.Now;
		}

		int internalId;
		/// <summary>The transponder id the reader reports.</summary>
		public int InternalId { get => internalId; set => SetPropertyValue(nameof(InternalId), ref internalId, value); }

		/// <summary>The transponder id in hexadecimal, as the export writes it.</summary>
		[NonPersistent]
		public string SystemId => InternalId.ToString("X");

		string userId;
		/// <summary>The number the user gives the key; unique among the keys.</summary>
		public string UserId { get => userId; set => SetPropertyValue(nameof(UserId), ref userId, value); }

		int prjNumber;
		public int PrjNumber { get => prjNumber; set => SetPropertyValue(nameof(PrjNumber), ref prjNumber, value); }

		KeyType type;
		public KeyType Type { get => type; set => SetPropertyValue(nameof(Type), ref type, value); }

		bool isCrypto;
		public bool IsCrypto { get => isCrypto; set => SetPropertyValue(nameof(IsCrypto), ref isCrypto, value); }

		Person person;
		[Association("Person-Keys")]
		public Person Person { get => person; set => SetPropertyValue(nameof(Person), ref person, value); }

		DateTime registeredOn;
		public DateTime RegisteredOn { get => registeredOn; set => SetPropertyValue(nameof(RegisteredOn), ref registeredOn, value); }

		DateTime assignedOn;
		public DateTime AssignedOn { get => assignedOn; set => SetPropertyValue(nameof(AssignedOn), ref assignedOn, value); }

		DateTime erasedOn;
		public DateTime ErasedOn { get => erasedOn; set => SetPropertyValue(nameof(ErasedOn), ref erasedOn, value); }

		DateTime updatedOn;
		public DateTime UpdatedOn { get => updatedOn; set => SetPropertyValue(nameof(UpdatedOn), ref updatedOn, value); }

		bool isErased;
		/// <summary>The key is programmed onto an erasing key.</summary>
		public bool IsErased { get => isErased; set => SetPropertyValue(nameof(IsErased), ref isErased, value); }

		string notes;
		[Size(SizeAttribute.Unlimited)]
		public string Notes { get => notes; set => SetPropertyValue(nameof(Notes), ref notes, value); }
	}
}
