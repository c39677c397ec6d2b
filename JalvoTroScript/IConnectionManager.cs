/*
 * Opens Modbus TCP or CC-Link connections and asynchronously returns the matching client
 * interface.
 */
using System.Threading.Tasks;

namespace JalvoTro.Script;

public interface IConnectionManager
{
    Task<IModbusTcpClient> ConnectModbusTcp(string ipAddress, int port, byte unitId);
    Task<ICcLinkIeBasicClient> ConnectCcLink(IeBasicClientOptions option);
}
