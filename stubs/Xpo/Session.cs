// Stand-in for the XPO object layer: sessions, persistent objects and collections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data.Filtering;

namespace DevExpress.Xpo
{
	/// <summary>
	/// Persistent object with an integer key; Oid is -1 until the object is first saved.
	/// </summary>
	public abstract class XPObject : INotifyPropertyChanged
	{
		Dictionary<string, IList> collections;

		protected XPObject(Session session)
		{
			Session = session;
			if (!session.IsObjectsLoading)
			{
				session.RegisterNew(this);
				AfterConstruction();
			}
		}

		public int Oid { get; internal set; } = -1;
		public Session Session { get; }
		public bool IsDeleted { get; internal set; }

		/// <summary>The object itself, for a look-up whose value member is "This".</summary>
		public XPObject This => this;

		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void AfterConstruction() { }

		protected virtual void OnSaving() { }

		internal void RaiseSaving() => OnSaving();

		/// <summary>
		/// In this stub the body is empty. In XPO, Save on a plain Session writes the object at
		/// once, and on a UnitOfWork it marks the object for the next commit. Here a new object is
		/// registered when it is constructed and is written only by CommitChanges.
		/// </summary>
		public void Save() { }

		public void Delete() => Session.Delete(this);

		protected bool SetPropertyValue<T>(string propertyName, ref T field, T value)
		{
			if (EqualityComparer<T>.Default.Equals(field, value)) return false;
			field = value;
			if (!Session.IsObjectsLoading)
			{
				// A new object dropped from the session is saved again once it is changed.
				if (Oid == -1 && !IsDeleted) Session.RegisterNew(this);
				else Session.NotifyChanged();
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
			}
			return true;
		}

		protected XPCollection<T> GetCollection<T>(string propertyName) where T : XPObject
		{
			if (collections == null) collections = new Dictionary<string, IList>();
			if (!collections.TryGetValue(propertyName, out var collection))
				collections[propertyName] = collection = new XPCollection<T>(Session, this, GetType().GetProperty(propertyName));
			return (XPCollection<T>)collection;
		}
	}

	/// <summary>
	/// Holds one object per Oid, tracks new, changed and deleted objects and writes them on
	/// CommitChanges.
	/// </summary>
	public class Session : IDisposable
	{
		readonly SQLiteDataLayer layer;
		readonly Dictionary<Type, SortedDictionary<int, XPObject>> objects = new Dictionary<Type, SortedDictionary<int, XPObject>>();
		readonly List<XPObject> created = new List<XPObject>();
		readonly Dictionary<XPObject, object[]> committed = new Dictionary<XPObject, object[]>();
		readonly HashSet<Type> loadedTypes = new HashSet<Type>();
		bool ownsTransaction;

		public Session() : this(XpoDefault.DataLayer) { }

		public Session(IDataLayer layer)
		{
			// Only an SQLite data layer is accepted here, and any other IDataLayer or null throws;
			// XPO's Session works over any IDataLayer.
			this.layer = layer as SQLiteDataLayer ?? throw new InvalidOperationException("No data layer is connected.");
		}

		internal bool IsObjectsLoading { get; private set; }
		internal int Version { get; private set; }
		internal event EventHandler Changed;

		internal void NotifyChanged()
		{
			Version++;
			Changed?.Invoke(this, EventArgs.Empty);
		}

		internal void RegisterNew(XPObject obj)
		{
			if (!created.Contains(obj)) created.Add(obj);
			NotifyChanged();
		}

		SortedDictionary<int, XPObject> Map(Type type)
		{
			if (!objects.TryGetValue(type, out var map)) objects[type] = map = new SortedDictionary<int, XPObject>();
			return map;
		}

		internal IEnumerable<XPObject> GetObjects(Type type, bool reload = false)
		{
			if (loadedTypes.Add(type) || reload) Load(type, "GCRecord IS NULL", null);
			return Map(type).Values.Concat(created.Where(o => o.GetType() == type)).Where(o => !o.IsDeleted).ToList();
		}

		List<XPObject> Load(Type type, string where, IList<object> args)
		{
			var info = ClassInfo.Get(type);
			layer.EnsureTable(info);
			var rows = layer.Query($"SELECT * FROM [{info.Table}] WHERE {where}", args, out var names);
			var result = new List<XPObject>();
			foreach (var row in rows)
			{
				var oid = Convert.ToInt32(row[Array.IndexOf(names, "Oid")]);
				if (!Map(type).TryGetValue(oid, out var obj))
				{
					IsObjectsLoading = true;
					try
					{
						obj = (XPObject)Activator.CreateInstance(type, this);
						obj.Oid = oid;
						Map(type)[oid] = obj;
						foreach (var p in info.Members)
						{
							var i = Array.IndexOf(names, p.Name);
							if (i >= 0) p.SetValue(obj, ClassInfo.FromDb(row[i], p.PropertyType, this));
						}
					}
					finally
					{
						IsObjectsLoading = false;
					}
					committed[obj] = Snapshot(obj);
				}
				result.Add(obj);
			}
			return result;
		}

