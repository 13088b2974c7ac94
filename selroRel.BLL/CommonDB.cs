/*
 * Gives the program a PetaPoco database over the connection named CommonDB, with the DataDirectory
 * placeholder in its connection string replaced when the database is built. GetInstance returns
 * the database that began a transaction on the current thread, otherwise one from an installed
 * factory, otherwise a new instance. Record<T> is an active-record base: its static members query
 * the table mapped for T, and its instance members write the current object. Every call gets its
 * database through GetInstance, so work done inside a transaction shares that transaction's
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace selroRel.BLL
{
	public class CommonDB : PetaPoco.Database
	{
		/// <summary>
		/// One slot per thread, holding the database that began a transaction on that thread, so
		/// other threads never pick it up.
		/// </summary>
		[ThreadStatic]
		private static CommonDB ctx;
		/// <summary>
		/// Shared by all threads; when it is set, it supplies instances outside a transaction.
		/// </summary>
		private static IFactory factory;

		public CommonDB() : base("CommonDB")
		{
			readSettings();
		}

		public static IFactory Factory
		{
			get { return factory; }
			set { factory = value; }
		}

		/// <summary>
		/// Outside a transaction and without a factory, each call yields a separate instance.
		/// </summary>
		public static CommonDB GetInstance()
		{
			if (ctx != null)
				return ctx;
			if (Factory != null)
				return Factory.GetInstance();
			return new CommonDB();
		}

		/// <summary>
		/// Only the first database to begin a transaction on this thread is registered; a second
		/// one leaves the first in place.
		/// </summary>
		public override void OnBeginTransaction()
		{
			if (ctx == null)
				ctx = this;
		}

		/// <summary>
		/// Clears the slot only when this database owns it, so ending another database's
		/// transaction keeps the owner registered.
		/// </summary>
		public override void OnEndTransaction()
		{
			if (ctx == this)
				ctx = null;
		}

		private void readSettings()
		{
			// Reads the DataDirectory value from the current AppDomain; CommonSettings.Instance
			// sets it to the Data folder beside the assembly.
			_connectionString = _connectionString.Replace("%%DataDirectory%%", AppDomain.CurrentDomain.GetData("DataDirectory").ToString());
		}

		public class Record<T> where T : new()
		{
			/// <summary>
			/// Resolved on every access, so two uses in one method may reach different instances
			/// unless a transaction or a factory pins one.
			/// </summary>
			public static CommonDB repo
			{
				get { return CommonDB.GetInstance(); }
			}

			public virtual bool IsValid()
			{
				return true;
			}

			public bool IsNew()
			{
				return repo.IsNew(this);
			}

			public object Insert()
			{
				return repo.Insert(this);
			}
			
			public int Update(IEnumerable<string> columns)
			{
				return repo.Update(this, columns);
			}
			
			public int Delete()
			{
				return repo.Delete(this);
			}
			
			public static int Update(string sql, params object[] args)
			{
				return repo.Update<T>(sql, args);
			}
			
			public static int Update(PetaPoco.Sql sql)
			{
				return repo.Update<T>(sql);
			}

			public static int Delete(string sql, params object[] args)
			{
				return repo.Delete<T>(sql, args);
			}
			
			public static int Delete(PetaPoco.Sql sql)
			{
				return repo.Delete<T>(sql);
			}
			
			public static int Delete(object primaryKey)
			{
				return repo.Delete<T>(primaryKey);
			}
			
			public static bool Exists(object primaryKey)
			{
				return repo.Exists<T>(primaryKey);
			}

			public static T SingleOrDefault(object primaryKey)
			{
				return repo.SingleOrDefaultById<T>(primaryKey);
			}
			
			public static T SingleOrDefault(string sql, params object[] args)
			{
				return repo.SingleOrDefault<T>(sql, args);
			}
			
			public static T SingleOrDefault(PetaPoco.Sql sql)
			{
				return repo.SingleOrDefault<T>(sql);
			}
			
			public static T FirstOrDefault(string sql, params object[] args)
			{
				return repo.FirstOrDefault<T>(sql, args);
			}
			
			public static T FirstOrDefault(PetaPoco.Sql sql)
			{
				return repo.FirstOrDefault<T>(sql);
			}

			public static T Single(object primaryKey)
			{
				return repo.SingleById<T>(primaryKey);
			}
			
			public static T Single(string sql, params object[] args)
			{
				return repo.Single<T>(sql, args);
			}
			
			public static T Single(PetaPoco.Sql sql)
			{
				return repo.Single<T>(sql);
			}

			public static T First(string sql, params object[] args)
			{
				return repo.First<T>(sql, args);
			}
			
			public static T First(PetaPoco.Sql sql)
			{
				return repo.First<T>(sql);
			}
			
			public static List<T> Fetch(string sql, params object[] args)
			{
				return repo.Fetch<T>(sql, args);
			}
			
			public static List<T> Fetch(PetaPoco.Sql sql)
			{
				return repo.Fetch<T>(sql);
			}
			
			public static List<T> Fetch(long page, long itemsPerPage, string sql, params object[] args)
			{
				return repo.Fetch<T>(page, itemsPerPage, sql, args);
			}
			
			public static List<T> Fetch(long page, long itemsPerPage, PetaPoco.Sql sql)
			{
				return repo.Fetch<T>(page, itemsPerPage, sql);
			}

			public static List<T> SkipTake(long skip, long take, string sql, params object[] args)
			{
				return repo.SkipTake<T>(skip, take, sql, args);
			}
			
			public static List<T> SkipTake(long skip, long take, PetaPoco.Sql sql)
			{
				return repo.SkipTake<T>(skip, take, sql);
			}
			
			public static PetaPoco.Page<T> Page(long page, long itemsPerPage, string sql, params object[] args)
			{
				return repo.Page<T>(page, itemsPerPage, sql, args);
			}
			
			public static PetaPoco.Page<T> Page(long page, long itemsPerPage, PetaPoco.Sql sql)
			{
				return repo.Page<T>(page, itemsPerPage, sql);
			}
			
			public static IEnumerable<T> Query(string sql, params object[] args)
			{
				return repo.Query<T>(sql, args);
			}
			
			public static IEnumerable<T> Query(PetaPoco.Sql sql)
			{
				return repo.Query<T>(sql);
			}
			
			/// <summary>
			/// Names of the columns whose setters ran; while this is null, marks are dropped and
			/// Update writes every column.
			/// </summary>
			private Dictionary<string, bool> _changedColumns;
			
			private void resetChangedColumns()
			{
				_changedColumns = new Dictionary<string, bool>();
			}
			
			protected void MarkColumnModified(string column_name)
			{
				if (_changedColumns != null)
					_changedColumns[column_name] = true;
			}
			
			/// <summary>
			/// With tracked columns it writes only those and then clears them, so a second Update
			/// with no changes in between writes no columns.
			/// </summary>
			public int Update()
			{
				if (_changedColumns == null)
					return repo.Update(this);
				int ret = repo.Update(this, _changedColumns.Keys);
				_changedColumns.Clear();
				return ret;
			}
			
			/// <summary>
			/// For auto-increment tables, IsNew chooses between insert and update. For other
			/// tables, an update that touches zero rows means the key is absent, so it inserts; for
			/// example, a CommonSetting with a new SettingKey updates 0 rows and is then inserted.
			/// </summary>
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

		public interface IFactory
		{
			CommonDB GetInstance();
		}
	}
}
