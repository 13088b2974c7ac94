// Stand-in for the PetaPoco micro-ORM (not served by the package registry here), written from this
// project's callers: records mapped to tables by attributes, read and written through a connection
// from DbProviderFactories, with the provider and connection string taken from the program's config.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace PetaPoco
{
	[AttributeUsage(AttributeTargets.Class)]
	public class TableNameAttribute : Attribute
	{
		public TableNameAttribute(string tableName) { Value = tableName; }
		public string Value { get; private set; }
	}

	/// <summary>One column name, or several separated by commas for a composite key.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class PrimaryKeyAttribute : Attribute
	{
		public PrimaryKeyAttribute(string primaryKey) { Value = primaryKey; autoIncrement = true; }
		public string Value { get; private set; }
		public bool autoIncrement { get; set; }
	}

	/// <summary>Only properties marked [Column] are mapped.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ExplicitColumnsAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Property)]
	public class ColumnAttribute : Attribute
	{
		public ColumnAttribute() { }
		public ColumnAttribute(string name) { Name = name; }
		public string Name { get; set; }
	}

	public class TableInfo
	{
		public string TableName { get; set; }
		public string PrimaryKey { get; set; }
		public bool AutoIncrement { get; set; }
	}

	public class Page<T>
	{
		public long CurrentPage { get; set; }
		public long TotalPages { get; set; }
		public long TotalItems { get; set; }
		public long ItemsPerPage { get; set; }
		public List<T> Items { get; set; }
	}

	/// <summary>
	/// SQL text with its arguments. Fragments are joined with a space; each fragment's @0, @1..
	/// (or bare ?, taken in order) are renumbered after the arguments already held.
	/// </summary>
	public class Sql
	{
		static readonly Regex rxArgs = new Regex(@"'[^']*'|@(\d+)|\?", RegexOptions.Compiled);
		readonly StringBuilder _sql = new StringBuilder();
		readonly List<object> _args = new List<object>();

		public static Sql Builder { get { return new Sql(); } }

		internal string SQL { get { return _sql.ToString(); } }
		internal object[] Arguments { get { return _args.ToArray(); } }

		public Sql Append(string sql, params object[] args)
		{
			int offset = _args.Count, next = 0;
			string text = rxArgs.Replace(sql ?? "", m => m.Value[0] == '\'' ? m.Value
				: "@" + (offset + (m.Groups[1].Success ? int.Parse(m.Groups[1].Value) : next++)));
			if (_sql.Length > 0)
				_sql.Append(' ');
			_sql.Append(text);
			if (args != null)
				_args.AddRange(args);
			return this;
		}
	}

	/// <summary>
	/// Ends the database's transaction: Complete() commits it (for the outermost one), Dispose()
	/// without Complete() marks it to be rolled back.
	/// </summary>
	public class Transaction : IDisposable
	{
		Database _db;

		internal Transaction(Database db)
		{
			_db = db;
			db.BeginTransaction();
		}

		public void Complete()
		{
			End(true);
		}

		public void Dispose()
		{
			End(false);
		}

		void End(bool completed)
		{
			Database db = _db;
			_db = null;
			if (db != null)
				db.EndTransaction(completed);
		}
	}

	public class Database
	{
		static readonly Regex rxArg = new Regex(@"'[^']*'|@(\d+)", RegexOptions.Compiled);
		static readonly Regex rxWhere = new Regex(@"^\s*(WHERE\b|$)", RegexOptions.IgnoreCase | RegexOptions.Compiled);
		static readonly Regex rxUpdate = new Regex(@"^\s*UPDATE\b", RegexOptions.IgnoreCase | RegexOptions.Compiled);
		static readonly Regex rxDelete = new Regex(@"^\s*DELETE\b", RegexOptions.IgnoreCase | RegexOptions.Compiled);
		static readonly DateTime epoch = new DateTime(1970, 1, 1);
		const string DateFormat = "yyyy-MM-dd HH:mm:ss";

		protected string _connectionString;
		readonly DbProviderFactory _factory;
		DbConnection _sharedConnection;
		DbTransaction _transaction;
		int _transactionDepth;
		bool _transactionCancelled;

		public Database(string connectionStringName)
		{
			ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings[connectionStringName];
			if (cs == null)
				throw new InvalidOperationException("No connection string named '" + connectionStringName + "' in the configuration file.");
			_connectionString = cs.ConnectionString;
			_factory = DbProviderFactories.GetFactory(cs.ProviderName);
		}

		#region Transactions
		/// <summary>Called when the outermost transaction begins.</summary>
		public virtual void OnBeginTransaction() { }

		/// <summary>Called when the outermost transaction has been committed or rolled back.</summary>
		public virtual void OnEndTransaction() { }

		/// <summary>
		/// Until the outermost transaction ends, every statement of this instance runs on one open
		/// connection inside one transaction. An inner transaction disposed without Complete() makes
		/// the outermost one roll back.
		/// </summary>
		public Transaction GetTransaction()
		{
			return new Transaction(this);
		}

		internal void BeginTransaction()
		{
			if (_transactionDepth++ > 0)
				return;
			_sharedConnection = OpenConnection();
			_transaction = _sharedConnection.BeginTransaction();
			_transactionCancelled = false;
			OnBeginTransaction();
		}

		internal void EndTransaction(bool completed)
		{
			if (!completed)
				_transactionCancelled = true;
			if (--_transactionDepth > 0)
				return;
			try
			{
				if (_transactionCancelled)
					_transaction.Rollback();
				else
					_transaction.Commit();
			}
			finally
			{
				_transaction.Dispose();
				_sharedConnection.Dispose();
				_transaction = null;
				_sharedConnection = null;
				OnEndTransaction();
			}
		}
		#endregion

		#region Records
		public bool IsNew(object poco)
		{
			PocoData pd = PocoData.ForType(poco.GetType());
			return KeyValues(pd, poco).Any(v => v == null || (v.GetType().IsValueType && v.Equals(Activator.CreateInstance(v.GetType()))));
		}

		/// <summary>Returns the new id (also set on the poco) for an auto-increment key, else the key value.</summary>
		public object Insert(object poco)
		{
			PocoData pd = PocoData.ForType(poco.GetType());
			bool auto = pd.TableInfo.AutoIncrement;
			List<string> names = pd.Columns.Keys.Where(n => !(auto && pd.IsKey(n))).ToList();
			string sql = string.Format("INSERT INTO [{0}] ({1}) VALUES ({2})", pd.TableInfo.TableName,
				string.Join(", ", names.Select(n => "[" + n + "]")), string.Join(", ", names.Select((n, i) => "@" + i)));
			object[] args = names.Select(n => pd.Columns[n].GetValue(poco, null)).ToArray();
			return Run(c =>
			{
				using (DbCommand cmd = CreateCommand(c, sql, args))
					cmd.ExecuteNonQuery();
				PropertyInfo key = pd.Columns[pd.Keys[0]];
				if (!auto)
					return pd.Keys.Length == 1 ? key.GetValue(poco, null) : null;
				object id;
				using (DbCommand cmd = CreateCommand(c, "SELECT last_insert_rowid()", null))
					id = FromDb(cmd.ExecuteScalar(), key.PropertyType);
				key.SetValue(poco, id, null);
				return id;
			});
		}

		public int Update(object poco)
		{
			return Update(poco, null);
		}

		/// <summary>Updates the given columns (all non-key columns when null) of the poco's row.</summary>
		public int Update(object poco, IEnumerable<string> columns)
		{
			PocoData pd = PocoData.ForType(poco.GetType());
			List<string> names = pd.Columns.Keys.Where(n => !pd.IsKey(n)
				&& (columns == null || columns.Contains(n, StringComparer.OrdinalIgnoreCase))).ToList();
			object[] keys = KeyValues(pd, poco);
			if (names.Count == 0)
				return Count(pd, keys) > 0 ? 1 : 0;
			string sql = string.Format("UPDATE [{0}] SET {1} WHERE {2}", pd.TableInfo.TableName,
				string.Join(", ", names.Select((n, i) => "[" + n + "]=@" + i)), WhereKeys(pd, names.Count));
			return Execute(sql, names.Select(n => pd.Columns[n].GetValue(poco, null)).Concat(keys).ToArray());
		}

		/// <summary>A statement not starting with UPDATE (e.g. "SET ...") gets "UPDATE [table]" in front.</summary>
		public int Update<T>(string sql, params object[] args)
		{
			return Update<T>(Sql.Builder.Append(sql, args));
		}

		public int Update<T>(Sql sql)
		{
			string s = sql.SQL;
			if (!rxUpdate.IsMatch(s))
				s = "UPDATE [" + PocoData.ForType(typeof(T)).TableInfo.TableName + "] " + s;
			return Execute(s, sql.Arguments);
		}

		public int Delete(object poco)
		{
			PocoData pd = PocoData.ForType(poco.GetType());
			return DeleteByKey(pd, KeyValues(pd, poco));
		}

		/// <summary>A statement not starting with DELETE (e.g. "WHERE ...") gets "DELETE FROM [table]" in front.</summary>
		public int Delete<T>(string sql, params object[] args)
		{
			return Delete<T>(Sql.Builder.Append(sql, args));
		}

		public int Delete<T>(Sql sql)
		{
			string s = sql.SQL;
			if (!rxDelete.IsMatch(s))
				s = "DELETE FROM [" + PocoData.ForType(typeof(T)).TableInfo.TableName + "] " + s;
			return Execute(s, sql.Arguments);
		}

		/// <summary>The key value, or (for composite keys) an object with the key properties, such as a T.</summary>
		public int Delete<T>(object primaryKey)
		{
			PocoData pd = PocoData.ForType(typeof(T));
			return DeleteByKey(pd, KeyValues(pd, primaryKey));
		}

		public bool Exists<T>(object primaryKey)
		{
			PocoData pd = PocoData.ForType(typeof(T));
			return Count(pd, KeyValues(pd, primaryKey)) > 0;
		}

		public T SingleById<T>(object primaryKey)
		{
			return ById<T>(primaryKey).Single();
		}

		public T SingleOrDefaultById<T>(object primaryKey)
		{
			return ById<T>(primaryKey).SingleOrDefault();
		}
		#endregion

		#region Queries
		public T Single<T>(string sql, params object[] args)
		{
			return Fetch<T>(sql, args).Single();
		}

		public T Single<T>(Sql sql)
		{
			return Fetch<T>(sql).Single();
		}

		public T SingleOrDefault<T>(string sql, params object[] args)
		{
			return Fetch<T>(sql, args).SingleOrDefault();
		}

		public T SingleOrDefault<T>(Sql sql)
		{
			return Fetch<T>(sql).SingleOrDefault();
		}

		public T First<T>(string sql, params object[] args)
		{
			return Fetch<T>(sql, args).First();
		}

		public T First<T>(Sql sql)
		{
			return Fetch<T>(sql).First();
		}

		public T FirstOrDefault<T>(string sql, params object[] args)
		{
			return Fetch<T>(sql, args).FirstOrDefault();
		}

		public T FirstOrDefault<T>(Sql sql)
		{
			return Fetch<T>(sql).FirstOrDefault();
		}

		/// <summary>
		/// A statement that is empty or starts with WHERE gets "SELECT * FROM [table]" in front. A
		/// simple T (number, string, date, enum, nullable) is read from the first column.
		/// </summary>
		public List<T> Fetch<T>(string sql, params object[] args)
		{
			return Fetch<T>(Sql.Builder.Append(sql, args));
		}

		public List<T> Fetch<T>(Sql sql)
		{
			return Read<T>(AddSelect<T>(sql.SQL), sql.Arguments);
		}

		public List<T> Fetch<T>(long page, long itemsPerPage, string sql, params object[] args)
		{
			return Fetch<T>(page, itemsPerPage, Sql.Builder.Append(sql, args));
		}

		public List<T> Fetch<T>(long page, long itemsPerPage, Sql sql)
		{
			return SkipTake<T>((page - 1) * itemsPerPage, itemsPerPage, sql);
		}

		public List<T> SkipTake<T>(long skip, long take, string sql, params object[] args)
		{
			return SkipTake<T>(skip, take, Sql.Builder.Append(sql, args));
		}

		public List<T> SkipTake<T>(long skip, long take, Sql sql)
		{
			return Read<T>(AddSelect<T>(sql.SQL) + " LIMIT " + take + " OFFSET " + skip, sql.Arguments);
		}

		public Page<T> Page<T>(long page, long itemsPerPage, string sql, params object[] args)
		{
			return Page<T>(page, itemsPerPage, Sql.Builder.Append(sql, args));
		}

		public Page<T> Page<T>(long page, long itemsPerPage, Sql sql)
		{
			string s = AddSelect<T>(sql.SQL);
			long total = Scalar<long>("SELECT COUNT(*) FROM (" + s + ")", sql.Arguments);
			return new Page<T>
			{
				CurrentPage = page,
				ItemsPerPage = itemsPerPage,
				TotalItems = total,
				TotalPages = (total + itemsPerPage - 1) / itemsPerPage,
				Items = SkipTake<T>((page - 1) * itemsPerPage, itemsPerPage, sql)
			};
		}

		public IEnumerable<T> Query<T>(string sql, params object[] args)
		{
			return Fetch<T>(sql, args);
		}

		public IEnumerable<T> Query<T>(Sql sql)
		{
			return Fetch<T>(sql);
		}
		#endregion

		#region Helpers
		List<T> ById<T>(object primaryKey)
		{
			PocoData pd = PocoData.ForType(typeof(T));
			return Read<T>("SELECT * FROM [" + pd.TableInfo.TableName + "] WHERE " + WhereKeys(pd, 0), KeyValues(pd, primaryKey));
		}

		int DeleteByKey(PocoData pd, object[] keys)
		{
			return Execute("DELETE FROM [" + pd.TableInfo.TableName + "] WHERE " + WhereKeys(pd, 0), keys);
		}

		long Count(PocoData pd, object[] keys)
		{
			return Scalar<long>("SELECT COUNT(*) FROM [" + pd.TableInfo.TableName + "] WHERE " + WhereKeys(pd, 0), keys);
		}

		static string WhereKeys(PocoData pd, int firstArg)
		{
			return string.Join(" AND ", pd.Keys.Select((k, i) => "[" + k + "]=@" + (firstArg + i)));
		}

		/// <summary>The key value itself, or the key properties of a poco (or other object) holding them.</summary>
		static object[] KeyValues(PocoData pd, object key)
		{
			if (pd.Keys.Length == 1 && (key == null || !pd.Type.IsInstanceOfType(key)))
				return new[] { key };
			return pd.Keys.Select(k => (pd.Type.IsInstanceOfType(key) ? pd.Columns[k]
				: key.GetType().GetProperty(k, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase))
				.GetValue(key, null)).ToArray();
		}

		string AddSelect<T>(string sql)
		{
			if (IsScalar(typeof(T)) || !rxWhere.IsMatch(sql))
				return sql;
			return "SELECT * FROM [" + PocoData.ForType(typeof(T)).TableInfo.TableName + "] " + sql;
		}

		TResult Run<TResult>(Func<DbConnection, TResult> action)
		{
			DbConnection c = OpenConnection();
			try
			{
				return action(c);
			}
			finally
			{
				if (c != _sharedConnection && !ambient.ContainsValue(c))
					c.Dispose();
			}
		}

		/// <summary>
		/// Inside a TransactionScope, one connection per database stays open (and enlisted by the
		/// provider) until the scope's transaction completes, so the statements commit together.
		/// </summary>
		static readonly Dictionary<Tuple<System.Transactions.Transaction, string>, DbConnection> ambient = new Dictionary<Tuple<System.Transactions.Transaction, string>, DbConnection>();

		DbConnection OpenConnection()
		{
			if (_sharedConnection != null)
				return _sharedConnection;
			System.Transactions.Transaction scope = System.Transactions.Transaction.Current;
			var key = Tuple.Create(scope, _connectionString);
			DbConnection c;
			if (scope != null && ambient.TryGetValue(key, out c))
				return c;
			c = _factory.CreateConnection();
			c.ConnectionString = _connectionString;
			c.Open();
			if (scope != null)
			{
				ambient[key] = c;
				scope.TransactionCompleted += (sender, e) => { ambient.Remove(key); c.Dispose(); };
			}
			return c;
		}

		/// <summary>Each @n becomes a parameter; a list (not a string) becomes a list of parameters.</summary>
		DbCommand CreateCommand(DbConnection c, string sql, object[] args)
		{
			DbCommand cmd = c.CreateCommand();
			cmd.Transaction = _transaction;
			Func<object, string> add = v =>
			{
				DbParameter p = cmd.CreateParameter();
				p.ParameterName = "@p" + cmd.Parameters.Count;
				p.Value = ToDb(v);
				cmd.Parameters.Add(p);
				return p.ParameterName;
			};
			cmd.CommandText = rxArg.Replace(sql, m =>
			{
				if (!m.Groups[1].Success)
					return m.Value;
				object a = args[int.Parse(m.Groups[1].Value)];
				if (a is IEnumerable && !(a is string) && !(a is byte[]))
					return string.Join(", ", ((IEnumerable)a).Cast<object>().Select(add).ToArray());
				return add(a);
			});
			return cmd;
		}

		public int Execute(string sql, params object[] args)
		{
			return Run(c =>
			{
				using (DbCommand cmd = CreateCommand(c, sql, args))
					return cmd.ExecuteNonQuery();
			});
		}

		T Scalar<T>(string sql, object[] args)
		{
			return Run(c =>
			{
				using (DbCommand cmd = CreateCommand(c, sql, args))
					return (T)FromDb(cmd.ExecuteScalar(), typeof(T));
			});
		}

		List<T> Read<T>(string sql, object[] args)
		{
			return Run(c =>
			{
				List<T> result = new List<T>();
				Type t = typeof(T);
				PocoData pd = IsScalar(t) ? null : PocoData.ForType(t);
				using (DbCommand cmd = CreateCommand(c, sql, args))
				using (DbDataReader r = cmd.ExecuteReader())
				{
					while (r.Read())
					{
						if (pd == null)
						{
							result.Add((T)FromDb(r.GetValue(0), t));
							continue;
						}
						object poco = Activator.CreateInstance(t);
						for (int i = 0; i < r.FieldCount; i++)
						{
							PropertyInfo p;
							if (pd.Columns.TryGetValue(r.GetName(i), out p))
								p.SetValue(poco, FromDb(r.GetValue(i), p.PropertyType), null);
						}
						result.Add((T)poco);
					}
				}
				return result;
			});
		}

		static bool IsScalar(Type t)
		{
			Type u = Nullable.GetUnderlyingType(t) ?? t;
			return u.IsPrimitive || u.IsEnum || u == typeof(string) || u == typeof(decimal) || u == typeof(DateTime) || u == typeof(Guid);
		}

		/// <summary>Enums are stored as integers, bools as 0/1, dates as text "yyyy-MM-dd HH:mm:ss", decimals as reals.</summary>
		static object ToDb(object v)
		{
			if (v == null)
				return DBNull.Value;
			if (v is Enum)
				return Convert.ToInt64(v);
			if (v is bool)
				return (bool)v ? 1L : 0L;
			if (v is DateTime)
				return ((DateTime)v).ToString(DateFormat, CultureInfo.InvariantCulture);
			if (v is decimal)
				return (double)(decimal)v;
			if (v is Guid)
				return v.ToString();
			return v;
		}

		static object FromDb(object v, Type t)
		{
			Type u = Nullable.GetUnderlyingType(t) ?? t;
			if (v == null || v is DBNull)
				return t.IsValueType && u == t ? Activator.CreateInstance(t) : null;
			if (u.IsInstanceOfType(v))
				return v;
			if (u.IsEnum)
				return Enum.ToObject(u, Convert.ToInt64(v, CultureInfo.InvariantCulture));
			if (u == typeof(bool) && v is string)
				return (string)v == "1" || string.Equals((string)v, "true", StringComparison.OrdinalIgnoreCase);
			if (u == typeof(DateTime))
				return v is string ? DateTime.Parse((string)v, CultureInfo.InvariantCulture) : epoch.AddSeconds(Convert.ToDouble(v));
			if (u == typeof(Guid))
				return v is byte[] ? new Guid((byte[])v) : new Guid(v.ToString());
			if (u == typeof(decimal))
				return Convert.ToDecimal(v, CultureInfo.InvariantCulture);
			return Convert.ChangeType(v, u, CultureInfo.InvariantCulture);
		}
		#endregion

		/// <summary>How a poco type maps to its table: name, key columns and mapped properties.</summary>
		public class PocoData
		{
			static readonly Dictionary<Type, PocoData> cache = new Dictionary<Type, PocoData>();

			public TableInfo TableInfo { get; private set; }
			internal Type Type;
			internal string[] Keys;
			internal Dictionary<string, PropertyInfo> Columns = new Dictionary<string, PropertyInfo>(StringComparer.OrdinalIgnoreCase);

			public static PocoData ForType(Type t)
			{
				lock (cache)
				{
					PocoData pd;
					if (!cache.TryGetValue(t, out pd))
						cache[t] = pd = new PocoData(t);
					return pd;
				}
			}

			PocoData(Type t)
			{
				TableNameAttribute tn = (TableNameAttribute)Attribute.GetCustomAttribute(t, typeof(TableNameAttribute));
				PrimaryKeyAttribute pk = (PrimaryKeyAttribute)Attribute.GetCustomAttribute(t, typeof(PrimaryKeyAttribute));
				Type = t;
				TableInfo = new TableInfo
				{
					TableName = tn != null ? tn.Value : t.Name,
					PrimaryKey = pk != null ? pk.Value : "ID",
					AutoIncrement = pk == null || pk.autoIncrement
				};
				Keys = TableInfo.PrimaryKey.Split(',').Select(k => k.Trim()).ToArray();
				bool explicitColumns = Attribute.IsDefined(t, typeof(ExplicitColumnsAttribute));
				foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
				{
					ColumnAttribute col = (ColumnAttribute)Attribute.GetCustomAttribute(p, typeof(ColumnAttribute));
					if (explicitColumns ? col == null
						: !(p.CanRead && p.CanWrite && IsScalar(p.PropertyType) && p.GetIndexParameters().Length == 0))
						continue;
					Columns[col != null && col.Name != null ? col.Name : p.Name] = p;
				}
			}

			internal bool IsKey(string column)
			{
				return Keys.Contains(column, StringComparer.OrdinalIgnoreCase);
			}
		}
	}
}
