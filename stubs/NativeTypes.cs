// Stand-in for the host application's native types, which the host's native core defines and this
// library only points at. Each object begins with its referenceable part, which links follow.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// 176 bytes, the size the proxy deletes it with.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 176)]
[NativeCppClass]
internal struct AlignmentServiceData
{
	private ReferenceableClass _referenceable;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct AlignmentCell
{
	private ReferenceableClass _referenceable;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ReferenceableClass
{
	private long _value;
}

/// <summary>
/// An 8-byte link: the referenceable part it follows, or null.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal unsafe struct ProxyLink
{
	internal ReferenceableClass* target;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct AlignmentServiceDataHandle
{
	private ProxyLink _link;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct AlignmentCellHandle
{
	private ProxyLink _link;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct DiscardedObjectsHospice
{
	private long _value;
}
