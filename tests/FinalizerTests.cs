using System;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Proxy.DB.Infrastructure;
using Xunit;

// The stand-in's settings are shared state: no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class FinalizerTests
{
	[Fact]
	public void CollectedOwningProxyReleasesItsObjectAsTheHostAllows()
	{
		try
		{
			Module1.ApplicationRuns = true;
			var (data, cell) = CollectOwnersBehindFollowers();
			Assert.True(data.IsValidObject);
			Assert.True(cell.IsValidObject);
			Assert.Contains((nint)data.getNativeObjectAsAlignmentServiceData(), Module1.Discarded.Keys);
			Assert.Contains((nint)cell.getNativeObjectAsAlignmentCell(), Module1.Discarded.Keys);
			Module1.EmptyHospice();
			Assert.False(data.IsValidObject);
			Assert.False(cell.IsValidObject);

			Module1.ApplicationRuns = false;
			Module1.MayDestroyWithoutApplication = true;
			(data, cell) = CollectOwnersBehindFollowers();
			Assert.False(data.IsValidObject);
			Assert.False(cell.IsValidObject);

			Module1.MayDestroyWithoutApplication = false;
			(data, cell) = CollectOwnersBehindFollowers();
			Assert.True(data.IsValidObject);
			Assert.True(cell.IsValidObject);
			Assert.Empty(Module1.Discarded);
		}
		finally
		{
			Module1.ApplicationRuns = false;
			Module1.MayDestroyWithoutApplication = false;
		}
	}

	/// <summary>
	/// Makes an object of each type, drops an owning proxy of each without Dispose, runs the
	/// finalizers and gives back linked proxies that show whether the objects still live.
	/// </summary>
	private static (AlignmentServiceDataProxy, AlignmentCellProxy) CollectOwnersBehindFollowers()
	{
		var data = (AlignmentServiceData*)Module1.@new((ulong)sizeof(AlignmentServiceData));
		var cell = (AlignmentCell*)Module1.@new((ulong)sizeof(AlignmentCell));
		var followers = (new AlignmentServiceDataProxy(data, false), new AlignmentCellProxy(cell, false));
		DropOwners(data, cell);
		GC.Collect();
		GC.WaitForPendingFinalizers();
		return followers;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void DropOwners(AlignmentServiceData* data, AlignmentCell* cell)
	{
		new AlignmentServiceDataProxy(data, true);
		new AlignmentCellProxy(cell, true);
	}
}
