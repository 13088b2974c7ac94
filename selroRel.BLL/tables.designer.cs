using System;
using PetaPoco;
using DefaultDB;

namespace selroRel.BLL
{
	[PrimaryKey("ID")]
	[TableName("Doc")]
	[ExplicitColumns]
	public class Doc : DefaultDB.Record<Doc> 
	{
		[Column] public int ID
		{
			get { return _ID; }
			set { _ID=value;MarkColumnModified("ID"); }
		}
		int _ID;
		[Column] public byte Code
		{
			get { return _Code; }
			set { _Code=value;MarkColumnModified("Code"); }
		}
		byte _Code;
		[Column] public int? Discriminator
		{
			get { return _Discriminator; }
			set { _Discriminator=value;MarkColumnModified("Discriminator"); }
		}
		int? _Discriminator;
		[Column] public int Status
		{
			get { return _Status; }
			set { _Status=value;MarkColumnModified("Status"); }
		}
		int _Status;
		[Column] public string BPCode
		{
			get { return _BPCode; }
			set { _BPCode=value;MarkColumnModified("BPCode"); }
		}
		string _BPCode;
		[Column] public int? ContactID
		{
			get { return _ContactID; }
			set { _ContactID=value;MarkColumnModified("ContactID"); }
		}
		int? _ContactID;
		[Column] public string BillingAddress
		{
			get { return _BillingAddress; }
			set { _BillingAddress=value;MarkColumnModified("BillingAddress"); }
		}
		string _BillingAddress;
		[Column] public string ShippingAddress
		{
			get { return _ShippingAddress; }
			set { _ShippingAddress=value;MarkColumnModified("ShippingAddress"); }
		}
		string _ShippingAddress;
		[Column] public string CustomerAddress
		{
			get { return _CustomerAddress; }
			set { _CustomerAddress=value;MarkColumnModified("CustomerAddress"); }
		}
		string _CustomerAddress;
		[Column] public int? ShipMethodID
		{
			get { return _ShipMethodID; }
			set { _ShipMethodID=value;MarkColumnModified("ShipMethodID"); }
		}
		int? _ShipMethodID;
		[Column] public int? EmployeeID
		{
			get { return _EmployeeID; }
			set { _EmployeeID=value;MarkColumnModified("EmployeeID"); }
		}
		int? _EmployeeID;
		[Column] public decimal SubTotal
		{
			get { return _SubTotal; }
			set { _SubTotal=value;MarkColumnModified("SubTotal"); }
		}
		decimal _SubTotal;
		[Column] public decimal TaxAmt
		{
			get { return _TaxAmt; }
			set { _TaxAmt=value;MarkColumnModified("TaxAmt"); }
		}
		decimal _TaxAmt;
		[Column] public decimal Freight
		{
			get { return _Freight; }
			set { _Freight=value;MarkColumnModified("Freight"); }
		}
		decimal _Freight;
		[Column] public decimal TotalDue
		{
			get { return _TotalDue; }
			set { _TotalDue=value;MarkColumnModified("TotalDue"); }
		}
		decimal _TotalDue;
		[Column] public int? JEID
		{
			get { return _JEID; }
			set { _JEID=value;MarkColumnModified("JEID"); }
		}
		int? _JEID;
		[Column] public DateTime CreatedDate
		{
			get { return _CreatedDate; }
			set { _CreatedDate=value;MarkColumnModified("CreatedDate"); }
		}
		DateTime _CreatedDate;
		[Column] public DateTime DueDate
		{
			get { return _DueDate; }
			set { _DueDate=value;MarkColumnModified("DueDate"); }
		}
		DateTime _DueDate;
		[Column] public DateTime DeliveryDate
		{
			get { return _DeliveryDate; }
			set { _DeliveryDate=value;MarkColumnModified("DeliveryDate"); }
		}
		DateTime _DeliveryDate;
		[Column] public string Memo
		{
			get { return _Memo; }
			set { _Memo=value;MarkColumnModified("Memo"); }
		}
		string _Memo;
		[Column] public string Ref
		{
			get { return _Ref; }
			set { _Ref=value;MarkColumnModified("Ref"); }
		}
		string _Ref;
	}
}

namespace selroRel.BLL
{
	[PrimaryKey("ID")]
	[TableName("DocLine")]
	[ExplicitColumns]
	public class DocLine : DefaultDB.Record<DocLine>  
	{
		[Column] public int ID
		{
			get { return _ID; }
			set { _ID=value;MarkColumnModified("ID"); }
		}
		int _ID;
		[Column] public int DocID
		{
			get { return _DocID; }
			set { _DocID=value;MarkColumnModified("DocID"); }
		}
		int _DocID;
		[Column] public string ItemCode
		{
			get { return _ItemCode; }
			set { _ItemCode=value;MarkColumnModified("ItemCode"); }
		}
		string _ItemCode;
		[Column] public decimal Quantity
		{
			get { return _Quantity; }
			set { _Quantity=value;MarkColumnModified("Quantity"); }
		}
		decimal _Quantity;
		[Column] public decimal UnitPrice
		{
			get { return _UnitPrice; }
			set { _UnitPrice=value;MarkColumnModified("UnitPrice"); }
		}
		decimal _UnitPrice;
		[Column] public decimal DiscountPercent
		{
			get { return _DiscountPercent; }
			set { _DiscountPercent=value;MarkColumnModified("DiscountPercent"); }
		}
		decimal _DiscountPercent;
		[Column] public decimal DiscountAmt
		{
			get { return _DiscountAmt; }
			set { _DiscountAmt=value;MarkColumnModified("DiscountAmt"); }
		}
		decimal _DiscountAmt;
		[Column] public string TaxCode
		{
			get { return _TaxCode; }
			set { _TaxCode=value;MarkColumnModified("TaxCode"); }
		}
		string _TaxCode;
		[Column] public decimal TaxAmt
		{
			get { return _TaxAmt; }
			set { _TaxAmt=value;MarkColumnModified("TaxAmt"); }
		}
		decimal _TaxAmt;
		[Column] public decimal LineTotal
		{
			get { return _LineTotal; }
			set { _LineTotal=value;MarkColumnModified("LineTotal"); }
		}
		decimal _LineTotal;
	}
}

