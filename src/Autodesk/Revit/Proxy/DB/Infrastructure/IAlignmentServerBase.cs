/*
 * Declares the managed side of an alignment service: an enum of six request kinds, an enum of
 * three result codes, and an interface with six methods. The method names match the request names
 * one for one, and each method takes an AlignmentServiceDataProxy. Alongside these sit opaque
 * fixed-size value types under several namespaces, each marked NativeCppClass, that reserve memory
 * so managed code can carry them by value without access to their members. Nothing here holds
 * state or calls another member; the interface only fixes the signatures an implementer must
 * supply together with IExternalServerBase and ProxyInterfaceBase.
 */
using Autodesk.Revit.Proxy.DB.ExternalService;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Infrastructure
{
	/// <summary>
	/// No values are written, so members take 0 to 5 in declaration order: GetValuesByDistance is 0
	/// and GetOrCreateDefaultLabelSetType is 5. Reordering or inserting a member shifts every later
	/// number, which changes what any stored or marshalled integer means.
	/// </summary>
	internal enum AlignmentServiceRequestProxy
	{
		GetValuesByDistance,
		GetValuesByPoint,
		GetValuesByStation,
		GetInSessionDefaultLabelSetTypeId,
		SetInSessionDefaultLabelSetTypeId,
		GetOrCreateDefaultLabelSetType,
	}
}

namespace Autodesk.Revit.Proxy.DB.Infrastructure
{
	/// <summary>
	/// By declaration order, Success is 0, Failure 1 and ErrorOutsideGeometryRange 2. Because
	/// Success is zero, a default-initialised status reads as Success.
	/// </summary>
	internal enum AlignmentServiceStatusProxy
	{
		Success,
		Failure,
		ErrorOutsideGeometryRange,
	}
}

namespace Autodesk.Revit.Proxy.DB.Infrastructure
{
	/// <summary>
	/// The long field gives eight-byte alignment, and Size 40 leaves 32 bytes no member names. The
	/// struct can be copied and passed, but its contents cannot be read by name from managed code.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	[NativeCppClass]
	internal struct IAlignmentServerBridge
	{
		private long _value;
	}
}

namespace Autodesk.Revit.Proxy.DB.Infrastructure
{
	/// <summary>
	/// Each method returns void, so whatever an implementation produces must travel back through
	/// the alignmentInfo object it receives or through side effects. The names follow
	/// AlignmentServiceRequestProxy member for member and in the same order, but the interface
	/// itself does not tie a request value to a method.
	/// </summary>
	internal interface IAlignmentServerBase : IExternalServerBase, ProxyInterfaceBase
	{
		void GetValuesByDistance(AlignmentServiceDataProxy alignmentInfo);
		void GetValuesByPoint(AlignmentServiceDataProxy alignmentInfo);
		void GetValuesByStation(AlignmentServiceDataProxy alignmentInfo);
		void GetInSessionDefaultLabelSetTypeId(AlignmentServiceDataProxy alignmentInfo);
		void SetInSessionDefaultLabelSetTypeId(AlignmentServiceDataProxy alignmentInfo);
		void GetOrCreateDefaultLabelSetType(AlignmentServiceDataProxy alignmentInfo);
	}
}

namespace D2D1
{
	/// <summary>
	/// UnsafeValueType makes the JIT add stack buffer overrun checks to methods with a local of
	/// this type. Sixteen bytes against one four-byte float leaves 12 unnamed bytes, with four-byte
	/// alignment.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct ColorF
	{
		private float _value;
	}
}

namespace D2D1
{
	/// <summary>
	/// The int field gives four-byte alignment. The 24 bytes are one named int plus 20 padding
	/// bytes, so managed code sees only the first four bytes, read as an int.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct Matrix3x2F
	{
		private int _value;
	}
}

namespace DebugModes
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct DebugMode
	{
		private long _value;
	}
}

namespace Mux
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct RuntimeCoPart
	{
		private long _value;
	}
}

namespace UVUtils
{
	/// <summary>
	/// This 8-byte struct and the 16-byte UV below are distinct types, so passing one where the
	/// other is expected does not compile.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct OptUVIn
	{
		private long _value;
	}
}

namespace UVUtils
{
	/// <summary>
	/// The double field gives eight-byte alignment. Size 16 is two doubles of storage, of which
	/// only the first is named.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct UV
	{
		private double _value;
	}
}

namespace XYZUtils
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct OptXYZIn
	{
		private long _value;
	}
}

namespace XYZUtils
{
	/// <summary>
	/// Attribute order differs from UV and has no effect. Size 24 is three doubles of storage, with
	/// only the first named.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[UnsafeValueType]
	[NativeCppClass]
	internal struct XYZ
	{
		private double _value;
	}
}

namespace CoordinateSystems
{
	/// <summary>
	/// Every struct in this namespace from here on is 8 bytes except SourceLocation, which is 24.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct NodeRef
	{
		private long _value;
	}
}

