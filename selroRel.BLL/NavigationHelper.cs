/*
 * Steps through the records of a mapped type T one at a time. On first use it reads every distinct
 * primary-key value of T's table into a list and keeps a position in that list. Each record loads
 * by key only when first reached and is then cached by key. First, Next, Prev and Last move the
 * position and return the record, while MoveToObj jumps to a given key and appends it if it is
 * new.
 */
namespace selroRel.BLL
{
	using System;

	using System.Collections.Generic ;
	using System.Linq ;

	using selroRel;
	using selroRel.Transactions;
	using PetaPoco;

	public class NavigationHelper<T> : INavigatable<T>
	{
		/// <summary>
		/// A value of -1 means no position yet, so Next or Prev moves from here to 0.
		/// </summary>
		private int position = -1;
		private Dictionary<object,T> cache;
		private List<object> keys = null;
		
		private enum NavigationStep
		{
			First = 0,
			Next = 1,
			Prev = 2,
			Last = 3
		}
		
		public NavigationHelper():base()
		{
			cache = new Dictionary<object, T>();
		}
		
		public T First()
		{
			return Navigate(NavigationStep.First);
		}
		
		public T Next()
		{
			return Navigate(NavigationStep.Next);
		}
		
		public T Prev()
		{
			return Navigate(NavigationStep.Prev);
		}
		
		public T Last()
		{
			return Navigate(NavigationStep.Last);
		}
		
		public virtual T CreateNewObj()
		{
			return Activator.CreateInstance<T>();
		}
		
		private T Navigate(NavigationStep type)
		{
			// With no keys, every step returns this fresh instance.
			T obj = CreateNewObj();
			if(keys==null)
			{
				keys = LoadKeys();
			}
			T cached;
			switch(type)
			{
			case NavigationStep.First:
				position = 0;
				break;
			case NavigationStep.Next:
				if (position < keys.Count-1)
				{
					position++;
				}
				break;
			case NavigationStep.Prev:
				if (position > 0)
				{
					position--;
				}
				else
				{
					position = 0;
				}
				break;
			case NavigationStep.Last:
				position = keys.Count - 1;
				break;
			}
			if (keys.Count > 0)
			{
				if (cache.TryGetValue(keys[position], out cached))
				{
					obj = cached;
				}
				else
				{
					obj = DefaultDB.GetInstance().SingleOrDefaultById<T>(keys[position]);
					// A missing row is cached as null as well, so it is not queried again.
					cache.Add(keys[position], obj);
				}
			}
			return obj;
		}
		
		public T MoveToObj(object objID, T bizObj)
		{
			if (keys == null)
			{
				keys = LoadKeys();
			}
			position = keys.IndexOf(objID);
			if (position == -1)
			{
				keys.Add(objID);
				position = keys.Count - 1;
			}
			T cached;
			if (cache.TryGetValue(objID, out cached))
			{
				return cached;
			}
			// A caller-supplied object is cached only when the key has no entry yet; an existing
			// cache entry is returned instead.
			if (bizObj == null)
			{
				bizObj = DefaultDB.GetInstance().SingleOrDefaultById<T>(keys[position]);
			}
			cache.Add(objID, bizObj);
			return bizObj;
		}
		
		private List<object> LoadKeys()
		{
			TableNameAttribute TableName = (TableNameAttribute)Attribute.GetCustomAttribute(typeof(T),typeof(TableNameAttribute));
			PrimaryKeyAttribute PrimaryKey = (PrimaryKeyAttribute)Attribute.GetCustomAttribute(typeof(T),typeof(PrimaryKeyAttribute));
			List<object> list = new List<object>();
			if(PrimaryKey.Value.Contains("ID"))
			{
				// A key name containing "ID" is read as int and any other as string. The keys come
				// back in the order the database returns them, since the query has no ORDER BY.
				List<int> ints = DefaultDB.GetInstance().Fetch<int>(string.Format("Select Distinct {0} From [{1}]",PrimaryKey.Value,TableName.Value));
				foreach(int i in ints)
				{
					list.Add(i);
				}
			}
			else
			{
				List<string> others = DefaultDB.GetInstance().Fetch<string>(string.Format("Select Distinct {0} From [{1}]",PrimaryKey.Value,TableName.Value));
				foreach(string i in others)
				{
					list.Add(i);
				}
			}
			return list;
		}
	}
}
