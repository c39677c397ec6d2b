/*
 * Holds an open flag and named values grouped by type into string-keyed dictionaries for bool,
 * double, int and string.
 */
using System.Collections.Generic;

namespace JalvoTro.Script.Expressions;

public record ElementProperties {
    public bool IsOpen { get; set; }
    public IDictionary<string, bool> Bool { get; }
    public IDictionary<string, double> Double { get; }
    public IDictionary<string, int> Int { get; }
    public IDictionary<string, string> String { get; }

    /// <summary>
    /// Keeps the passed dictionaries themselves, unchecked for null, so the caller's later changes
    /// show through.
    /// </summary>
    public ElementProperties(bool isOpen, IDictionary<string, bool> dbool, IDictionary<string, double> ddouble, IDictionary<string, int> dint, IDictionary<string, string> dstring) {
        IsOpen = isOpen;
        Bool = dbool;
        Double = ddouble;
        Int = dint;
        String = dstring;
    }
}
