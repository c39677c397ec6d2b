using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using JalvoTro.Script;
using JalvoTro.Script.Expressions;

// The script's marked members, read by reflection as the host that loads scripts reads them.
const BindingFlags members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
foreach (var member in typeof(DeliveryScript).GetMembers(members))
foreach (var attribute in member.GetCustomAttributes())
{
    switch (attribute)
    {
        case MissionAttribute mission:
            Console.WriteLine($"Mission {member.Name}: IsMultipleRun = {mission.IsMultipleRun}");
            break;
        case TaskAttribute task:
            Console.WriteLine($"Task {member.Name}: Interval = {task.Interval}, AutoStart = {task.AutoStart}");
            break;
        case VariableAttribute variable:
            Console.WriteLine($"Variable {member.Name}: PublicWrite = {variable.PublicWrite}");
            break;
    }
}

// Connection options as a script passes them to IConnectionManager.ConnectCcLink; no connection is made here.
var options = new IeBasicClientOptions("localhost", 5000, 0x00, 0x03FF, 0x00, 0x00);
Console.WriteLine(options);
Console.WriteLine(options with { Local = options.Local with { StationNo = 1 } });

// A query predicate as a script passes it to IRobotManager.SearchRobots, here compiled and applied.
Expression<Func<RobotState, bool>> available = s => s.IsReady && !s.IsCharging && s.Voltage > 24.0;
var states = new[]
{
    new RobotState(true, 25.2, false, false, 1.0, 2.0, 0.0),
    new RobotState(true, 23.1, false, false, 4.0, 1.5, 90.0),
    new RobotState(true, 26.0, false, true, 0.0, 0.0, 180.0),
    new RobotState(false, 25.8, true, false, 3.0, 3.0, 270.0),
};
foreach (var state in states.Where(available.Compile()))
    Console.WriteLine(state);

internal class DeliveryScript
{
    [Variable] private int delivered = 0;
    [Variable(true)] public string target = "Dock1";

    [Mission] public void Deliver() => delivered++;
    [Mission(false)] public void Calibrate() { }
    [Task(1000)] public void WatchBattery() { }
    [Task(500, autoStart: false)] public void PollConveyor() => target = "Dock2";
}
