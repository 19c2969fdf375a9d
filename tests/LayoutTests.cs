/*
 * Pins the byte size of each opaque layout, so any change to a declared size fails here.
 */
using Xunit;

public unsafe class LayoutTests
{
	[Fact]
	public void OpaqueLayoutsKeepTheirNativeSizes()
	{
		Assert.Equal(464, sizeof(std._Big_integer_flt));
		Assert.Equal(20, sizeof(std.DigitBlock20));
		Assert.Equal(8, sizeof(ATL.ClassesAllowedInStream));
		Assert.Equal(8, sizeof(ATL._ATL_SAFE_ALLOCA_IMPL.AllocaBuffer));
		Assert.Equal(16, sizeof(ATL._ATL_SAFE_ALLOCA_IMPL.AllocaBuffer.CAtlSafeAllocBufferNode));
	}
}
