using System.Collections.Generic;

/// <summary>
/// The pool that EchoPoolManager fills: the pooled objects, in the order they were attached.
/// </summary>
public class EchoPoolList : List<EchoGameObject> {
}
