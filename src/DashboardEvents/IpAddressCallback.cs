/*
 * Defines a callback shape for handing one IP address, as text, to a handler.
 */
namespace DashboardEvents
{
    /// <summary>
    /// Internal, so only code in this assembly can name it.
    /// </summary>
    internal delegate void IpAddressCallback(string IPAddress);
}
