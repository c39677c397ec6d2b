/*
 * Declares the asynchronous contract scripts use to talk to a CC-Link / SLMP device. Scripts read
 * and write bits, words and double words by device code and start address, and can also access
 * scattered word points. Other members run background polling that reports through an event, query
 * status, ping and identity, and send a raw SLMP command with a byte payload. The enums name the
 * transport, the 3E/4E frame format, the 16-bit command codes and the response end codes.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace JalvoTro.Script;

public interface ICcLinkIeBasicClient : IAsyncDisposable, IDisposable
{
    bool IsConnected { get; }
    int RetryCount { get; set; }

    Task DisconnectAsync(CancellationToken ct = default);

    /// <summary>
    /// Each read takes a device code, a start address and a count and returns an array of bits,
    /// 16-bit words or 32-bit double words.
    /// </summary>
    Task<bool[]> ReadBitsAsync(
        DeviceCode device,
        int startAddress,
        int count,
        CancellationToken ct = default);

    Task WriteBitsAsync(
        DeviceCode device,
        int startAddress,
        ReadOnlyMemory<bool> values,
        CancellationToken ct = default);

    Task<ushort[]> ReadWordsAsync(
        DeviceCode device,
        int startAddress,
        int wordCount,
        CancellationToken ct = default);

    Task WriteWordsAsync(
        DeviceCode device,
        int startAddress,
        ReadOnlyMemory<ushort> words,
        CancellationToken ct = default);

    Task<uint[]> ReadDWordsAsync(
        DeviceCode device,
        int startAddress,
        int dwordCount,
        CancellationToken ct = default);

    Task WriteDWordsAsync(
        DeviceCode device,
        int startAddress,
        ReadOnlyMemory<uint> dwords,
        CancellationToken ct = default);

    /// <summary>
    /// Random access takes an array of device and address pairs instead of a contiguous range.
    /// </summary>
    Task<ushort[]> ReadRandomWordsAsync(
        (DeviceCode Device, int Address)[] points,
        CancellationToken ct = default);

    Task WriteRandomWordsAsync(
        (DeviceCode Device, int Address)[] points,
        ReadOnlyMemory<ushort> values,
        CancellationToken ct = default);

    event EventHandler<PollUpdatedEventArgs>? Polled;

    /// <summary>
    /// StartPolling returns void rather than a task, so poll results reach callers only through the
    /// Polled event until StopPollingAsync is awaited.
    /// </summary>
    void StartPolling(PollOptions options, CancellationToken ct = default);
    Task StopPollingAsync(CancellationToken ct = default);

    Task<IeBasicStatus> GetStatusAsync(CancellationToken ct = default);
    Task<bool> PingAsync(CancellationToken ct = default);
    Task<ModuleIdentity> IdentifyAsync(CancellationToken ct = default);

    /// <summary>
    /// Sends any SlmpCommand with a caller-built payload and returns the SlmpResponse.
    /// </summary>
    Task<SlmpResponse> SendSlmpAsync(
        SlmpCommand command,
        ReadOnlyMemory<byte> payload,
        CancellationToken ct = default);
}

public enum IeBasicTransport
{
    Udp = 0,
    Tcp = 1
}

public enum SlmpFrameFormat
{
    Format3E = 0,
    Format4E = 1
}

public enum SlmpCommand : ushort
{
    ReadDevice = 0x0401,
    WriteDevice = 0x1401,
    ReadRandom = 0x0403,
    WriteRandom = 0x1402,
    NodeMonitor = 0x0619,
    DeviceInfo = 0x0601
}

/// <summary>
/// Completed is zero, while Timeout, TransportError and Unknown sit at the top of the ushort range,
/// from 0xFFFD to 0xFFFF.
/// </summary>
public enum SlmpEndCode : ushort
{
    Completed = 0x0000,
    InvalidCommand = 0xC059,
    AccessDenied = 0xC056,
    DeviceRangeError = 0xC051,
    Busy = 0xCEE0,
    Timeout = 0xFFFF,
    TransportError = 0xFFFE,
    Unknown = 0xFFFD
}
