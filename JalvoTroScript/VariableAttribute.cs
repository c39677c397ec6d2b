/*
 * Field attribute, allowed once per field and not inherited; PublicWrite stays false unless true
 * is passed.
 */
using System;

namespace JalvoTro.Script;

[AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
public class VariableAttribute : Attribute
{
    public VariableAttribute(bool publicWrite = false) => PublicWrite = publicWrite;
    public bool PublicWrite { get; }
}
