// Stand-in for Boo's runtime services (Boo.Lang is not on NuGet): Coerce alone, the value converted to the type.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object Coerce(object value, Type toType) => value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);
	}
}