namespace CoordinateSystems
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct Handle
	{
		private long _value;
	}
}

namespace CoordinateSystems
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct HashCombiner
	{
		private long _value;
	}
}

namespace CoordinateSystems
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct LookupKey
	{
		private long _value;
	}
}

namespace CoordinateSystems
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct RefTable
	{
		private long _value;
	}
}

namespace CoordinateSystems
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct NameRef
	{
		private long _value;
	}
}

namespace CoordinateSystems
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct SourceLocation
	{
		private long _value;
	}
}

namespace CoordinateSystems
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct AnyValue
	{
		private long _value;
	}
}

namespace CoordinateSystems
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct OrderLink
	{
		private long _value;
	}
}

namespace CoordinateSystems
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct OrderKey
	{
		private long _value;
	}
}

namespace CoordinateSystems
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct NameLink
	{
		private long _value;
	}
}

namespace CoordinateSystems
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct PathRef
	{
		private long _value;
	}
}

namespace CoordinateSystems
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ObjectRef
	{
		private long _value;
	}
}

namespace CoordinateSystems
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ObjectKey
	{
		private long _value;
	}
}

namespace crs_impl
{
	/// <summary>
	/// These three 8-byte structs share one layout yet are distinct types, so a value cannot be
	/// assigned from one to another without an explicit reinterpretation.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ImplCell
	{
		private long _value;
	}
}

namespace crs_impl
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ImplRow
	{
		private long _value;
	}
}

namespace crs_impl
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ImplKey
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct ByteBlock16
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct PairBlock
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct ListNode
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct _Asan_aligned_pointers
	{
		private long _value;
	}
}

namespace std
{
	/// <summary>
	/// Every 4-byte struct in this namespace holds exactly one int with no padding.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct AllocCount
	{
		private int _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct AllocIndex
	{
		private int _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct TreeHeader
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct FlagWord
	{
		private int _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct LinkSlot
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct HashSlot
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct RangeSlot
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct MaskWord
	{
		private int _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ByteMark
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct PoolBlock24
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct SizeWord
	{
		private int _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct StateSlot
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct RefCell
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct CountCell
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct OffsetWord
	{
		private int _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct _Base128
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct _Basic_container_proxy_ptr12
	{
		private long _value;
	}
}

namespace std
{
	/// <summary>
	/// Size 20 is a multiple of the int's four-byte alignment, so no tail padding is added: 20
	/// bytes, five ints of storage, one of them named.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 20)]
	[UnsafeValueType]
	[NativeCppClass]
	internal struct DigitBlock20
	{
		private int _value;
	}
}

namespace std
{
	/// <summary>
	/// At 464 bytes, this is the largest block in the document. A local of it reserves that much
	/// stack, and UnsafeValueType makes the JIT guard it with an overrun check.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 464)]
	[UnsafeValueType]
	[NativeCppClass]
	internal struct _Big_integer_flt
	{
		private int _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[UnsafeValueType]
	[NativeCppClass]
	internal struct _Big_uint128
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	internal struct SpanBlock32
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	internal struct SpanBlockA
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	internal struct SpanBlockD
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	internal struct SpanBlockB
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct IndexEntry
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct DataEntry
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct KeyEntry
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ValueEntry
	{
		private long _value;
	}
}

namespace std
{
	/// <summary>
	/// Like SpanBlock32, this is 32 bytes, but it carries UnsafeValueType, as do ArrayBlockT,
	/// ArrayBlockZ, ArrayBlockS and ArrayBlockB32. The span blocks lack that marking, so only these
	/// get the JIT's stack overrun checks.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct ArrayBlockU
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct ArrayBlockT
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[UnsafeValueType]
	[NativeCppClass]
	internal struct ArrayBlockZ
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct ArrayBlockS
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct RecordBlock24
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct RecordBlockV
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct RecordBlockT
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct ArrayBlockB32
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct MarkerCell
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct MarkerCellN
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct LinkCell
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct CodeWord
	{
		private int _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct CodeWordO
	{
		private int _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct PairBlockD
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct PairBlockM
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct PairBlockW
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct PairBlockR
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct PairBlockQ
	{
		private long _value;
	}
}

namespace std
{
	/// <summary>
	/// _Container_base12 and _Container_proxy share one namespace block but are independent types
	/// of 8 and 16 bytes, and neither contains the other.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct _Container_base12
	{
		private long _value;
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct _Container_proxy
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct ProxyBlock
	{
		private long _value;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct WrapBlock
	{
		private long _value;
	}
}

namespace std
{
	/// <summary>
	/// Like WrapBlock and ProxyBlock, this is one long plus 8 unnamed bytes, with eight-byte
	/// alignment.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct WrapBlockC
	{
		private long _value;
	}
}
