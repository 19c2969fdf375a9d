// Stand-in for the host application's native core: native memory, the links that follow objects
// and read null once an object is destroyed, the destructors, and the running application with its
// discarded-objects hospice. Whether an application runs and what ffn answers are plain settings
// for the host's part (the example and the tests).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal static unsafe class Module1
{
	/// <summary>
	/// Whether an application runs: ffo() gives it, or null.
	/// </summary>
	internal static bool ApplicationRuns;

	/// <summary>
	/// What ffn() answers: whether, with no application, an object may be destroyed at once.
	/// </summary>
	internal static bool MayDestroyWithoutApplication;

	/// <summary>
	/// What the application's hospice keeps, by address, with the step that destroys each. The
	/// host's part empties it on its own thread with EmptyHospice.
	/// </summary>
	internal static readonly Dictionary<nint, Action> Discarded = new();

	private static readonly object gate = new();

	private static readonly HashSet<nint> blocks = new();

	private static readonly Dictionary<nint, List<nint>> followers = new();

	private static readonly void* application = NativeMemory.AllocZeroed(1);

	private static readonly DiscardedObjectsHospice* hospice = (DiscardedObjectsHospice*)NativeMemory.AllocZeroed((nuint)sizeof(DiscardedObjectsHospice));

	internal static void* @new(ulong size)
	{
		void* p = NativeMemory.AllocZeroed((nuint)size);
		lock (gate)
		{
			blocks.Add((nint)p);
		}
		return p;
	}

	internal static void delete(void* p, ulong size)
	{
		fcs(p);
	}

	internal static void fcs(void* p)
	{
		lock (gate)
		{
			blocks.Remove((nint)p);
		}
		NativeMemory.Free(p);
	}

	internal static ReferenceableClass* fdn(ReferenceableClass* p)
	{
		return p;
	}

	internal static void fdo(ProxyLink* link, ReferenceableClass* target)
	{
		lock (gate)
		{
			link->target = target;
			if (target != null)
			{
				if (!followers.TryGetValue((nint)target, out List<nint> links))
				{
					followers[(nint)target] = links = new List<nint>();
				}
				links.Add((nint)link);
			}
		}
	}

	internal static ReferenceableClass* fdk(ProxyLink* link)
	{
		lock (gate)
		{
			return link == null ? null : link->target;
		}
	}

	internal static void etu(AlignmentServiceDataHandle* handle, uint flags)
	{
		destroyLink((ProxyLink*)handle, flags);
	}

	internal static void etv(AlignmentCellHandle* handle, uint flags)
	{
		destroyLink((ProxyLink*)handle, flags);
	}

	internal static void fdb(AlignmentServiceData* p)
	{
		destroyed(p);
	}

	internal static void ffm(AlignmentCell* p)
	{
		destroyed(p);
	}

	internal static void validateManagedInstance(void* p)
	{
		validate(p);
	}

	internal static void validateNativeInstance(void* p)
	{
		validate(p);
	}

	internal static void* ffo()
	{
		return ApplicationRuns ? application : null;
	}

	internal static DiscardedObjectsHospice* fct(void* app)
	{
		return hospice;
	}

	internal static void ere(DiscardedObjectsHospice* pHospice, AlignmentCell* pObject)
	{
		nint p = (nint)pObject;
		discard(p, () =>
		{
			ffm((AlignmentCell*)p);
			fcs((void*)p);
		});
	}

	internal static void erj(DiscardedObjectsHospice* pHospice, AlignmentServiceData* pObject)
	{
		nint p = (nint)pObject;
		discard(p, () =>
		{
			fdb((AlignmentServiceData*)p);
			delete((void*)p, (ulong)sizeof(AlignmentServiceData));
		});
	}

	internal static bool ffn()
	{
		return MayDestroyWithoutApplication;
	}

	/// <summary>
	/// Destroys what the hospice keeps; the host's part calls it on the application's own thread.
	/// </summary>
	internal static void EmptyHospice()
	{
		lock (gate)
		{
			foreach (Action destroy in Discarded.Values)
			{
				destroy();
			}
			Discarded.Clear();
		}
	}

	private static void discard(nint p, Action destroy)
	{
		lock (gate)
		{
			Discarded[p] = destroy;
		}
	}

	private static void destroyLink(ProxyLink* link, uint flags)
	{
		lock (gate)
		{
			if (link->target != null)
			{
				followers[(nint)link->target].Remove((nint)link);
				link->target = null;
			}
		}
		if ((flags & 1) != 0)
		{
			fcs(link);
		}
	}

	private static void destroyed(void* p)
	{
		lock (gate)
		{
			if (followers.Remove((nint)p, out List<nint> links))
			{
				foreach (nint link in links)
				{
					((ProxyLink*)link)->target = null;
				}
			}
		}
	}

	private static void validate(void* p)
	{
		lock (gate)
		{
			if (p != null && !blocks.Contains((nint)p))
			{
				throw new InvalidOperationException("Not a live native object.");
			}
		}
	}
}
