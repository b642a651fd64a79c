// Stand-in for the XPO object layer: a small working replacement on System.Data.SQLite.
// One table per persistent class, an Oid key and a GCRecord column for deferred deletion.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using DevExpress.Xpo.DB;

namespace DevExpress.Xpo.DB
{
	public enum AutoCreateOption { DatabaseAndSchema, SchemaOnly, None, SchemaAlreadyExists }

	public static class SQLiteConnectionProvider
	{
		/// <summary>
		/// Gives only the Data Source part; XPO's version also names the SQLite provider for its
		/// own connection layer.
		/// </summary>
		public static string GetConnectionString(string database) => "Data Source=" + database;
	}
}

namespace DevExpress.Xpo
{
	public interface IDataLayer : IDisposable { }

	public static class XpoDefault
	{
		public static IDataLayer DataLayer { get; set; }

		public static IDataLayer GetDataLayer(string connectionString, AutoCreateOption autoCreateOption)
			=> new SQLiteDataLayer(connectionString, autoCreateOption);
	}

	/// <summary>
	/// Association names link nothing here; XPO pairs the two ends of a relation by this name.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class AssociationAttribute : Attribute
	{
		public AssociationAttribute(string name) { Name = name; }
		public string Name { get; }
	}

	[AttributeUsage(AttributeTargets.Property)]
	public sealed class AggregatedAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Property)]
	public sealed class NonPersistentAttribute : Attribute { }

	/// <summary>
	/// Size shapes no column here, as every string becomes TEXT; XPO sets string column length from
	/// it, 100 when absent.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class SizeAttribute : Attribute
	{
		public const int Unlimited = -1;
		public SizeAttribute(int size) { Size = size; }
		public int Size { get; }
	}

	/// <summary>
	/// The persistent members of a class: public read-write properties of storable types.
	/// </summary>
	internal sealed class ClassInfo
	{
		static readonly Dictionary<Type, ClassInfo> cache = new Dictionary<Type, ClassInfo>();

		public readonly Type Type;
		public readonly PropertyInfo[] Members;
		public readonly PropertyInfo[] Aggregated;

		ClassInfo(Type type)
		{
			Type = type;
			var props = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
			Members = props.Where(p => p.CanRead && p.GetSetMethod() != null && p.DeclaringType != typeof(XPObject)
				&& !p.IsDefined(typeof(NonPersistentAttribute)) && SqlType(p.PropertyType) != null).ToArray();
			Aggregated = props.Where(p => p.IsDefined(typeof(AggregatedAttribute))).ToArray();
		}

		public static ClassInfo Get(Type type)
		{
			lock (cache)
			{
				if (!cache.TryGetValue(type, out var info)) cache[type] = info = new ClassInfo(type);
				return info;
			}
		}

		public string Table => Type.Name;

		public static string SqlType(Type t)
		{
			t = Nullable.GetUnderlyingType(t) ?? t;
			if (t == typeof(string)) return "TEXT";
			if (t == typeof(byte[]) || typeof(Image).IsAssignableFrom(t)) return "BLOB";
			if (t == typeof(double) || t == typeof(float) || t == typeof(decimal)) return "REAL";
			if (t.IsPrimitive || t.IsEnum || t == typeof(DateTime) || typeof(XPObject).IsAssignableFrom(t)) return "INTEGER";
			return null;
		}

		public static object ToDb(object value)
		{
			switch (value)
			{
				case null: return DBNull.Value;
				case XPObject o: return o.Oid;
				case Enum e: return Convert.ToInt64(e);
				case bool b: return b ? 1L : 0L;
				case DateTime d: return d.Ticks;
				case decimal m: return (double)m;
				case Image image:
					using (var ms = new MemoryStream())
					{
						image.Save(ms, ImageFormat.Png);
						return ms.ToArray();
					}
				default: return value;
			}
		}

		public static object FromDb(object value, Type t, Session session)
		{
			var u = Nullable.GetUnderlyingType(t) ?? t;
			if (value == null || value is DBNull) return t.IsValueType && u == t ? Activator.CreateInstance(t) : null;
			if (typeof(XPObject).IsAssignableFrom(u)) return session.GetObjectByKey(u, Convert.ToInt32(value));
			if (u.IsEnum) return Enum.ToObject(u, Convert.ToInt64(value));
			if (u == typeof(bool)) return Convert.ToInt64(value) != 0;
			if (u == typeof(DateTime)) return new DateTime(Convert.ToInt64(value));
			if (typeof(Image).IsAssignableFrom(u))
				using (var ms = new MemoryStream((byte[])value))
				using (var image = Image.FromStream(ms))
					return new Bitmap(image);
			if (u == typeof(byte[])) return value;
			return Convert.ChangeType(value, u);
		}
	}

	/// <summary>
	/// One open SQLite connection shared by every session of the data layer.
	/// </summary>
	internal sealed class SQLiteDataLayer : IDataLayer
	{
		readonly SQLiteConnection connection;
		readonly bool createSchema;
		readonly HashSet<Type> ensured = new HashSet<Type>();
		internal SQLiteTransaction Transaction;

		public SQLiteDataLayer(string connectionString, AutoCreateOption option)
		{
			var builder = new SQLiteConnectionStringBuilder(connectionString);
			// The program's paths use backslashes; the native library takes them literally.
			if (Path.DirectorySeparatorChar != '\\') builder.DataSource = builder.DataSource.Replace('\\', Path.DirectorySeparatorChar);
			createSchema = option == AutoCreateOption.DatabaseAndSchema || option == AutoCreateOption.SchemaOnly;
			if (option != AutoCreateOption.DatabaseAndSchema && !File.Exists(builder.DataSource))
				throw new FileNotFoundException("Database file not found.", builder.DataSource);
			connection = new SQLiteConnection(builder.ToString());
			connection.Open();
		}

		internal SQLiteConnection Connection => connection;

		internal SQLiteCommand Command(string sql, IList<object> args = null)
		{
			var cmd = new SQLiteCommand(sql, connection, Transaction);
			for (var i = 0; args != null && i < args.Count; i++)
				cmd.Parameters.AddWithValue("@p" + i, ClassInfo.ToDb(args[i]));
			return cmd;
		}

		internal List<object[]> Query(string sql, IList<object> args, out string[] names)
		{
			var rows = new List<object[]>();
			using (var cmd = Command(sql, args))
			using (var reader = cmd.ExecuteReader())
			{
				names = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray();
				while (reader.Read())
				{
					var row = new object[reader.FieldCount];
					reader.GetValues(row);
					rows.Add(row);
				}
			}
			return rows;
		}

		internal int Execute(string sql, IList<object> args = null)
		{
			using (var cmd = Command(sql, args)) return cmd.ExecuteNonQuery();
		}

		/// <summary>
		/// Creates the class's table and adds the columns it lacks.
		/// </summary>
		internal void EnsureTable(ClassInfo info)
		{
			if (!createSchema || !ensured.Add(info.Type)) return;
			// Only Oid and GCRecord are created; XPO also gives XPObject tables an
			// OptimisticLockField column.
			Execute($"CREATE TABLE IF NOT EXISTS [{info.Table}] (Oid INTEGER PRIMARY KEY AUTOINCREMENT, GCRecord INTEGER NULL)");
			var existing = new HashSet<string>(Query($"PRAGMA table_info([{info.Table}])", null, out _).Select(r => (string)r[1]),
				StringComparer.OrdinalIgnoreCase);
			foreach (var p in info.Members.Where(p => !existing.Contains(p.Name)))
				Execute($"ALTER TABLE [{info.Table}] ADD COLUMN [{p.Name}] {ClassInfo.SqlType(p.PropertyType)}");
		}

		/// <summary>
		/// Removes for good the rows that sessions marked deleted.
		/// </summary>
		internal void PurgeDeletedObjects()
		{
			var tables = Query("SELECT name FROM sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite_%'", null, out _)
				.Select(r => (string)r[0]).ToList();
			foreach (var table in tables)
			{
				if (Query($"PRAGMA table_info([{table}])", null, out _).Any(r => (string)r[1] == "GCRecord"))
					Execute($"DELETE FROM [{table}] WHERE GCRecord IS NOT NULL");
			}
		}

		public void Dispose() => connection.Dispose();
	}
}
