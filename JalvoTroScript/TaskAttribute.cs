/*
 * Method attribute, allowed once per method and not inherited, carrying an integer interval and an
 * AutoStart flag.
 */
using System;

namespace JalvoTro.Script;

[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
public class TaskAttribute : Attribute
{
    /// <summary>
    /// Interval is stored as given, with no range check. AutoStart is true unless false is passed.
    /// </summary>
    public TaskAttribute(int interval, bool autoStart = true)
    {
        Interval = interval;
        AutoStart = autoStart;
    }
    public int Interval { get; }
    public bool AutoStart { get; }
}
