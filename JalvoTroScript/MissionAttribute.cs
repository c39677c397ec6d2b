/*
 * Method attribute, allowed once per method and not inherited by overrides, storing an
 * IsMultipleRun flag.
 */
using System;

namespace JalvoTro.Script;

[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
public class MissionAttribute : Attribute
{
    /// <summary>
    /// Calling it with no argument leaves IsMultipleRun true.
    /// </summary>
    public MissionAttribute(bool isMultipleRun = true) => IsMultipleRun = isMultipleRun;
    public bool IsMultipleRun { get; }
}
