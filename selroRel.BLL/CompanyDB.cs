/*
 * Maps one row of the CompanyDB table, keyed by DBName, which the database does not generate, so
 * Save updates first and inserts when no row matched. Each setter records its column name so that
 * Update writes only changed columns while tracking is on.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;


namespace selroRel.BLL
{
	[PetaPoco.ExplicitColumns]
	[PetaPoco.TableName("CompanyDB"), PetaPoco.PrimaryKey("DBName", autoIncrement=false)]
	public class CompanyDB : CommonDB.Record<CompanyDB>
	{
		private System.String _dBName;
		[PetaPoco.Column]
		public System.String DBName 
		{
			get { return _dBName; }
			set
			{
				_dBName = value;
				MarkColumnModified("DBName");
			}
		}
		
		private System.String _companyName;
		[PetaPoco.Column]
		public System.String CompanyName 
		{
			get { return _companyName; }
			set
			{
				_companyName = value;
				MarkColumnModified("CompanyName");
			}
		}
		
		private System.String _description;
		[PetaPoco.Column]
		public System.String Description 
		{
			get { return _description; }
			set
			{
				_description = value;
				MarkColumnModified("Description");
			}
		}
		
	}

}
