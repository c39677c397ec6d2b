/*
 * Checks through reflection and plain asserts that the script API's attributes, option records,
 * wire enums and query predicate types behave as scripts expect. A private Script class carries
 * marked members that Read looks up by name, and the first test reads their attribute values and
 * usage rules. The other tests build option records and with-copies, compare enum numbers with
 * fixed lists, and compile expression predicates to filter arrays with LINQ Where. The tests share
 * no state and need no order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using JalvoTro.Script.Expressions;
using Xunit;

namespace JalvoTro.Script.Tests;

public class ScriptApiTests
{
    private class Script
    {
        [Variable] public int Count = 0;
        [Variable(true)] public string? Target = "dock";

        [Mission] public void Deliver() { }
        [Mission(false)] public void Calibrate() { }
        [Task(1000)] public void Watch() { }
        [Task(500, autoStart: false)] public void Poll() { }
    }

    /// <summary>
    /// Single throws if the name matches no member or more than one, so each name used here must be
    /// unique on Script.
    /// </summary>
    private static T Read<T>(string name) where T : Attribute =>
        typeof(Script).GetMember(name).Single().GetCustomAttribute<T>()!;

    [Fact]
    public void ScriptAttributesCarryTheirValuesAndDefaults()
    {
        // Deliver's bare [Mission] is expected to give IsMultipleRun true, and Calibrate's
        // explicit false to clear it.
        Assert.True(Read<MissionAttribute>(nameof(Script.Deliver)).IsMultipleRun);
        Assert.False(Read<MissionAttribute>(nameof(Script.Calibrate)).IsMultipleRun);
        var watch = Read<TaskAttribute>(nameof(Script.Watch));
        // Comparing tuples checks Interval and AutoStart in one assert; Watch gives only an
        // interval, so AutoStart is expected to default to true.
        Assert.Equal((1000, true), (watch.Interval, watch.AutoStart));
        var poll = Read<TaskAttribute>(nameof(Script.Poll));
        Assert.Equal((500, false), (poll.Interval, poll.AutoStart));
        Assert.False(Read<VariableAttribute>(nameof(Script.Count)).PublicWrite);
        Assert.True(Read<VariableAttribute>(nameof(Script.Target)).PublicWrite);

        // Each attribute type is paired with the one target it may mark, and each is expected to
        // allow one use per member and no inheritance.
        foreach (var (type, target) in new[] { (typeof(MissionAttribute), AttributeTargets.Method), (typeof(TaskAttribute), AttributeTargets.Method), (typeof(VariableAttribute), AttributeTargets.Field) })
        {
            var usage = type.GetCustomAttribute<AttributeUsageAttribute>()!;
            Assert.Equal(target, usage.ValidOn);
            Assert.False(usage.AllowMultiple);
            Assert.False(usage.Inherited);
        }
    }

    [Fact]
    public void ClientOptionsKeepDefaultsAcrossWithCopies()
    {
        var options = new IeBasicClientOptions("localhost", 5000, 0, 0, 0, 0);

        Assert.Equal((ushort)0, default(IeBasicLocal).ModuleIoNo);
        Assert.Equal(new IeBasicLocal(0, 0x03FF, 0, 0), options.Local);
        Assert.Equal(IeBasicTransport.Udp, options.Transport);
        Assert.Equal(SlmpFrameFormat.Format3E, options.FrameFormat);
        Assert.Equal(TimeSpan.FromSeconds(1), options.Timeout);
        Assert.Equal(2, options.RetryCount);
        Assert.True(options.AutoReconnect);
        Assert.True(options.LittleEndianWordOrder);

        // The nested with copies Local with StationNo 2 and then options with that Local;
        // restoring the old Local must give a value equal to options, and the original must keep
        // StationNo 0.
        var copy = options with { Local = options.Local with { StationNo = 2 } };
        Assert.Equal(new IeBasicLocal(0, 0x03FF, 0, 2), copy.Local);
        Assert.Equal(options, copy with { Local = options.Local });
        Assert.Equal((byte)0, options.Local.StationNo);

        // Areas is expected to start as an empty collection rather than null.
        Assert.NotNull(new PollOptions().Areas);
        Assert.Empty(new PollOptions().Areas);
    }

    [Fact]
    public void WireValuesStayAsListed()
    {
        // Casting each member to ushort compares its number, so renumbering any member fails here.
        Assert.Equal(new ushort[] { 0x0401, 0x1401, 0x0403, 0x1402, 0x0619, 0x0601 },
            new[] { SlmpCommand.ReadDevice, SlmpCommand.WriteDevice, SlmpCommand.ReadRandom, SlmpCommand.WriteRandom, SlmpCommand.NodeMonitor, SlmpCommand.DeviceInfo }.Select(c => (ushort)c));
        Assert.Equal(new ushort[] { 0x0000, 0xC059, 0xC056, 0xC051, 0xCEE0, 0xFFFF, 0xFFFE, 0xFFFD },
            new[] { SlmpEndCode.Completed, SlmpEndCode.InvalidCommand, SlmpEndCode.AccessDenied, SlmpEndCode.DeviceRangeError, SlmpEndCode.Busy, SlmpEndCode.Timeout, SlmpEndCode.TransportError, SlmpEndCode.Unknown }.Select(c => (ushort)c));

        // Members numbered 0 to 9 must print these names in this order, so inserting or reordering
        // members breaks it.
        Assert.Equal(new[] { "X", "Y", "M", "L", "B", "S", "D", "W", "R", "ZR" },
            Enumerable.Range(0, 10).Select(i => ((DeviceCode)i).ToString()));
        Assert.True(BlockingType.NONE < BlockingType.SOFT && BlockingType.SOFT < BlockingType.HARD);
    }

    [Fact]
    public void QueryPredicatesSelectMatchingValues()
    {
        Expression<Func<RobotState, bool>> ready = s => s.IsReady && !s.IsCharging && s.Voltage > 24;
        var robots = new[]
        {
            new RobotState(true, 25.1, false, false, 0, 0, 0),
            new RobotState(true, 25.1, false, true, 0, 0, 0),
            new RobotState(false, 25.1, false, false, 0, 0, 0),
            new RobotState(true, 23.0, false, false, 0, 0, 0),
        };
        // Compile turns the expression tree into a delegate for Where; each later robot differs
        // from the first in one argument, so only the first meets every condition.
        Assert.Equal(new[] { robots[0] }, robots.Where(ready.Compile()));

        Expression<Func<ElementProperties, bool>> openDoor = p => p.IsOpen && p.String["kind"] == "door";
        // Only the string map is filled, holding the kind key that openDoor reads.
        ElementProperties Element(bool isOpen, string kind) =>
            new(isOpen, new Dictionary<string, bool>(), new Dictionary<string, double>(), new Dictionary<string, int>(), new Dictionary<string, string> { ["kind"] = kind });
        var elements = new[] { Element(true, "door"), Element(false, "door"), Element(true, "shelf") };
        Assert.Equal(new[] { elements[0] }, elements.Where(openDoor.Compile()));
    }
}
