/*
 * Wraps a native AlignmentServiceData for managed callers, either owning it or following it
 * through an AlignmentServiceDataWeakPointer, as chosen by the constructor. getValidObject returns
 * the owned pointer first, else the weak target, and throws InvalidObjectExceptionProxy when both
 * are null. Explicit Dispose frees an owned object immediately and then disposes the weak pointer.
 * Finalization instead picks a release path from native-module state and leaves the weak pointer
 * to its own finalizer.
 */
using Autodesk.Revit.Proxy.Exceptions;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Infrastructure;

internal class AlignmentServiceDataProxy : IDisposable
{
	/// <summary>
	/// Always created, even when the proxy owns its object, so Dispose can dispose it
	/// unconditionally.
	/// </summary>
	protected readonly AlignmentServiceDataWeakPointer m_wpRefObject;

	/// <summary>
	/// Non-null only for an owned object that has not been released.
	/// </summary>
	protected unsafe AlignmentServiceData* m_pOwnedObject;

	/// <summary>
	/// An owned object is released with the proxy; any other is only followed through the weak link.
	/// </summary>
	internal unsafe AlignmentServiceDataProxy(AlignmentServiceData* pObject, [MarshalAs(UnmanagedType.U1)] bool ownsObject)
	{
		m_wpRefObject = new AlignmentServiceDataWeakPointer();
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
		// Does nothing for a weak-only proxy or a second call, because the field is nulled below.
		if (m_pOwnedObject != null)
		{
			// Explicit dispose calls fdb and then the sized delete. A finalizer hands the object
			// to the hospice from ffo if that is non-null, else releases it only when ffn is true,
			// else merely forgets it.
			if (disposing)
			{
				Module1.fdb(m_pOwnedObject);
				Module1.delete(m_pOwnedObject, 176uL);
			}
			else if (Module1.ffo() != null)
			{
				DiscardedObjectsHospice* pHospice = Module1.fct(Module1.ffo());
				Module1.erj(pHospice, m_pOwnedObject);
			}
			else if (Module1.ffn())
			{
				if (m_pOwnedObject != null)
				{
					Module1.fdb(m_pOwnedObject);
					Module1.delete(m_pOwnedObject, 176uL);
				}
			}
			// Cleared on every path, so later calls see nothing owned.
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
			bool result = ((m_pOwnedObject != null) || m_wpRefObject.isValid());
			GC.KeepAlive(this);
			return result;
		}
	}

	protected unsafe AlignmentServiceData* getValidObject()
	{
		// Ownership takes precedence; the weak link is consulted only when nothing is owned.
		AlignmentServiceData* pObject = m_pOwnedObject;
		if (pObject == null)
		{
			pObject = m_wpRefObject.getValidPtr();
		}
		if (pObject == null)
		{
			// Reached only when nothing is owned and the weak link yields null.
			throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Infrastructure\\InfrastructureDBAPI\\gensrc\\APIAlignmentServiceDataProxy.cpp", 452, "Autodesk::Revit::Proxy::DB::Infrastructure::AlignmentServiceDataProxy::getValidObject"), "Cannot access disposed object of type AlignmentServiceData.");
		}
		GC.KeepAlive(this);
		return pObject;
	}

	internal unsafe AlignmentServiceData* getNativeObjectAsAlignmentServiceData()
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
				// Disposes the weak pointer even when releasing the owned object throws.
				m_wpRefObject.Dispose();
			}
			return;
		}
		// The finalizer path does not touch m_wpRefObject, which has its own finalizer.
		ReleaseUnmanagedResources(disposing: false);
	}

	~AlignmentServiceDataProxy()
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