		static object[] Snapshot(XPObject obj) => ClassInfo.Get(obj.GetType()).Members.Select(p => p.GetValue(obj)).ToArray();

		internal XPObject GetObjectByKey(Type type, int oid)
		{
			if (Map(type).TryGetValue(oid, out var obj)) return obj;
			return Load(type, "Oid = @p0 AND GCRecord IS NULL", new object[] { oid }).FirstOrDefault();
		}

		public T GetObjectByKey<T>(object key) where T : XPObject => (T)GetObjectByKey(typeof(T), Convert.ToInt32(key));

		public T FindObject<T>(CriteriaOperator criteria) where T : XPObject
		{
			var info = ClassInfo.Get(typeof(T));
			layer.EnsureTable(info);
			var oids = layer.Query($"SELECT Oid FROM [{info.Table}] WHERE GCRecord IS NULL AND {criteria.ToSql()} ORDER BY Oid",
				criteria.Values, out _);
			return oids.Select(r => (T)GetObjectByKey(typeof(T), Convert.ToInt32(r[0]))).FirstOrDefault(o => o != null && !o.IsDeleted);
		}

		/// <summary>
		/// In this stub, deleting only marks the object, which is written at the next CommitChanges
		/// even on a plain Session; in XPO, a Session outside a transaction deletes at once.
		/// </summary>
		public void Delete(object theObject)
		{
			if (theObject is IEnumerable collection)
			{
				foreach (var item in collection.Cast<object>().ToList()) Delete(item);
				return;
			}
			var obj = (XPObject)theObject;
			if (obj.IsDeleted) return;
			obj.IsDeleted = true;
			// Aggregated objects go with their owner.
			foreach (var p in ClassInfo.Get(obj.GetType()).Aggregated) Delete(p.GetValue(obj));
			created.Remove(obj);
			NotifyChanged();
		}

		public void CommitChanges()
		{
			var local = layer.Transaction == null;
			if (local) layer.Transaction = layer.Connection.BeginTransaction();
			try
			{
				foreach (var obj in created.ToList()) Insert(obj);
				foreach (var pair in committed.ToList())
				{
					var obj = pair.Key;
					var info = ClassInfo.Get(obj.GetType());
					if (obj.IsDeleted)
					{
						layer.Execute($"UPDATE [{info.Table}] SET GCRecord = 1 WHERE Oid = @p0", new object[] { obj.Oid });
						committed.Remove(obj);
						Map(obj.GetType()).Remove(obj.Oid);
					}
					else if (!pair.Value.SequenceEqual(Snapshot(obj)))
					{
						obj.RaiseSaving();
						var values = Snapshot(obj);
						layer.Execute($"UPDATE [{info.Table}] SET " + string.Join(", ", info.Members.Select((p, i) => $"[{p.Name}] = @p{i}"))
							+ $" WHERE Oid = @p{values.Length}", values.Concat(new object[] { obj.Oid }).ToList());
						committed[obj] = values;
					}
				}
				if (local) layer.Transaction.Commit();
			}
			finally
			{
				if (local)
				{
					layer.Transaction.Dispose();
					layer.Transaction = null;
				}
			}
			NotifyChanged();
		}

		void Insert(XPObject obj)
		{
			if (obj.Oid != -1 || obj.IsDeleted) return;
			var info = ClassInfo.Get(obj.GetType());
			layer.EnsureTable(info);
			obj.RaiseSaving();
			// Objects referenced by this one are written first so that their Oid is known.
			foreach (var p in info.Members)
				if (p.GetValue(obj) is XPObject other && other.Session == this) Insert(other);
			var values = Snapshot(obj);
			var sql = info.Members.Length == 0
				? $"INSERT INTO [{info.Table}] DEFAULT VALUES"
				: $"INSERT INTO [{info.Table}] (" + string.Join(", ", info.Members.Select(p => $"[{p.Name}]")) + ") VALUES ("
					+ string.Join(", ", info.Members.Select((p, i) => "@p" + i)) + ")";
			layer.Execute(sql, values);
			obj.Oid = Convert.ToInt32(layer.Connection.LastInsertRowId);
			created.Remove(obj);
			Map(obj.GetType())[obj.Oid] = obj;
			committed[obj] = values;
		}

		/// <summary>
		/// Gives every loaded object back its last committed values and forgets new objects until
		/// they are changed again.
		/// </summary>
		public void DropChanges()
		{
			created.Clear();
			IsObjectsLoading = true;
			try
			{
				foreach (var pair in committed)
				{
					var members = ClassInfo.Get(pair.Key.GetType()).Members;
					for (var i = 0; i < members.Length; i++) members[i].SetValue(pair.Key, pair.Value[i]);
					pair.Key.IsDeleted = false;
				}
			}
			finally
			{
				IsObjectsLoading = false;
			}
			NotifyChanged();
		}

		public void BeginTransaction()
		{
			layer.Transaction = layer.Connection.BeginTransaction();
			ownsTransaction = true;
		}

		public void CommitTransaction()
		{
			CommitChanges();
			layer.Transaction.Commit();
			EndTransaction();
		}

