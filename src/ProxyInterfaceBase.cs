/// <summary>
/// Common base of the proxy interfaces. It declares no members.
/// </summary>
internal interface ProxyInterfaceBase
{
}
