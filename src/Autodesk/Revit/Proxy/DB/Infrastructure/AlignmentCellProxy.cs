/*
 * Wraps a native AlignmentCell for managed callers, either owning it or reaching it through a
 * WeakPointerHolder, as chosen by the constructor. getValidObject prefers the owned pointer, falls
 * back to the weak target, and throws InvalidObjectExceptionProxy when both are null. Dispose
 * releases an owned object at once and then disposes the holder. Finalization takes a separate
 * release path chosen by native-module state and leaves the holder to its own finalizer.
 */
using Autodesk.Revit.Proxy.Exceptions;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Infrastructure;

internal class AlignmentCellProxy : IDisposable
{
	/// <summary>
	/// Created in every case, even for an owned object, so Dispose can always dispose it.
	/// </summary>
	protected readonly WeakPointerHolder m_wpRefObject;

	/// <summary>
	/// Non-null only while an owned object has not yet been released.
	/// </summary>
	protected unsafe AlignmentCell* m_pOwnedObject;

	/// <summary>
	/// An owned object is released with the proxy; any other is only followed through the weak link.
	/// </summary>
	internal unsafe AlignmentCellProxy(AlignmentCell* pObject, [MarshalAs(UnmanagedType.U1)] bool ownsObject)
	{
		m_wpRefObject = new WeakPointerHolder();
		if (ownsObject)
		{
			m_pOwnedObject = pObject;
		}
		else
		{
			m_wpRefObject.assign(pObject);
		}
	}

	private void ReleaseOnDispose()
	{
		ReleaseUnmanagedResources(disposing: true);
		GC.SuppressFinalize(this);
	}

	private void ReleaseOnFinalize()
	{
		ReleaseUnmanagedResources(disposing: false);
	}

	internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Skips weak-only proxies and repeated calls, since the field is cleared at the end.
		if (m_pOwnedObject != null)
		{
			// From a finalizer the object is handed to the hospice from ffo when that is non-null.
			// Otherwise it is released directly only if ffn returns true, and if not it is just
			// dropped.
			if (disposing)
			{
				Module1.ffm(m_pOwnedObject);
				Module1.fcs(m_pOwnedObject);
			}
			else if (Module1.ffo() != null)
			{
				DiscardedObjectsHospice* pHospice = Module1.fct(Module1.ffo());
				Module1.ere(pHospice, m_pOwnedObject);
			}
			else if (Module1.ffn())
			{
				if (m_pOwnedObject != null)
				{
					Module1.ffm(m_pOwnedObject);
					Module1.fcs(m_pOwnedObject);
				}
			}
			// Cleared in every branch, so IsValidObject then depends only on the holder.
			m_pOwnedObject = null;
		}
	}

	/// <summary>
	/// Returns whether or not api object(s) associated with this instance is (are) valid.
	/// </summary>
	public unsafe bool IsValidObject
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			// An owned pointer counts as valid without any further check.
			bool result = ((m_pOwnedObject != null) || m_wpRefObject.isValid());
			GC.KeepAlive(this);
			return result;
		}
	}

	protected unsafe AlignmentCell* getValidObject()
	{
		AlignmentCell* pObject = m_pOwnedObject;
		if (pObject == null)
		{
			pObject = m_wpRefObject.getValidPtr();
		}
		// Reached when nothing is owned and the holder yields null.
		if (pObject == null)
		{
			throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Infrastructure\\InfrastructureDBAPI\\gensrc\\APIAlignmentCellProxy.cpp", 142, "Autodesk::Revit::Proxy::DB::Infrastructure::AlignmentCellProxy::getValidObject"), "Cannot access disposed object of type AlignmentCell.");
		}
		GC.KeepAlive(this);
		return pObject;
	}

	internal unsafe AlignmentCell* getNativeObjectAsAlignmentCell()
	{
		return getValidObject();
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				ReleaseOnDispose();
			}
			finally
			{
				// Runs even if releasing the owned object throws.
				m_wpRefObject.Dispose();
			}
			return;
		}
		ReleaseUnmanagedResources(disposing: false);
	}

	~AlignmentCellProxy()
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
