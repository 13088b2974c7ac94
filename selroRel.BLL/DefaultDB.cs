using System;
using System.Collections.Generic;

namespace selroRel.BLL
{
	/// <summary>
	/// The repository of the company database, made like CommonDB.
	/// </summary>
	public class DefaultDB : PetaPoco.Database
	{
		[ThreadStatic]
		private static DefaultDB ctx;

		public DefaultDB() : base("DefaultDB")
		{
			readSettings();
		}

		public static DefaultDB GetInstance()
		{
			if (ctx != null)
				return ctx;
			return new DefaultDB();
		}

		public override void OnBeginTransaction()
		{
			if (ctx == null)
				ctx = this;
		}

		public override void OnEndTransaction()
		{
			if (ctx == this)
				ctx = null;
		}

		private void readSettings()
		{
			_connectionString = _connectionString.Replace("%%DataDirectory%%", AppDomain.CurrentDomain.GetData("DataDirectory").ToString());
		}

		public class Record<T> where T : new()
		{
			public static DefaultDB repo
			{
				get { return DefaultDB.GetInstance(); }
			}

			public virtual bool IsValid()
			{
				return true;
			}

			public object Insert()
			{
				return repo.Insert(this);
			}

			public int Delete()
			{
				return repo.Delete(this);
			}

			public static int Delete(object primaryKey)
			{
				return repo.Delete<T>(primaryKey);
			}

			/// <summary>
			/// Unlike CommonDB, the SQL forms take their arguments as one array and not as params, so
			/// that a single string argument is a primary key (callers pass account codes).
			/// </summary>
			public static T SingleOrDefault(object primaryKey)
			{
				return repo.SingleOrDefaultById<T>(primaryKey);
			}

			public static T SingleOrDefault(string sql, object[] args)
			{
				return repo.SingleOrDefault<T>(sql, args);
			}

			public static T FirstOrDefault(string sql, object[] args)
			{
				return repo.FirstOrDefault<T>(sql, args);
			}

			public static List<T> Fetch(string sql, params object[] args)
			{
				return repo.Fetch<T>(sql, args);
			}

			public static List<T> Fetch(PetaPoco.Sql sql)
			{
				return repo.Fetch<T>(sql);
			}

			/// <summary>
			/// The records call this from their setters; Update always writes the whole row, as
			/// CommonDB's does while nothing starts its column tracking.
			/// </summary>
			protected void MarkColumnModified(string column_name)
			{
			}

			public int Update()
			{
				return repo.Update(this);
			}

			public void Save()
			{
				PocoData pd = PocoData.ForType(GetType());
				if (pd.TableInfo.AutoIncrement)
					if (repo.IsNew(this))
						repo.Insert(this);
					else
						Update();
				else
					if (Update() == 0)
						repo.Insert(this);
			}
		}
	}
}
