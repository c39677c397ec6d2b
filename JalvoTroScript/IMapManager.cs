/*
 * Looks up one element or node by map and name, or finds elements of a model on a map.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using JalvoTro.Script.Expressions;

namespace JalvoTro.Script;

public interface IMapManager
{
    Task<IElement> GetElement(string map, string name);
    Task<INode> GetNode(string map, string name);
    Task<IElement[]> FindElements(string map, string model);
    /// <summary>
    /// Takes an expression tree rather than a delegate, so an implementation can inspect the
    /// predicate over ElementProperties as well as compile it.
    /// </summary>
    Task<IElement[]> FindElements(string map, string model, Expression<Func<ElementProperties, bool>> expr);
}
