/*
 * Pairs a name with a module type; Module starts null until callers assign an instance.
 */
using System;

namespace KeyManager
{
	public class NavBarGroupTagObject
	{
		public NavBarGroupTagObject(string name, Type moduleType)
		{
			Name = name;
			ModuleType = moduleType;
			Module = null;
		}

		public string Name { get; }
		public Type ModuleType { get; }
		public BaseModule Module { get; set; }
	}
}
