/*
 * Keeps a weak link to a native AlignmentCell through an 8-byte handle that this class allocates,
 * builds and later releases. assign swaps in a new handle, isValid and getValidPtr read the target
 * through it, and Dispose or the finalizer drops it.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit;

internal class WeakPointerHolder : IDisposable
{
	/// <summary>
	/// Null before assign and after each release of the handle.
	/// </summary>
	private unsafe AlignmentCellHandle* m_weakPtr;

	internal unsafe WeakPointerHolder()
	{
		m_weakPtr = null;
	}

	private void ReleaseOnDispose()
	{
		deleteWeakPointer();
	}

	private void ReleaseOnFinalize()
	{
		deleteWeakPointer();
	}

	internal unsafe void assign(AlignmentCell* pObject)
	{
		// Releases any earlier handle so that reassigning does not overwrite it.
		deleteWeakPointer();
		AlignmentCellHandle* ptr = (AlignmentCellHandle*)Module1.@new(8uL);
		// Stays false only when building the handle throws, and then the finally block frees the 8
		// bytes.
		bool constructed = false;
		try
		{
			if (ptr != null)
			{
				ReferenceableClass* pClass;
				if (pObject != null)
				{
					pClass = Module1.fdn((ReferenceableClass*)pObject);
				}
				else
				{
					pClass = null;
				}
				Module1.fdo((ProxyLink*)ptr, pClass);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete(ptr, 8uL);
			}
		}
		// Assigned only after the handle has been fully built.
		m_weakPtr = ptr;
	}

	internal unsafe AlignmentCell* getValidPtr()
	{
		Module1.validateManagedInstance(m_weakPtr);
		AlignmentCell* result = (AlignmentCell*)Module1.fdk((ProxyLink*)m_weakPtr);
		Module1.validateNativeInstance(result);
		// Keeps this object from being finalized, and the handle dropped, during the native calls
		// above.
		GC.KeepAlive(this);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe bool isValid()
	{
		bool result = Module1.fdk((ProxyLink*)m_weakPtr) != null;
		GC.KeepAlive(this);
		return result;
	}

	private unsafe void deleteWeakPointer()
	{
		try
		{
			if (m_weakPtr != null)
			{
				Module1.etv(m_weakPtr, 1u);
			}
		}
		finally
		{
			// Cleared even if the release throws, which prevents a second release of the same
			// handle.
			m_weakPtr = null;
		}
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			deleteWeakPointer();
			return;
		}
		deleteWeakPointer();
	}

	~WeakPointerHolder()
	{
		Dispose(disposing: false);
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
