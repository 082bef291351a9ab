/*
 * Holds the categories a method can fall into when an object is scanned for handlers, and an
 * internal scanner that yields the classified methods of a target.
 */
namespace CydeTo.MemBus.Subscribing
{
    using System.Collections.Generic;

    /// <summary>
    /// Unusable is 0, the enum's default value, so an unset classifier reads as Unusable.
    /// </summary>
    public enum MethodInfoClassifier
    {
        Unusable, 
        MessageMap, 
        MessageSink, 
        ObservableSink, 
        ObservableMap, 
        ObservableSource
    }

    internal interface IMethodInfoScanner
    {
        IEnumerable<ClassifiedMethodInfo> GetMethodInfos(object targetToAdapt);
    }
}
