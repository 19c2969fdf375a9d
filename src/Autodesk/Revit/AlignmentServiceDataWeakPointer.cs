/*
 * Keeps a weak link to a native AlignmentServiceData through an 8-byte handle that it allocates,
 * builds from the target and later releases through the native module. assign replaces any earlier
 * handle. isValid and getValidPtr read the target through the handle on each call. Dispose or the
 * finalizer drops the handle, which is the only thing this class frees.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit;

internal class AlignmentServiceDataWeakPointer : IDisposable
{
	/// <summary>
	/// Null until assign succeeds, and null again after each deleteWeakPointer.
	/// </summary>
	private unsafe AlignmentServiceDataHandle* m_weakPtr;

	internal unsafe AlignmentServiceDataWeakPointer()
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

	internal unsafe void assign(AlignmentServiceData* pObject)
	{
		// Releases a handle from an earlier assign before the field is overwritten.
		deleteWeakPointer();
		AlignmentServiceDataHandle* ptr = (AlignmentServiceDataHandle*)Module1.@new(8uL);
		// Stays false only if building the handle throws, and then the finally block frees the 8
		// bytes.
		bool constructed = false;
		try
		{
			if (ptr != null)
			{
				ReferenceableClass* pClass;
				// A null target still gets a handle, built with a null link.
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
		// Set only after construction succeeds; on a throw the field keeps the null left by
		// deleteWeakPointer.
		m_weakPtr = ptr;
	}

	internal unsafe AlignmentServiceData* getValidPtr()
	{
		Module1.validateManagedInstance(m_weakPtr);
		AlignmentServiceData* result = (AlignmentServiceData*)Module1.fdk((ProxyLink*)m_weakPtr);
		Module1.validateNativeInstance(result);
		// Stops this wrapper from being finalized, and its handle dropped, while the native calls
		// above still use m_weakPtr.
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
				Module1.etu(m_weakPtr, 1u);
			}
		}
		finally
		{
			// Cleared even if the release throws, so no later call releases the same handle twice.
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

	~AlignmentServiceDataWeakPointer()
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
