/*
 * Finds and caches, per attribute type, every type in the loaded assemblies that declares that
 * attribute. Registering an assembly clears the cache, so the next lookup scans again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

public class TypesSerialize {
	static Dictionary<Type, List<Type>> _types = new Dictionary<Type, List<Type>>();
	static Dictionary<Assembly, bool> _requiredAssemblies = new Dictionary<Assembly, bool>();

	public static List<Type> GetTypes(Type attribute) {
		if (!_types.ContainsKey(attribute)) {
			// Scans every assembly in the current domain once per attribute; later calls reuse the
			// cached list.
			_types[attribute] = AppDomain.CurrentDomain.GetAssemblies().SelectMany(asm => asm.GetTypes()).Where(tp => tp.IsDefined(attribute, false)).ToList();
		}
		return _types[attribute];
	}
	public static void RequireAssembly(Assembly asm) {
		_requiredAssemblies[asm] = true;
		Refresh();
	}

	public static void Refresh() {
		// Replacing the dictionary forces every later GetTypes call to scan again.
		_types = new Dictionary<Type, List<Type>>();
		// makes lazy collections dirty
	}

}