		public void RollbackTransaction()
		{
			if (!ownsTransaction) return;
			layer.Transaction.Rollback();
			EndTransaction();
			// What was written inside the transaction is gone, so nothing loaded since is kept.
			objects.Clear();
			created.Clear();
			committed.Clear();
			loadedTypes.Clear();
			NotifyChanged();
		}

		void EndTransaction()
		{
			layer.Transaction.Dispose();
			layer.Transaction = null;
			ownsTransaction = false;
		}

		public void PurgeDeletedObjects() => layer.PurgeDeletedObjects();

		public void Dispose()
		{
			if (ownsTransaction) RollbackTransaction();
		}
	}

	public class UnitOfWork : Session
	{
		public UnitOfWork() { }
		public UnitOfWork(IDataLayer layer) : base(layer) { }
	}

	/// <summary>
	/// The live objects of a class in a session, or an object's side of an association; bindable
	/// to grids.
	/// </summary>
	public class XPCollection<T> : IBindingList, IEnumerable<T> where T : XPObject
	{
		readonly Session session;
		readonly XPObject owner;
		readonly PropertyInfo reference;
		List<T> items;
		int version = -1;
		bool reload;

		public XPCollection(Session session) : this(session, true) { }

		/// <summary>
		/// loadingEnabled is ignored in this stub; in XPO, a collection created with it set to
		/// false does not load objects from the database.
		/// </summary>
		public XPCollection(Session session, bool loadingEnabled)
		{
			this.session = session;
			session.Changed += (s, e) => ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		internal XPCollection(Session session, XPObject owner, PropertyInfo property) : this(session)
		{
			this.owner = owner;
			// The member of T that points back at the owner: the one of the same association.
			var association = property.GetCustomAttribute<AssociationAttribute>()?.Name;
			reference = typeof(T).GetProperties().First(p => p.PropertyType.IsInstanceOfType(owner)
				&& (association == null || p.GetCustomAttribute<AssociationAttribute>()?.Name == association));
		}

		List<T> Items
		{
			get
			{
				if (items == null || version != session.Version || reload)
				{
					items = session.GetObjects(typeof(T), reload).Cast<T>()
						.Where(o => owner == null || reference.GetValue(o) == owner).ToList();
					version = session.Version;
					reload = false;
				}
				return items;
			}
		}

		public int Count => Items.Count;
		public T this[int index] => Items[index];
		public void Reload() => reload = true;

		public void Add(T item) => reference.SetValue(item, owner);

		public void AddRange(IEnumerable<T> items)
		{
			foreach (var item in items.ToList()) Add(item);
		}

		public void Remove(T item) => reference.SetValue(item, null);

		public IEnumerator<T> GetEnumerator() => Items.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		public event ListChangedEventHandler ListChanged;

		object IList.this[int index] { get => this[index]; set => throw new NotSupportedException(); }
		bool IList.IsReadOnly => false;
		bool IList.IsFixedSize => false;
		int IList.Add(object value) { Add((T)value); return IndexOf(value); }
		void IList.Clear() => throw new NotSupportedException();
		public bool Contains(object value) => Items.Contains(value as T);
		public int IndexOf(object value) => Items.IndexOf(value as T);
		void IList.Insert(int index, object value) => throw new NotSupportedException();
		void IList.Remove(object value) => Remove((T)value);
		void IList.RemoveAt(int index) => Remove(this[index]);
		void ICollection.CopyTo(Array array, int index) => ((ICollection)Items).CopyTo(array, index);
		bool ICollection.IsSynchronized => false;
		object ICollection.SyncRoot => this;
		bool IBindingList.AllowNew => false;
		bool IBindingList.AllowEdit => true;
		bool IBindingList.AllowRemove => false;
		bool IBindingList.SupportsChangeNotification => true;
		bool IBindingList.SupportsSearching => false;
		bool IBindingList.SupportsSorting => false;
		bool IBindingList.IsSorted => false;
		PropertyDescriptor IBindingList.SortProperty => null;
		ListSortDirection IBindingList.SortDirection => ListSortDirection.Ascending;
		/// <summary>
		/// This stub refuses new rows through binding, whereas XPO's XPCollection creates a new
		/// object in AddNew.
		/// </summary>
		object IBindingList.AddNew() => throw new NotSupportedException();
		void IBindingList.AddIndex(PropertyDescriptor property) { }
		void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction) => throw new NotSupportedException();
		int IBindingList.Find(PropertyDescriptor property, object key) => throw new NotSupportedException();
		void IBindingList.RemoveIndex(PropertyDescriptor property) { }
		void IBindingList.RemoveSort() { }
	}

	public class XPBindingSource : BindingSource
	{
		Type objectType;

		public XPBindingSource() { }
		public XPBindingSource(System.ComponentModel.IContainer container) : base(container) { }

		/// <summary>
		/// Until a data source is set, the bindings see the members of this type.
		/// </summary>
		public Type ObjectType
		{
			get => objectType;
			set
			{
				objectType = value;
				if (DataSource == null) DataSource = value;
			}
		}
	}
}
