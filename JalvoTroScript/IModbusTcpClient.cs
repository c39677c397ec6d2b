using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace JalvoTro.Script;

/// <summary>
/// Addresses and quantities are ushort, so each request stays within the 0 to 65535 Modbus address
/// space.
/// </summary>
public interface IModbusTcpClient : IAsyncDisposable, IDisposable
{
    bool IsConnected { get; }

    // Read discrete inputs (function 0x02)
    Task<bool[]> ReadDiscreteInputsAsync(ushort startingAddress, ushort quantity, CancellationToken cancellationToken = default);

    // Read coils (function 0x01)
    Task<bool[]> ReadCoilsAsync(ushort startingAddress, ushort quantity, CancellationToken cancellationToken = default);

    // Read holding registers (function 0x03)
    Task<ushort[]> ReadHoldingRegistersAsync(ushort startingAddress, ushort quantity, CancellationToken cancellationToken = default);

    // Read input registers (function 0x04)
    Task<ushort[]> ReadInputRegistersAsync(ushort startingAddress, ushort quantity, CancellationToken cancellationToken = default);

    // Write single coil (function 0x05)
    Task WriteSingleCoilAsync(ushort startingAddress, bool value, CancellationToken cancellationToken = default);

    // Write single register (function 0x06)
    Task WriteSingleRegisterAsync(ushort startingAddress, ushort value, CancellationToken cancellationToken = default);

    // Write multiple coils (function 0x0F)
    Task WriteMultipleCoilsAsync(ushort startingAddress, bool[] values, CancellationToken cancellationToken = default);

    // Write multiple registers (function 0x10)
    Task WriteMultipleRegistersAsync(ushort startingAddress, ushort[] values, CancellationToken cancellationToken = default);

    // Read/Write multiple registers (function 0x17)
    Task<ushort[]> ReadWriteMultipleRegistersAsync(
        ushort readStart, ushort readCount,
        ushort writeStart, IReadOnlyList<ushort> writeValues,
        CancellationToken cancellationToken = default);
}