namespace selroRel.BLL
{
	[PrimaryKey("EmployeeID")]
	[TableName("Employee")]
	[ExplicitColumns]
	public class Employee : DefaultDB.Record<Employee> 
	{
		[Column] public int EmployeeID
		{
			get { return _EmployeeID; }
			set { _EmployeeID=value;MarkColumnModified("EmployeeID"); }
		}
		int _EmployeeID;
		[Column] public string NationalIDNumber
		{
			get { return _NationalIDNumber; }
			set { _NationalIDNumber=value;MarkColumnModified("NationalIDNumber"); }
		}
		string _NationalIDNumber;
		[Column] public int ContactID
		{
			get { return _ContactID; }
			set { _ContactID=value;MarkColumnModified("ContactID"); }
		}
		int _ContactID;
		[Column] public string LoginID
		{
			get { return _LoginID; }
			set { _LoginID=value;MarkColumnModified("LoginID"); }
		}
		string _LoginID;
		[Column] public int? ManagerID
		{
			get { return _ManagerID; }
			set { _ManagerID=value;MarkColumnModified("ManagerID"); }
		}
		int? _ManagerID;
		[Column] public string Title
		{
			get { return _Title; }
			set { _Title=value;MarkColumnModified("Title"); }
		}
		string _Title;
		[Column] public DateTime BirthDate
		{
			get { return _BirthDate; }
			set { _BirthDate=value;MarkColumnModified("BirthDate"); }
		}
		DateTime _BirthDate;
		[Column] public string MaritalStatus
		{
			get { return _MaritalStatus; }
			set { _MaritalStatus=value;MarkColumnModified("MaritalStatus"); }
		}
		string _MaritalStatus;
		[Column] public string Gender
		{
			get { return _Gender; }
			set { _Gender=value;MarkColumnModified("Gender"); }
		}
		string _Gender;
		[Column] public DateTime HireDate
		{
			get { return _HireDate; }
			set { _HireDate=value;MarkColumnModified("HireDate"); }
		}
		DateTime _HireDate;
		[Column] public bool SalariedFlag
		{
			get { return _SalariedFlag; }
			set { _SalariedFlag=value;MarkColumnModified("SalariedFlag"); }
		}
		bool _SalariedFlag;
		[Column] public short VacationHours
		{
			get { return _VacationHours; }
			set { _VacationHours=value;MarkColumnModified("VacationHours"); }
		}
		short _VacationHours;
		[Column] public short SickLeaveHours
		{
			get { return _SickLeaveHours; }
			set { _SickLeaveHours=value;MarkColumnModified("SickLeaveHours"); }
		}
		short _SickLeaveHours;
		[Column] public bool CurrentFlag
		{
			get { return _CurrentFlag; }
			set { _CurrentFlag=value;MarkColumnModified("CurrentFlag"); }
		}
		bool _CurrentFlag;
		[Column] public System.Guid rowguid
		{
			get { return _rowguid; }
			set { _rowguid=value;MarkColumnModified("rowguid"); }
		}
		System.Guid _rowguid;
		[Column] public DateTime ModifiedDate
		{
			get { return _ModifiedDate; }
			set { _ModifiedDate=value;MarkColumnModified("ModifiedDate"); }
		}
		DateTime _ModifiedDate;
	}
}

namespace selroRel.BLL
{
	[PrimaryKey("EmployeeID,AddressID",autoIncrement=false)]
	[TableName("EmployeeAddress")]
	[ExplicitColumns]
	public class EmployeeAddress : DefaultDB.Record<EmployeeAddress>  
	{
		[Column] public int EmployeeID
		{
			get { return _EmployeeID; }
			set { _EmployeeID=value;MarkColumnModified("EmployeeID"); }
		}
		int _EmployeeID;
		[Column] public int AddressID
		{
			get { return _AddressID; }
			set { _AddressID=value;MarkColumnModified("AddressID"); }
		}
		int _AddressID;
		[Column] public System.Guid rowguid
		{
			get { return _rowguid; }
			set { _rowguid=value;MarkColumnModified("rowguid"); }
		}
		System.Guid _rowguid;
		[Column] public DateTime ModifiedDate
		{
			get { return _ModifiedDate; }
			set { _ModifiedDate=value;MarkColumnModified("ModifiedDate"); }
		}
		DateTime _ModifiedDate;
	}

}
