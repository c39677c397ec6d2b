/*
 * Exposes a map element to scripts: its identity, model and node, offsets, pose, a property bag
 * and an asynchronous save call.
 */
using System;
using System.Threading.Tasks;
using JalvoTro.Script.Expressions;

namespace JalvoTro.Script;

public interface IElement
{
    Guid Id { get; }
    Guid ModelId { get; }
    string ModelName { get; }
    Guid NodeId { get; }
    string Name { get; }
    double OffsetX { get; }
    double OffsetY { get; }
    /// <summary>
    /// NodeName is nullable while NodeId is a non-nullable Guid.
    /// </summary>
    string? NodeName { get; }

    double X { get; }
    double Y { get; }
    double Theta { get; }

    ElementProperties Properties { get; }

    Task SaveChangesAsync();
}
