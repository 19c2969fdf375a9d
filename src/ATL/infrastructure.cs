/*
 * Declares opaque value types that reserve fixed blocks of memory sized like native C++ types, so
 * managed code can hold, copy and pass them by value without seeing their members. Each struct
 * carries NativeCppClass and a StructLayout whose Size sets its total byte count. The one private
 * field decides only alignment and the first bytes, and the runtime pads the rest up to Size. No
 * type here has methods, and none refers to another, so there is no shared state and no call order
 * among them.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL
{
	/// <summary>
	/// Size 4 with a single int is an exact fit: four bytes, four-byte alignment and no padding.
	/// HeapSlot, HeapEntry and HeapChunk below have the same shape.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct HeapBlock
	{
		private int _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct HeapSlot
	{
		private int _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct HeapEntry
	{
		private int _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct HeapChunk
	{
		private int _value;
	}
}

namespace ATL
{
	namespace u
	{
		/// <summary>
		/// The long field makes the alignment eight bytes. Size 32 then leaves 24 bytes after it
		/// that no member names; those bytes move with the struct as raw storage.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 32)]
		[NativeCppClass]
		internal struct CComModuleHelper
		{
			private long _value;
		}
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct CWin32Heap
	{
		private long _value;
	}
}

namespace ATL
{
	/// <summary>
	/// Unlike its neighbours, this struct uses explicit layout, so the field's position comes from
	/// FieldOffset rather than declaration order. With offset 0 and Size 8, the long covers the
	/// whole struct, giving the same bytes a sequential layout would.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	[NativeCppClass]
	internal struct ClassesAllowedInStream
	{
		[FieldOffset(0)]
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct IAtlAutoThreadModule
	{
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct IAtlMemMgr
	{
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct IAtlStringMgr
	{
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct IDocument
	{
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct IFilterChunkValue
	{
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct IFixedStringLog
	{
		private long _value;
	}
}

namespace ATL
{
	namespace v
	{
		namespace __l2
		{
			[StructLayout(LayoutKind.Sequential, Size = 16)]
			[NativeCppClass]
			internal struct keymap
			{
				private long _value;
			}
		}
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct _ATL_CATMAP_ENTRY
	{
		private long _value;
	}
}

namespace ATL
{
	/// <summary>
	/// Size 72 against one 8-byte long leaves 64 unnamed bytes. Changing Size here changes the byte
	/// count of any struct that embeds this one and the stride of any array of it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	[NativeCppClass]
	internal struct _ATL_COM_MODULE70
	{
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct _ATL_INTMAP_ENTRY
	{
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct _ATL_LCID_TO_LOCALENAME
	{
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct _ATL_LOCALENAME_INDEX
	{
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct _ATL_MODULE70
	{
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct _ATL_OBJMAP_CACHE
	{
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 64)]
	[NativeCppClass]
	internal struct _ATL_OBJMAP_ENTRY110
	{
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	[NativeCppClass]
	internal struct _ATL_OBJMAP_ENTRY30
	{
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct _ATL_REGMAP_ENTRY
	{
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct _ATL_TERMFUNC_ELEM
	{
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	[NativeCppClass]
	internal struct _ATL_WIN_MODULE70
	{
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	[NativeCppClass]
	internal struct _AtlAptCreateObjData
	{
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct _AtlCreateWndData
	{
		private long _value;
	}
}

namespace ATL
{
	namespace _ATL_SAFE_ALLOCA_IMPL
	{
		/// <summary>
		/// The nested struct is a separate type with its own 16-byte layout. Nesting affects only
		/// its name: AllocaBuffer stays 8 bytes and holds no instance of it.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		[NativeCppClass]
		internal struct AllocaBuffer
		{
			private long _value;
			/// <summary>
			/// UnsafeValueType marks this type as holding an unsafe buffer, so the JIT adds stack
			/// buffer overrun checks to methods that keep a local of it. The enclosing AllocaBuffer
			/// lacks the attribute.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 16)]
			[NativeCppClass]
			[UnsafeValueType]
			internal struct CAtlSafeAllocBufferNode
			{
				private long _value;
			}
		}
	}
}

namespace ATL
{
	/// <summary>
	/// From here to the end of the file, each struct is 8 bytes and exactly one long, so none has
	/// padding.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ThreadRecord
	{
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct TableBuffer
	{
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct TypeDescriptor
	{
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct TokenOwner
	{
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct TaskQueueEntry
	{
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct TraceFrame
	{
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct SizeRecord
	{
		private long _value;
	}
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct TimeStamp
	{
		private long _value;
	}
}
