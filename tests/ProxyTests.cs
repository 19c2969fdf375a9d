/*
 * Checks both ownership modes of the proxy constructor against objects from Module1.@new. An
 * owning proxy's Dispose, even when repeated, invalidates that proxy and every linked proxy over
 * the same object. Later access then throws InvalidObjectExceptionProxy, naming getValidObject. A
 * linked proxy's Dispose leaves the object and the other links usable. A proxy built over null is
 * invalid from the start.
 */
using Autodesk.Revit.Proxy.DB.Infrastructure;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

public unsafe class ProxyTests
{
	[Fact]
	public void OwnedServiceDataIsDestroyedByDispose()
	{
		var data = (AlignmentServiceData*)Module1.@new((ulong)sizeof(AlignmentServiceData));
		var proxy = new AlignmentServiceDataProxy(data, true);
		// The follower is disposed by using at scope end, after its object is gone, so disposing a
		// link that no longer has a target must not fail.
		using var follower = new AlignmentServiceDataProxy(data, false);
		Assert.True(proxy.IsValidObject);
		Assert.True(proxy.getNativeObjectAsAlignmentServiceData() == data);

		proxy.Dispose();
		// A second Dispose must be harmless; every assertion below runs after it.
		proxy.Dispose();

		Assert.False(proxy.IsValidObject);
		Assert.False(follower.IsValidObject);
		var e = Assert.Throws<InvalidObjectExceptionProxy>(() => { proxy.getNativeObjectAsAlignmentServiceData(); });
		Assert.Equal("Cannot access disposed object of type AlignmentServiceData.", e.Message);
		// The id names getValidObject, the check behind the accessor, with :: separators, not the
		// accessor that was called.
		Assert.Equal("Autodesk::Revit::Proxy::DB::Infrastructure::AlignmentServiceDataProxy::getValidObject", e.FunctionId.Function);
	}

	[Fact]
	public void LinkedServiceDataFollowsTheObjectUntilItIsDestroyed()
	{
		var data = (AlignmentServiceData*)Module1.@new((ulong)sizeof(AlignmentServiceData));
		var owner = new AlignmentServiceDataProxy(data, true);
		var linked = new AlignmentServiceDataProxy(data, false);
		using var other = new AlignmentServiceDataProxy(data, false);
		Assert.True(linked.IsValidObject);
		Assert.True(linked.getNativeObjectAsAlignmentServiceData() == data);

		// Dropping one link must leave other valid: only the owner's destruction of the object
		// ends every link.
		linked.Dispose();
		Assert.True(other.IsValidObject);

		owner.Dispose();
		Assert.False(other.IsValidObject);
		// The message names the native type, not the proxy type.
		var e = Assert.Throws<InvalidObjectExceptionProxy>(() => { other.getNativeObjectAsAlignmentServiceData(); });
		Assert.Equal("Cannot access disposed object of type AlignmentServiceData.", e.Message);
	}

	[Fact]
	public void OwnedCellIsDestroyedByDispose()
	{
		var cell = (AlignmentCell*)Module1.@new((ulong)sizeof(AlignmentCell));
		var proxy = new AlignmentCellProxy(cell, true);
		using var follower = new AlignmentCellProxy(cell, false);
		Assert.True(proxy.IsValidObject);
		Assert.True(proxy.getNativeObjectAsAlignmentCell() == cell);

		proxy.Dispose();
		proxy.Dispose();

		Assert.False(proxy.IsValidObject);
		Assert.False(follower.IsValidObject);
		var e = Assert.Throws<InvalidObjectExceptionProxy>(() => { proxy.getNativeObjectAsAlignmentCell(); });
		Assert.Equal("Cannot access disposed object of type AlignmentCell.", e.Message);
		Assert.Equal("Autodesk::Revit::Proxy::DB::Infrastructure::AlignmentCellProxy::getValidObject", e.FunctionId.Function);
	}

	[Fact]
	public void LinkedCellFollowsTheObjectUntilItIsDestroyed()
	{
		var cell = (AlignmentCell*)Module1.@new((ulong)sizeof(AlignmentCell));
		var owner = new AlignmentCellProxy(cell, true);
		var linked = new AlignmentCellProxy(cell, false);
		using var other = new AlignmentCellProxy(cell, false);
		Assert.True(linked.IsValidObject);
		Assert.True(linked.getNativeObjectAsAlignmentCell() == cell);

		linked.Dispose();
		Assert.True(other.IsValidObject);

		owner.Dispose();
		Assert.False(other.IsValidObject);
		var e = Assert.Throws<InvalidObjectExceptionProxy>(() => { other.getNativeObjectAsAlignmentCell(); });
		Assert.Equal("Cannot access disposed object of type AlignmentCell.", e.Message);
	}

	[Fact]
	public void ProxiesLinkedToNoObjectAreInvalid()
	{
		// A linked proxy over null has nothing to follow, and using still disposes both at scope
		// end.
		using var data = new AlignmentServiceDataProxy(null, false);
		using var cell = new AlignmentCellProxy(null, false);

		Assert.False(data.IsValidObject);
		Assert.False(cell.IsValidObject);
		Assert.Throws<InvalidObjectExceptionProxy>(() => { data.getNativeObjectAsAlignmentServiceData(); });
		Assert.Throws<InvalidObjectExceptionProxy>(() => { cell.getNativeObjectAsAlignmentCell(); });
	}
}
