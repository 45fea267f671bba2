// Stand-in for the native C runtime and STL types that the driver's import table (brabevexI2cApiDotNet Module.cs)
// names in its signatures. The native driver is not here; these types only let the signatures compile.
public struct _iobuf { }
public struct exception { }
public struct type_info { }
public struct _s__ThrowInfo { }
public struct _SECURITY_ATTRIBUTES { }

namespace std
{
	public struct _Lockit { }
	public struct _String_base { }
	public struct vector { }
	public struct ag { }
	public struct ai { }
	public struct b { }
	public struct c { }
	public struct cu { }
	public struct cy { }
	public struct dz { }
	public struct ea { }
	public struct eg { }
}
