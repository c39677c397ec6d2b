/*
 * Holds immutable configuration and event data for a client: local and remote routing values,
 * connection, timeout and retry settings, polling areas, and the payloads of a poll update. Every
 * property is init-only, so changed copies are made with with-expressions rather than by mutation.
 */
using System;

namespace JalvoTro.Script;

/// <summary>로컬 라우팅/게이트웨이 설정 (확장 필드).
/// 대부분은 0(본 국)로 두면 된다.</summary>
public readonly record struct IeBasicLocal(byte NetworkNo, ushort ModuleIoNo, byte MultidropNo, byte StationNo)
{
    /// <summary>
    /// Declaring the positional property explicitly replaces the synthesized one, while still
    /// initializing it from the constructor parameter of the same name.
    /// </summary>
    public byte NetworkNo { get; init; } = NetworkNo;
    public ushort ModuleIoNo { get; init; } = ModuleIoNo;
    public byte MultidropNo { get; init; } = MultidropNo;
    public byte StationNo { get; init; } = StationNo;
}

/// <summary>원격(목적) 라우팅 설정 (확장 필드).
/// 멀티드롭/다른 국으로 보낼 때 지정합니다.</summary>
public readonly record struct IeBasicRemote(string Host, int Port, byte NetworkNo, ushort ModuleIoNo, byte MultidropNo, byte StationNo)
{
    public string Host { get; init; } = Host;
    public int Port { get; init; } = Port;
    public byte NetworkNo { get; init; } = NetworkNo;
    public ushort ModuleIoNo { get; init; } = ModuleIoNo;
    public byte MultidropNo { get; init; } = MultidropNo;
    public byte StationNo { get; init; } = StationNo;
}

public sealed record IeBasicClientOptions(
    string Host,
    int Port,
    byte NetworkNo, ushort ModuleIoNo, byte MultidropNo, byte StationNo // 라우팅 정보
)
{
    /// <summary>
    /// The routing parameters NetworkNo through StationNo get synthesized init properties, which
    /// are separate from Local and its own default values.
    /// </summary>
    public string Host { get; init; } = Host;
    public int Port { get; init; } = Port;
    public IeBasicTransport Transport { get; init; } = IeBasicTransport.Udp;
    public SlmpFrameFormat FrameFormat { get; init; } = SlmpFrameFormat.Format3E;
    public IeBasicLocal Local { get; init; } = new IeBasicLocal(0x00, 0x03FF, 0x00, 0x00);
    public TimeSpan Timeout { get; init; } = TimeSpan.FromSeconds(1);
    public int RetryCount { get; init; } = 2; // UDP 재시도 횟수
    public bool AutoReconnect { get; init; } = true; // TCP 자동 재연결
    public bool LittleEndianWordOrder { get; init; } = true;
}

public sealed record PollOptions
{
    public TimeSpan Interval { get; init; } = TimeSpan.FromMilliseconds(20);
    /// <summary>
    /// Defaults to an empty array rather than null, so code that reads Areas without setting it
    /// sees zero areas.
    /// </summary>
    public (DeviceCode Device, int Start, int Count)[] Areas { get; init; } = Array.Empty<(DeviceCode, int, int)>();
    public int MaxWordsPerCycle { get; init; } = 256;
    public bool AlignAreasByDevice { get; init; } = true;
}

public sealed class PollUpdatedEventArgs : EventArgs
{
    public DateTimeOffset Timestamp { get; init; }
    /// <summary>
    /// Each payload is a nullable ReadOnlyMemory, so a missing payload (null) stays distinct from
    /// an empty one.
    /// </summary>
    public ReadOnlyMemory<bool>? Bits { get; init; }
    public ReadOnlyMemory<ushort>? Words { get; init; }
    public ReadOnlyMemory<uint>? DWords { get; init; }
}
